/*
 * Supplies the model-generator screens for the same library ID that McMdlGenCommonFactory uses.
 * Init casts the given manager to HySFactoryManager and stores it. GetModelGeneratorScreenList
 * describes ten generator kinds as McModelInfo entries. These are the same ten kinds that
 * McMdlGenCommonFactory lists as needed data. CreateModelDataGeneratorScreen turns any one of
 * those kinds into a McMdlGenInfSettingScreen, returns null for other kinds, and no property
 * screens are ever created.
 */
using System;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB
{
    using MiteTro.BELVOLOR.CoreImpl.Data;
    using MiteTro.BELVOLOR.Interface.Viewer;
    using MiteTro.HYSSOP.Interface.HSController;
    using MiteTro.HYSSOP.CoreImpl.HSController;
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.Interface.HSData;

    //--------------------------------------------------------------------------

    public class McMdlGenCommonScreenFactory : McPropertyScreenFactoryBase
    {
        //----------------------------------------------------------------------

        public override void Init(HySFactoryMng csFactoryMng)
        {
            // The cast throws InvalidCastException if the manager passed in is some other
            // HySFactoryMng type, so Init only accepts a HySFactoryManager.
            m_csFactoryMng = (HySFactoryManager)csFactoryMng;
        }

        //----------------------------------------------------------------------

        public override HySID CreateFactoryID()
        {
            // Matches McMdlGenCommonFactory.CreateFactoryID, which is how this screen factory and
            // the model factory are tied to one library.
            return McMdlGenCommonScreenDefine.MODEL_FACTORY_LIB_ID;
        }
        //----------------------------------------------------------------------

        public override McModelPropertyScreen CreatePropertyScreen(HySKind csModelKind)
        {
            // Returns null for every kind, so this library provides no model property screen.
            return null;
        }

        //----------------------------------------------------------------------

        public override HySDataLinkedList GetModelGeneratorScreenList()
        {
            // Each call builds a new list of ten entries, so changes a caller makes to one result
            // don't affect later calls.
            HySDataLinkedList cResultList = new HySDataLinkedList();

            // The single variable is reused for all ten entries; each AddLast call has already
            // stored the previous object before the variable is reassigned.
            McModelInfo cModelInfo = null;
            // The owner ID comes from GetFactoryID, cast to HySID, and the kind argument is a new
            // HySObjectKind built from an empty string. Only the generator kind and name constants
            // differ from one entry to the next.
            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_1, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_1);
            // All ten entries get the same version string and the same summary and creator
            // resource strings, so only kind and name tell them apart.
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            // Entries are appended in order, so the list runs from kind 1 to kind 10.
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_2, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_2);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_3, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_3);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_4, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_4);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_5, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_5);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_6, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_6);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_7, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_7);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_8, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_8);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_9, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_9);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            // This tenth entry completes the set; every kind listed here has a matching branch in
            // CreateModelDataGeneratorScreen.
            cModelInfo = new McModelInfo((HySID)GetFactoryID(), new HySObjectKind(""), McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_10, McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_NAME_10);
            cModelInfo.SetVersionInf("Ver1.0");
            cModelInfo.SetSummaryInf(Properties.McMdlGenCommonScreenResource.MODEL_SUMMARY_MG_SAMPLE);
            cModelInfo.SetCreatorInf(Properties.McMdlGenCommonScreenResource.MODEL_CREATOR_MG_SAMPLE);
            cResultList.AddLast(cModelInfo);

            return cResultList;
        }

        //----------------------------------------------------------------------

        public override McModelDataGeneratorScreen CreateModelDataGeneratorScreen(HySKind csModelKind)
        {
            // This stays null unless one of the ten branches below matches, and null is what the
            // method returns for an unknown kind.
            McModelDataGeneratorScreen cGenScreen = null;

            // The constant is cast to HySKind and its Equals method is called with the argument.
            // The chain tests kinds 1 to 10 in order and stops at the first match. Example: for an
            // argument equal to kind 3, the first two tests fail and the third creates the screen.
            if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_1).Equals(csModelKind))
            {
                // Every branch creates the same screen type. What differs is the kind passed in,
                // cast to HySObjectKind, which tells the screen which generator it serves.
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_2).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_3).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_4).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_5).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_6).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_7).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_8).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_9).Equals(csModelKind))
            {
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else if (((HySKind)McMdlGenCommonScreenDefine.MODEL_GENERATOR_DATA_KIND_10).Equals(csModelKind))
            {
                // This is the last known kind; any kind not matched above falls through to the
                // empty else branch.
                cGenScreen = new McMdlGenInfSettingScreen((HySObjectKind)csModelKind);
            }
            else
            {
                //    none
            }

            // The caller gets a new screen instance for a recognised kind and null for any other,
            // so the result must be checked before use.
            return cGenScreen;
        }

        //----------------------------------------------------------------------
    }

    //--------------------------------------------------------------------------
}
