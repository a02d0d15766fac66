using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.BusiProc
{
    /// <summary>
    /// The BELVOLOR business procedure (kind McDefine.SIMULATOR_KIND unless set): passes the
    /// viewer's simulation commands (CMND_NEW_SIMULATOR_CREATE, CMND_MODEL_CONSTRUCTION,
    /// CMND_INITIALIZE_SIMULATION, CMND_START_SIMULATION, CMND_STOP_SIMULATION,
    /// CMND_SIMULATION_COMMON, CMND_SIMULATOR_SAVE, CMND_SIMULATOR_RESTORE) on to the simulator,
    /// adding the project's data container to a model construction, initialisation or start
    /// command that carries no data, and passes the
    /// simulator's notices on to the viewer. A NOTICE_SIMULATOR_CREATE_SUCCESS registers the
    /// container it carries (and its sub data, a file path, when there is one). Containers are
    /// kept under the kind string followed by the project ID.
    /// </summary>
    public class McBusiProcedure : HySBusiProcedureBase
    {
        /// <summary>data containers of the projects (key: kind string + project ID)</summary>
        protected HySDataHashTable m_csDataContainerTbl = new HySDataHashTable();
        /// <summary>file paths of the projects (key: project ID)</summary>
        protected HySDataHashTable m_csFilePathTbl = new HySDataHashTable();
        /// <summary>true from Initialize to Terminate</summary>
        protected bool m_bWorkFlg = false;

        public override bool Initialize()
        {
            m_bWorkFlg = true;
            return true;
        }

        public override bool Terminate()
        {
            m_bWorkFlg = false;
            return true;
        }

        /// <summary>Keeps csDataContainer under the kind string followed by its ID.</summary>
        public virtual void AddToDataContainerTbl(HySSimulationDataContainer csDataContainer)
        {
            m_csDataContainerTbl.AddObject(GetSimKind().GetString() + csDataContainer.GetID().GetString(), csDataContainer);
        }

        /// <summary>The data container kept for project csPrjID, or null.</summary>
        public virtual HySSimulationDataContainer GetDataContainer(HySID csPrjID)
        {
            if (csPrjID == null)
            {
                return null;
            }
            return m_csDataContainerTbl[GetSimKind().GetString() + csPrjID.GetString()] as HySSimulationDataContainer;
        }

        /// <summary>True for the commands that go on to the simulator.</summary>
        protected virtual bool IsSimulatorCommand(long lEventNo)
        {
            return lEventNo == HySEventObject.CMND_NEW_SIMULATOR_CREATE
                || lEventNo == HySEventObject.CMND_MODEL_CONSTRUCTION
                || lEventNo == HySEventObject.CMND_INITIALIZE_SIMULATION
                || lEventNo == HySEventObject.CMND_START_SIMULATION
                || lEventNo == HySEventObject.CMND_STOP_SIMULATION
                || lEventNo == HySEventObject.CMND_SIMULATION_COMMON
                || lEventNo == HySEventObject.CMND_SIMULATOR_SAVE
                || lEventNo == HySEventObject.CMND_SIMULATOR_RESTORE;
        }

        /// <summary>Passes the event on (see the class summary); false (logged) for any other event.</summary>
        protected override bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            if (lFromObjNo == HySSysEvent.OBJID_SIMULATOR)
            {
                if (lEventNo == HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS)
                {
                    HySSimulationDataContainer csContainer = csMainData as HySSimulationDataContainer;
                    if (csContainer != null)
                    {
                        AddToDataContainerTbl(csContainer);
                    }
                    if (csID != null && csSuppData is HySString)
                    {
                        m_csFilePathTbl.AddObject(csID.GetString(), csSuppData);
                    }
                }
                return SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
            }
            if (IsSimulatorCommand(lEventNo))
            {
                if (csMainData == null && (lEventNo == HySEventObject.CMND_MODEL_CONSTRUCTION
                    || lEventNo == HySEventObject.CMND_INITIALIZE_SIMULATION || lEventNo == HySEventObject.CMND_START_SIMULATION))
                {
                    csMainData = GetDataContainer(csID);
                }
                return SendEvent(HySSysEvent.OBJID_SIMULATOR, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
            }
            HySLog.LogOut(HySLog.TRIAL_RUN, "McBusiProcedure", "EventReceived", "event not handled: " + lEventNo + " sub " + lSubEventNo);
            return false;
        }

        /// <summary>
        /// Answers the viewer's start-up notice (NOTICE_MAINVIWER_RUN_COMPLETE) by querying the
        /// library list: the model list of the model factory set (of the factory manager's
        /// McFigureUnityFactory) goes back to this business procedure's kind as NOTICE_DB_OK with sub
        /// event McDefine.QUERY_LIBRARY_LIST and the list as sub data; NOTICE_DB_NG without a
        /// factory set.
        /// </summary>
        protected virtual bool NoticeQueryLibraryReqest(HySEventObject csEvent)
        {
            McModelFactorySet csFactorySet = null;
            for (long i = 0; m_csFactoryMng != null && i < m_csFactoryMng.GetFactoryNum() && csFactorySet == null; i++)
            {
                McFigureUnityFactory csFactory = m_csFactoryMng.GetFactory(i) as McFigureUnityFactory;
                if (csFactory != null)
                {
                    csFactorySet = csFactory.GetModelFactorySet();
                }
            }
            HySEventObject csAnswer = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE,
                (csFactorySet == null) ? HySEventObject.NOTICE_DB_NG : HySEventObject.NOTICE_DB_OK, McDefine.QUERY_LIBRARY_LIST);
            csAnswer.SetSubData((csFactorySet == null) ? null : csFactorySet.GetCalModelInfoList());
            return PutEvent(csAnswer);
        }
    }
}
