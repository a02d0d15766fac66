using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>Generates the property and initial data of one element of a generated network.</summary>
    public interface McModelParameterGenerator
    {
        /// <summary>Writes the property data of the element under csNode; false on failure.</summary>
        bool CreateModelPropertyData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter);
        /// <summary>Writes the initial data of the element under csNode; false on failure.</summary>
        bool CreateInitialData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter);
    }
}
