using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Model factory of a model library: makes the models, their calculation state, property and
    /// initial information and transfer data of the kinds the library offers, and lists them.
    /// </summary>
    public interface McModelFactory
    {
        /// <summary>ID of the library (factory).</summary>
        HySID CreateFactoryID();
        /// <summary>A new model of the kind, or null when the library has no such kind.</summary>
        McCalModel CreateCalModel(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID);
        /// <summary>A new calculation state of the kind, or null.</summary>
        McCalInfo CreateCalInfo(HySID csLibraryID, HySObjectKind csCalInfoKind, HySID csCalInfoID);
        /// <summary>Property information of the model kind, or null.</summary>
        McPropertyInfoRoot CreateModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind);
        /// <summary>Initial information of the model kind, or null.</summary>
        McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind);
        /// <summary>Transfer data of the kind, or null.</summary>
        McTranInfo CreateTransData(HySID csLibraryID, HySObjectKind csTransDataKind, McPropertyInfoRoot csPropertyInfo, HySID csTransDataID);
        /// <summary>Property information of the transfer data kind, or null.</summary>
        McPropertyInfoRoot CreateTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTransDataKind);
        /// <summary>Initial information of the transfer data kind, or null.</summary>
        McPropertyInfoRoot CreateTranInfoInitialInfo(HySID csLibraryID, HySObjectKind csTransDataKind);
        /// <summary>Release note of the library, or null.</summary>
        HySDataRoot GetReleaseNote();
        /// <summary>Catalogue of the model kinds of the library (model information records).</summary>
        HySDataLinkedList GetCalModelInfoList();
        /// <summary>Catalogue of the network generators of the library (null when it has none).</summary>
        HySDataLinkedList GetModelNetworkGeneratorList();
        /// <summary>A network generator of the kind, or null.</summary>
        McModelNetworkGenerator CreateModelNetworkGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID);
        /// <summary>A parameter generator of the model kind, or null.</summary>
        McModelParameterGenerator CreateModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID);
        /// <summary>The data a generator of the kind needs (null when none).</summary>
        HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind);
        /// <summary>True when the library's generation data must be given for a generation.</summary>
        bool IsEssentialModelGenerationData();
    }
}
