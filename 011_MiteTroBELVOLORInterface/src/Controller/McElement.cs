using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Controller
{
    /// <summary>
    /// An element of a model network as its calculation model and its transfer data see it.
    /// The elements themselves (McCmnElement and the classes derived from it) are in the core part.
    /// </summary>
    public interface McElement
    {
        /// <summary>ID of the element.</summary>
        HySIdentifier GetID();
        /// <summary>ID of the project the element belongs to.</summary>
        string GetOwnerProjectID();
        /// <summary>Data fusion timing of the element.</summary>
        McDefine.DataFusionTiming GetDataFusionTiming();
        /// <summary>The calculation model of the element.</summary>
        McCalModel GetCalModel();
    }
}
