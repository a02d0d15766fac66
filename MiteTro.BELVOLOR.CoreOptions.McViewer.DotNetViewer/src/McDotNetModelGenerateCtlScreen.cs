using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSGIS;
using MiteTro.HYSSOP.CoreImpl.HSSimulator;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// The model generation screen of the model editor (ID McDefine.HYM_MDL_DATA_GENERATOR_CTL_SCREEN_ID,
    /// kind HySDefine.SIMULATION_DATA_GENERATOR; Model generator menu): its form lists the network
    /// generators of the model libraries and the generation data screens; the chosen generator
    /// makes a network into the structure file named on the form (CMND_SIMULATION_COMMON with
    /// SIMULATION_DATA_CREATE to the business procedure, data the McModelDataGenerationInfo), which
    /// the business procedure opens as a new project.
    /// </summary>
    public class McDotNetModelGenerateCtlScreen : HySDotNetScreen
    {
        /// <summary>window of the screen</summary>
        protected McDotNetModelGenerateCtlForm m_csForm;
        /// <summary>the generation request being set</summary>
        protected McModelDataGenerationInfo m_csGenerationInfo = new McModelDataGenerationInfo();
        /// <summary>labels of the generation data settings (key: setting key, value: the label shown)</summary>
        protected HySDataHashTable m_csDispLabel = new HySDataHashTable();
        /// <summary>the network generator chosen on the form (null until one is)</summary>
        protected McModelInfo m_csGeneratorInfo;

        /// <summary>Makes the window.</summary>
        public override void Initialize()
        {
            m_csForm = new McDotNetModelGenerateCtlForm(this);
            SetViewForm(m_csForm);
        }

        /// <summary>
        /// Fills the form from the opening event's sub data (McMdlDtGenScreenReqInfo): the network
        /// generators and the generation data screens (empty lists when it has none).
        /// </summary>
        public override void SetDispEventData(HySSysEvent csEvent)
        {
            McMdlDtGenScreenReqInfo csReqInfo = ((HySEventObject)csEvent).GetSubData() as McMdlDtGenScreenReqInfo;
            HySDataLinkedList csGenList = (csReqInfo == null) ? null : csReqInfo.GetModelGeneratorList();
            HySDataLinkedList csScreenList = (csReqInfo == null) ? null : csReqInfo.GetModelGeneratorScreenList();
            m_csForm.SetModelNetworkGeneratorList(csGenList ?? new HySDataLinkedList());
            m_csForm.SetModelNetworkGeneratorInfoList();
            m_csForm.SetModelGeneratorScreenList(csScreenList ?? new HySDataLinkedList());
            m_csForm.SetModelSettingScreenList();
        }

        /// <summary>The generation request being set.</summary>
        public virtual McModelDataGenerationInfo GetMdlGenerationInfo()
        {
            return m_csGenerationInfo;
        }

        /// <summary>Labels of the generation data settings (key: setting key, value: label).</summary>
        public virtual HySDataHashTable GetMdlDataDispLabel()
        {
            return m_csDispLabel;
        }

        /// <summary>Keeps the network generator chosen on the form.</summary>
        public virtual void SetModelGenerationInfo(McModelInfo csGeneratorInfo)
        {
            m_csGeneratorInfo = csGeneratorInfo;
        }

        /// <summary>
        /// Starts the settings of the chosen generator afresh: the request names it, and the
        /// generation data it needs (the model factories' GetModelGeneratorNeedDataList, entries
        /// McModelInfo: kind and name) become the settings listed (no value yet).
        /// </summary>
        public virtual void MakeInitialModelGenerationDataSetList()
        {
            m_csGenerationInfo.Clear();
            m_csDispLabel.ClearAllObject();
            if (m_csGeneratorInfo == null)
            {
                return;
            }
            m_csGenerationInfo.SetGenerator(m_csGeneratorInfo.GetLibraryID(), m_csGeneratorInfo.GetModelKind());
            McModelFactorySet csFactorySet = McModelFactorySet.g_McModelFactorySet;
            HySDataLinkedList csNeed = (csFactorySet == null) ? null : csFactorySet.GetModelGeneratorNeedDataList(m_csGeneratorInfo.GetLibraryID(), m_csGeneratorInfo.GetModelKind());
            for (long i = 0; csNeed != null && i < csNeed.GetCount(); i++)
            {
                McModelInfo csData = csNeed.GetData(i) as McModelInfo;
                if (csData != null)
                {
                    m_csDispLabel.AddObject(new HySString(csData.GetModelKind().GetString().ToString()), csData.GetModelName());
                }
            }
        }

        /// <summary>
        /// Sets the generation data of kind csKind (named csName) to csValue, as a generation data
        /// screen does: the request's setting and the form's file list.
        /// </summary>
        public virtual void SetModelGenerationData(HySObjectKind csKind, HySString csName, HySString csValue)
        {
            HySString csKey = new HySString(csKind.GetString().ToString());
            if (m_csDispLabel.GetObject(csKey) == null)
            {
                m_csDispLabel.AddObject(csKey, csName);
            }
            m_csForm.UpdataFielNameHashList();
            m_csGenerationInfo.SetInfo(csKey.ToString(), csValue.ToString());
            m_csForm.UpdataFileList();
        }

        /// <summary>
        /// Sends the generation request of the chosen generator (structure file: the form's file
        /// name, settings: the form's file list) to the business procedure. False (with a message)
        /// when no generator is chosen or no file is named.
        /// </summary>
        public virtual bool ModelConstructionStart()
        {
            if (m_csGeneratorInfo == null)
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_ERROR_MG_SELECT_DATATOOL"), McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            string sFile = m_csForm.GetTextBoxName();
            if (sFile == null || sFile.Trim() == "")
            {
                MessageBox.Show(McMessage.GetString("MC_MSG_ERROR_MG_UNESTABLISHED_FILE"), McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            m_csForm.UpdataFielNameHashList();
            m_csGenerationInfo.SetGenerator(m_csGeneratorInfo.GetLibraryID(), m_csGeneratorInfo.GetModelKind());
            m_csGenerationInfo.SetProjectName(new HySString(sFile.Trim()));
            return PutGeneratorEvent(HySEventObject.CMND_SIMULATION_COMMON, HySSimulatorDefine.SIMULATION_DATA_CREATE, m_csGenerationInfo);
        }

        /// <summary>Asks the business procedure to stop the running generation (CMND_STOP_SIMULATION, SIMULATION_DATA_CREATE).</summary>
        public virtual void BreakModelConstruction()
        {
            PutGeneratorEvent(HySEventObject.CMND_STOP_SIMULATION, HySSimulatorDefine.SIMULATION_DATA_CREATE, null);
        }

        /// <summary>Asks for the GIS information of the form's GIS file (CMND_GIS_COMMON, GET_GIS_INFO, data the file name); the answer comes back as GET_GIS_INFO_OK / NG.</summary>
        public virtual void GISDataGenerationStart()
        {
            PutGeneratorEvent(HySEventObject.CMND_GIS_COMMON, HySGISDefine.GET_GIS_INFO, new HySString(m_csForm.GetTextBoxName()));
        }

        /// <summary>Shows the generation data screen of csInfo (its library's screen factory, kind csInfo's model kind); logged when the library has none.</summary>
        public virtual void DispMdlDataGenScreen(McModelInfo csInfo)
        {
            ShowDataGeneratorScreen(csInfo.GetLibraryID(), csInfo.GetModelKind());
        }

        /// <summary>Shows the common generation data select screen (McModelLibraryDefine.MODEL_GENERATOR_SELECT_COMMON_SCREEN of the common library) for generator csInfo.</summary>
        public virtual void DispMdlDataGenSelectScreen(McModelInfo csInfo)
        {
            ShowDataGeneratorScreen(McDotNetCommonDef.COMMON_MODEL_GEN_MANULAL_SCREEN_FACTORY_LIB_ID, McModelLibraryDefine.MODEL_GENERATOR_SELECT_COMMON_SCREEN);
        }

        /// <summary>A new generation data screen of kind csKind of library csLibraryID, given the viewer and this screen's job, initialized and shown; false (logged) when none is made.</summary>
        protected virtual bool ShowDataGeneratorScreen(HySID csLibraryID, HySObjectKind csKind)
        {
            if (McPropertyScreenFactorySet.g_McPropertyScreenFactorySet == null)
            {
                HySViewerBase csViewer = m_csDotNetVeiewer as HySViewerBase;
                new McInitScreenFactoryBase().CreatePropertyScreenFactorySet((csViewer == null) ? null : csViewer.GetFactoryManager());
            }
            McPropertyScreenFactoryBase csFactory = McPropertyScreenFactorySet.g_McPropertyScreenFactorySet.GetScreenFactory(csLibraryID);
            McModelDataGeneratorScreen csScreen = (csFactory == null) ? null : csFactory.CreateModelDataGeneratorScreen(csKind);
            if (csScreen == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McDotNetModelGenerateCtlScreen", "ShowDataGeneratorScreen", "no generation data screen: " + csLibraryID + " " + csKind);
                return false;
            }
            csScreen.SetViewer(m_csDotNetVeiewer);
            csScreen.SetViewerJob(m_csVJob);
            csScreen.Initialize();
            csScreen.ShowScreen();
            return true;
        }

        /// <summary>
        /// Answers of the generation (CMND_SIMULATION_COMMON, SIMULATION_DATA_CREATE, sub data
        /// McMdlDtGenAckInfo): progress is logged; the end puts the form's buttons back and shows
        /// its message (an error box when it failed). GET_GIS_INFO_OK / NG put the buttons back.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            HySEventObject csEventObj = csEvent as HySEventObject;
            if (csEventObj == null)
            {
                return false;
            }
            if (csEventObj.GetEventNo() == HySEventObject.CMND_GIS_COMMON)
            {
                m_csForm.ButtonStatusSet();
                return true;
            }
            McMdlDtGenAckInfo csAck = csEventObj.GetSubData() as McMdlDtGenAckInfo;
            if (csEventObj.GetEventNo() != HySEventObject.CMND_SIMULATION_COMMON || csAck == null)
            {
                return false;
            }
            string sMessage = (csAck.GetMessage() == null) ? "" : csAck.GetMessage().ToString();
            if (csAck.GetAckKind() == McMdlDtGenAckInfo.MODEL_GENERATION_PROGRESS)
            {
                HySLog.LogOut(HySLog.TRIAL_RUN, "McDotNetModelGenerateCtlScreen", "EventCallback", sMessage);
                return true;
            }
            m_csForm.ButtonStatusSet();
            if (csAck.GetResult())
            {
                MessageBox.Show(sMessage, McMessage.GetString("MC_MSG_TITLE_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(sMessage, McMessage.GetString("MC_MSG_TITLE_ERROR_MESSAGE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return true;
        }

        /// <summary>Edit menu cut: to the form.</summary>
        public override void NoticeCutEvent() { m_csForm.NoticeCutEvent(); }
        /// <summary>Edit menu copy: to the form.</summary>
        public override void NoticeCopyEvent() { m_csForm.NoticeCopyEvent(); }
        /// <summary>Edit menu paste: to the form.</summary>
        public override void NoticePasteEvent() { m_csForm.NoticePasteEvent(); }
        /// <summary>Edit menu delete: to the form.</summary>
        public override void NoticeDeleteEvent() { m_csForm.NoticeDeleteEvent(); }
        /// <summary>Edit menu select all: to the form.</summary>
        public override void NoticeAllSelectEvent() { m_csForm.NoticeAllSelectEvent(); }

        /// <summary>Sends event lEventNo / lSubEventNo with data csData to the business procedure of this screen's kind.</summary>
        protected virtual bool PutGeneratorEvent(long lEventNo, long lSubEventNo, HySDataRoot csData)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(m_csKindID);
            csEvent.SetData(csData);
            return PutEvent(csEvent);
        }
    }
}
