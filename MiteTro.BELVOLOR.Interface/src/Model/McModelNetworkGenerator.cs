using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Generates a model network (structure, system property and the list of elements) from a
    /// generation request; made by a model factory.
    /// </summary>
    public interface McModelNetworkGenerator
    {
        /// <summary>Clears an earlier request to break the generation.</summary>
        void ResetBreakCreation();
        /// <summary>Asks the running generation to stop.</summary>
        void BreakCreation();
        /// <summary>True when the request can be generated.</summary>
        bool CheckBefoModelGeneration(ref McModelDataGenerationInfoIF csGenIf);
        /// <summary>Writes the network structure under csNode; false on failure.</summary>
        bool CreateModelNetworkData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter);
        /// <summary>Writes the system property under csNode and returns its node (null on failure).</summary>
        HySXmlNode CreateSystemPorperty(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter);
        /// <summary>The elements of the generated network.</summary>
        HySDataLinkedList GetElementList();
        /// <summary>A parameter generator for one generated element (null when the library has none).</summary>
        McModelParameterGenerator CreateExternalModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csElementID);
    }
}
