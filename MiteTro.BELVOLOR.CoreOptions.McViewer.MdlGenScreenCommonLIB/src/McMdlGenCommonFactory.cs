/*
 * Declares which data kinds are needed for model generation, under a library ID that
 * McMdlGenCommonScreenFactory also returns from its CreateFactoryID. Every creation and list
 * method returns null except one. GetModelGeneratorNeedDataList builds a fresh list of fifteen
 * McMdlGenNeedData entries, each tagged with that shared ID: five GIS kinds first, then ten
 * generator kinds. The generator kinds are the same ten constants that the screen factory lists
 * and can open screens for. Because IsEssentialModelGenerationData returns true, this need list
 * counts as essential for generation.
 */
namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB
{
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.BELVOLOR.Interface.Model;
    using MiteTro.HYSSOP.CoreImpl.HSGIS;
    using MiteTro.BELVOLOR.Interface.Data;

    //--------------------------------------------------------------------------

    public class McMdlGenCommonFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// This ID is the one McMdlGenCommonScreenFactory.CreateFactoryID returns, so both
        /// factories are reported under the same library.
        /// </summary>
        public override HySID CreateFactoryID()
        {
            return McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID;
        }

        /// <summary>
        /// Returns null for every kind, so callers get no calculation model from this factory and
        /// must handle null.
        /// </summary>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            return null;
        }

        /// <summary>
        /// Returns null for any kind; no calculation info is produced here.
        /// </summary>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            return null;
        }

        /// <summary>
        /// Both arguments are ignored and null is returned, so no model property object comes from
        /// this factory.
        /// </summary>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers cannot iterate the result without a
        /// null check.
        /// </summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            return null;
        }

        public override HySDataLinkedList GetModelNetworkGeneratorList()
        {
            return null;
        }

        /// <summary>
        /// Returns null whatever library, kind or model ID is passed; no network generator is
        /// produced.
        /// </summary>
        public override McModelNetworkGenerator CreateModelNetworkGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return null;
        }

        public override McModelParameterGenerator CreateModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return null;
        }

        /// <summary>
        /// Both parameters are ignored: each call builds and returns a new list of fifteen entries,
        /// in the same order for any arguments.
        /// </summary>
        public override HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind)
        {
            HySDataLinkedList cList = new HySDataLinkedList();

            // The first five entries use GIS kind and name constants, each paired with this
            // factory's own library ID.
            McMdlGenNeedData cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, HySGISDataKindDefine.KIND_GIS_DRAINAGE_DIRECTION_MATRIX, HySGISDataKindDefine.NAME_GIS_DRAINAGE_DIRECTION_MATRIX);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, HySGISDataKindDefine.KIND_GIS_SEA_LEVEL, HySGISDataKindDefine.NAME_GIS_SEA_LEVLE);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, HySGISDataKindDefine.KIND_GIS_RIVER_CROSS_SECTION, HySGISDataKindDefine.NAME_GIS_RIVER_CROSS_SECTION);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, HySGISDataKindDefine.KIND_GIS_LONGITUDINAL_SECTION, HySGISDataKindDefine.NAME_GIS_RIVER_LONGITUDINAL_SECTION);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, HySGISDataKindDefine.KIND_GIS_RIVER_DISTANCE_MARK, HySGISDataKindDefine.NAME_GIS_RIVER_DISTANCE_MARK);
            cList.AddLast(cData);

            // Entries six to fifteen use generator kinds 1 to 10, in order; the screen factory
            // offers a generator screen for each of these kinds.
            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_1, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_1);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_2, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_2);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_3, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_3);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_4, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_4);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_5, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_5);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_6, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_6);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_7, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_7);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_8, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_8);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_9, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_9);
            cList.AddLast(cData);

            cData = new McMdlGenNeedData(McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_10, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_10);
            cList.AddLast(cData);

            return cList;
        }

        /// <summary>
        /// Returns true unconditionally, whatever model is involved.
        /// </summary>
        public override bool IsEssentialModelGenerationData()
        {
            return true;
        }

    }

    //--------------------------------------------------------------------------
}
