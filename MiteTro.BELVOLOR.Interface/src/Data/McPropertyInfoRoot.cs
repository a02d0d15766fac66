using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Root of the property and initial-value information of models and transfer data (what a
    /// factory creates for a model kind and the element hands to the model).
    /// </summary>
    public interface McPropertyInfoRoot : HySDataRoot
    {
        /// <summary>ID of the library (factory) the information was made by.</summary>
        HySID GetFactoryID();
        /// <summary>Kind of the model or transfer data the information is for.</summary>
        HySKind GetModelKind();
        /// <summary>Display name of that model or transfer data kind (null when none).</summary>
        HySString GetModelName();
        /// <summary>ID of the element or connection the information belongs to (null until set).</summary>
        HySIdentifier GetID();
        /// <summary>A copy of the information.</summary>
        McPropertyInfoRoot Clone();
    }
}
