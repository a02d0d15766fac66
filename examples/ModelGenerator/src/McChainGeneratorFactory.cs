using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.Examples.ModelGenerator;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.Examples.ModelGenerator
{
    /// <summary>
    /// Model library of the example generator (ID Example.ModelGenerator.Fctry): no models, one
    /// network generator (kind ChainNetworkGenerator, McChainNetworkGenerator) that needs one
    /// setting, the number of elements of the chain (ELEMENT_NUM).
    /// </summary>
    public class McChainGeneratorFactory : McBasicModelFactoryBase
    {
        /// <summary>library ID</summary>
        public static readonly HySID LIBRARY_ID = new HySID("Example.ModelGenerator.Fctry");
        /// <summary>kind of the chain generator</summary>
        public static readonly HySObjectKind CHAIN_GENERATOR = new HySObjectKind("ChainNetworkGenerator");
        /// <summary>setting: number of elements of the chain</summary>
        public static readonly HySObjectKind ELEMENT_NUM = new HySObjectKind("ELEMENT_NUM");

        public override HySID CreateFactoryID()
        {
            return LIBRARY_ID;
        }

        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            return null;
        }

        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            return null;
        }

        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        /// <summary>No models: an empty list.</summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            return new HySDataLinkedList();
        }

        /// <summary>The chain generator.</summary>
        public override HySDataLinkedList GetModelNetworkGeneratorList()
        {
            McModelInfo csInfo = new McModelInfo(LIBRARY_ID, new HySObjectKind(""), CHAIN_GENERATOR, new HySString("Chain of transfer samples"));
            csInfo.SetVersionInf("Ver1.0");
            csInfo.SetCreatorInf("MiteTro example");
            csInfo.SetSummaryInf("A chain of N transfer-data samples of the developer sample library, each sending to the next (N: ELEMENT_NUM, default 3).");
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(csInfo);
            return csList;
        }

        /// <summary>A new chain generator for kind ChainNetworkGenerator, else null.</summary>
        public override McModelNetworkGenerator CreateModelNetworkGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return CHAIN_GENERATOR.Equals(csModelKind) ? new McChainNetworkGenerator() : null;
        }

        /// <summary>The chain generator's setting: the number of elements (ELEMENT_NUM).</summary>
        public override HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind)
        {
            if (!CHAIN_GENERATOR.Equals(csModelKind))
            {
                return null;
            }
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(new McModelInfo(LIBRARY_ID, new HySObjectKind(""), ELEMENT_NUM, new HySString("Number of elements")));
            return csList;
        }
    }
}

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>Hands the example generator library's factory to the model library loader.</summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>A new factory of the example generator library.</summary>
        public McModelFactory CreateFactory()
        {
            return new McChainGeneratorFactory();
        }
    }
}
