using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSSimulator;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSSimulator;

namespace MiteTro.BELVOLOR.CoreImpl.Simulator
{
    /// <summary>
    /// The BELVOLOR simulator (OBJID_SIMULATOR, kind McDefine.SIMULATOR_KIND unless set): keeps one
    /// McProjectSimulation per project (the event's supplementary ID) and answers the commands with
    /// notices to OBJID_BUSIPROCEDURE, addressed to the kind that sent the command, with the same
    /// supplementary ID and the project's data container as data:
    /// CMND_NEW_SIMULATOR_CREATE (data: the container, or none for a new one; sub data is passed
    /// back) gives NOTICE_SIMULATOR_CREATE_SUCCESS, or _FAIL when no model factory set is found;
    /// CMND_MODEL_CONSTRUCTION gives NOTICE_OK_MODEL_CONSTRUCTION or _NG (problems in the check
    /// data); CMND_INITIALIZE_SIMULATION gives NOTICE_INITIALIZE_SIMULATION with sub event
    /// McDefine.HYM_OK_SUBEVENT or CALCULATION_IMPOSSIBLE_RETURN; CMND_START_SIMULATION starts (or
    /// resumes a paused run) with NOTICE_START_SIMULATION, else NOTICE_CANNOT_START_SIMULATION (after a
    /// NOTICE_INITIALIZE_SIMULATION with CALCULATION_IMPOSSIBLE_RETURN when its check data holds errors), and
    /// the run sends NOTICE_REPORT_SIMU_PROGRESS (sub event: percent), then NOTICE_COMPLETE_SIMULATION,
    /// NOTICE_STOP_SIMULATION or NOTICE_SIMULATION_ABEND (sub event: the return code);
    /// CMND_STOP_SIMULATION stops a run; CMND_SIMULATION_COMMON with sub event
    /// BELVOLOR_PROJECT_CALC_PAUSE pauses it (NOTICE_PAUSE_SIMULATION), with MODEL_PROPERTY_SET
    /// (data: McModelInfo, sub data: element ID) sets an element's model information and with
    /// REQ_OPTIMIZE_RECORD_NUMBER fits the records of the connections to their ends' steps
    /// (McProjectSimulation.OptimizeRecordNumber; CMND_SIMULATION_COMMON with ACK_ or NAK_OPTIMIZE_RECORD_NUMBER);
    /// CMND_SIMULATOR_SAVE (data: file path or null) and CMND_SIMULATOR_RESTORE (data: file path)
    /// write and read the project's data container (see Save and Restore). A command that carries
    /// a data container makes the project use it.
    /// </summary>
    public class McSimulator : HySSimulator
    {
        /// <summary>kind of the simulator</summary>
        protected HySKind m_csSimKind = McDefine.SIMULATOR_KIND;
        /// <summary>controller the notices go through</summary>
        protected HySControllerRoot m_csController;
        /// <summary>factory manager (holds the McFigureUnityFactory)</summary>
        protected HySFactoryManager m_csFactoryMng;
        /// <summary>simulations by project ID</summary>
        protected Dictionary<string, McProjectSimulation> m_csProjectTable = new Dictionary<string, McProjectSimulation>();

        /// <summary>Sets the kind of the simulator (the business procedures it serves send with it).</summary>
        public virtual void SetSimKind(HySKind csSimKind)
        {
            m_csSimKind = csSimKind;
        }

        public virtual HySKind GetSimKind()
        {
            return m_csSimKind;
        }

        /// <summary>Makes the area of the projects' calculation error information (McDefine.CALCULATION_ERROR_INF) that the elements report to.</summary>
        public virtual bool Initialize()
        {
            HySCommonInfoHash.CreateTable(McDefine.CALCULATION_ERROR_INF);
            return true;
        }

        /// <summary>Stops every run and waits (a few seconds at most) for it to end.</summary>
        public virtual bool Terminate()
        {
            foreach (McProjectSimulation csSim in m_csProjectTable.Values)
            {
                csSim.Stop();
                csSim.Join(5000);
            }
            return true;
        }

        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return m_csSimKind.Equals(csSimKindID);
        }

        public virtual void SetController(HySControllerRoot csCtl)
        {
            m_csController = csCtl;
        }

        public virtual void SetFactoryMng(HySFactoryMng csFactoryMng)
        {
            m_csFactoryMng = csFactoryMng as HySFactoryManager;
        }

        /// <summary>The model factory set of the first McFigureUnityFactory of the factory manager, or null.</summary>
        public virtual McModelFactorySet GetModelFactorySet()
        {
            for (long i = 0; m_csFactoryMng != null && i < m_csFactoryMng.GetFactoryNum(); i++)
            {
                McFigureUnityFactory csFactory = m_csFactoryMng.GetFactory(i) as McFigureUnityFactory;
                if (csFactory != null)
                {
                    return csFactory.GetModelFactorySet();
                }
            }
            return null;
        }

        /// <summary>The simulation of project csProjectID, or null.</summary>
        public virtual McProjectSimulation GetProjectSimulation(HySIdentifier csProjectID)
        {
            McProjectSimulation csSim = null;
            if (csProjectID != null)
            {
                m_csProjectTable.TryGetValue(csProjectID.ToString(), out csSim);
            }
            return csSim;
        }

        /// <summary>Handles one command (see the class summary); false for an event it does not handle.</summary>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            HySEventObject csEventObj = csEvent as HySEventObject;
            if (csEventObj == null)
            {
                return false;
            }
            long lEventNo = csEventObj.GetEventNo();
            long lSubEventNo = csEventObj.GetSubEventNo();
            HySID csPrjID = csEventObj.GetSuppID();
            HySKind csReplyKind = (csEventObj.GetFromSimKind() == null) ? m_csSimKind : csEventObj.GetFromSimKind();
            HySSimulationDataContainer csContainer = csEventObj.GetData() as HySSimulationDataContainer;
            if (lEventNo == HySEventObject.CMND_SIMULATOR_RESTORE)
            {
                return Restore(csEventObj.GetData() as HySString, lSubEventNo, csReplyKind);
            }
            if (csPrjID == null && csContainer != null)
            {
                csPrjID = csContainer.GetID();
            }
            if (csPrjID == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSimulator", "EventCallback", "event " + lEventNo + " names no project");
                return false;
            }

            if (lEventNo == HySEventObject.CMND_NEW_SIMULATOR_CREATE)
            {
                McProjectSimulation csSim = CreateProjectSimulation(csPrjID, csContainer);
                if (csSim == null)
                {
                    return PutNotice(csPrjID, HySEventObject.NOTICE_SIMULATOR_CREATE_FAIL, lSubEventNo, csReplyKind, csContainer, csEventObj.GetSubData());
                }
                return PutNotice(csPrjID, HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS, lSubEventNo, csReplyKind, csSim.GetDataContainer(), csEventObj.GetSubData());
            }

            McProjectSimulation csProject = GetProjectSimulation(csPrjID);
            if (csProject == null && csContainer != null)
            {
                csProject = CreateProjectSimulation(csPrjID, csContainer);
            }
            else if (csProject != null && csContainer != null && !ReferenceEquals(csContainer, csProject.GetDataContainer()) && !csProject.IsRunning())
            {
                csProject.SetDataContainer(csContainer);
            }

            if (lEventNo == HySEventObject.CMND_MODEL_CONSTRUCTION)
            {
                bool bOK = csProject != null && csProject.Construct();
                return PutNotice(csPrjID, bOK ? HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION : HySEventObject.NOTICE_NG_MODEL_CONSTRUCTION,
                    lSubEventNo, csReplyKind, (csProject == null) ? null : csProject.GetDataContainer(), null);
            }
            if (csProject == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSimulator", "EventCallback", "event " + lEventNo + " for project " + csPrjID + " that has no simulator");
                return false;
            }
            if (lEventNo == HySEventObject.CMND_INITIALIZE_SIMULATION)
            {
                bool bOK = csProject.Initialize();
                return PutNotice(csPrjID, HySEventObject.NOTICE_INITIALIZE_SIMULATION, bOK ? McDefine.HYM_OK_SUBEVENT : McDefine.CALCULATION_IMPOSSIBLE_RETURN,
                    csReplyKind, csProject.GetDataContainer(), null);
            }
            if (lEventNo == HySEventObject.CMND_START_SIMULATION)
            {
                // the project notices the start itself, before its run can notice anything
                if (csProject.IsPaused() ? csProject.Resume() : csProject.Start(csReplyKind))
                {
                    return true;
                }
                if (csProject.GetCheckData().GetCheckDataCount(McDefine.MessageLevel.Error) > 0)
                {
                    // refused by its check or initialisation: its messages are shown as for a refused initialisation
                    PutNotice(csPrjID, HySEventObject.NOTICE_INITIALIZE_SIMULATION, McDefine.CALCULATION_IMPOSSIBLE_RETURN, csReplyKind, csProject.GetDataContainer(), null);
                }
                return PutNotice(csPrjID, HySEventObject.NOTICE_CANNOT_START_SIMULATION, lSubEventNo, csReplyKind, csProject.GetDataContainer(), null);
            }
            if (lEventNo == HySEventObject.CMND_SIMULATOR_SAVE)
            {
                return Save(csProject, csEventObj.GetData() as HySString, lSubEventNo, csReplyKind, csEventObj.GetSubData());
            }
            if (lEventNo == HySEventObject.CMND_STOP_SIMULATION)
            {
                return csProject.Stop();
            }
            if (lEventNo == HySEventObject.CMND_SIMULATION_COMMON)
            {
                if (lSubEventNo == McDefine.BELVOLOR_PROJECT_CALC_PAUSE)
                {
                    return csProject.Pause();
                }
                if (lSubEventNo == McDefine.REQ_OPTIMIZE_RECORD_NUMBER)
                {
                    return PutNotice(csPrjID, HySEventObject.CMND_SIMULATION_COMMON, csProject.OptimizeRecordNumber() ? McDefine.ACK_OPTIMIZE_RECORD_NUMBER : McDefine.NAK_OPTIMIZE_RECORD_NUMBER,
                        csReplyKind, csProject.GetDataContainer(), null);
                }
                if (lSubEventNo == McDefine.MODEL_PROPERTY_SET)
                {
                    HySIdentifier csElementID = csEventObj.GetSubData() as HySIdentifier;
                    McModelInfo csModelInfo = csEventObj.GetData() as McModelInfo;
                    return csElementID != null && csProject.SetProperty(new HySID(csElementID.GetString()), csModelInfo);
                }
            }
            HySLog.LogOut(HySLog.TRIAL_RUN, "McSimulator", "EventCallback", "event not handled: " + lEventNo + " sub " + lSubEventNo);
            return false;
        }

        /// <summary>
        /// Writes the project's data container (HySFileOutData) to csFilePath, or to the file it was
        /// restored from or last saved to when csFilePath is null; answers NOTICE_END_SIMULATOR_SAVE
        /// (the project is marked saved), NOTICE_END_SIMULATOR_SAVE_NG when the run is alive or the
        /// file cannot be written, or NOTICE_SIMULATION_NG with data McDefine.ERR_SAVE_NO_FILE_PATH
        /// when there is no file. Each answer has sub event lSubEventNo and sub data csNextEvent.
        /// </summary>
        protected virtual bool Save(McProjectSimulation csProject, HySString csFilePath, long lSubEventNo, HySKind csReplyKind, HySDataRoot csNextEvent)
        {
            HySID csPrjID = csProject.GetDataContainer().GetID();
            if (csFilePath == null)
            {
                csFilePath = csProject.GetFilePath();
            }
            if (csFilePath == null)
            {
                return PutNotice(csPrjID, HySEventObject.NOTICE_SIMULATION_NG, lSubEventNo, csReplyKind, McDefine.ERR_SAVE_NO_FILE_PATH, csNextEvent);
            }
            bool bOK = false;
            if (!csProject.IsRunning())
            {
                HySFile csFile = new HySFile(csFilePath);
                try
                {
                    if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                    {
                        bOK = csFile.DataWrite(new HySFileOutData(csProject.GetDataContainer()));
                    }
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McSimulator", "Save", csFilePath.ToString() + " ==> " + e.Message);
                    bOK = false;
                }
                finally
                {
                    csFile.Close();
                }
            }
            if (!bOK)
            {
                return PutNotice(csPrjID, HySEventObject.NOTICE_END_SIMULATOR_SAVE_NG, lSubEventNo, csReplyKind, csProject.GetDataContainer(), csNextEvent);
            }
            csProject.SetFilePath(csFilePath);
            csProject.GetStatus().SetModelSaveStatus(McSimulationStatus.ModelSaveStatus.SAVED);
            return PutNotice(csPrjID, HySEventObject.NOTICE_END_SIMULATOR_SAVE, lSubEventNo, csReplyKind, csProject.GetDataContainer(), csNextEvent);
        }

        /// <summary>
        /// Reads a data container written by Save from csFilePath and makes the simulation of its
        /// project with it (replacing one the project had); answers NOTICE_SIMULATOR_CREATE_SUCCESS
        /// (data: the container, sub data: the file path), or NOTICE_END_SIMULATOR_RESTORE_NG (sub
        /// data: the file path) when the file cannot be read or holds no container.
        /// </summary>
        protected virtual bool Restore(HySString csFilePath, long lSubEventNo, HySKind csReplyKind)
        {
            HySSimulationDataContainer csContainer = null;
            if (csFilePath != null)
            {
                HySFile csFile = new HySFile(csFilePath);
                try
                {
                    if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                    {
                        HySFileOutData csData = csFile.DataRead() as HySFileOutData;
                        csContainer = (csData == null) ? null : csData.GetContainer() as HySSimulationDataContainer;
                    }
                }
                catch (System.Exception e)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McSimulator", "Restore", csFilePath.ToString() + " ==> " + e.Message);
                }
                finally
                {
                    csFile.Close();
                }
            }
            McProjectSimulation csSim = (csContainer == null || csContainer.GetID() == null) ? null : CreateProjectSimulation(csContainer.GetID(), csContainer);
            if (csSim == null)
            {
                return PutNotice(null, HySEventObject.NOTICE_END_SIMULATOR_RESTORE_NG, lSubEventNo, csReplyKind, null, csFilePath);
            }
            csSim.SetFilePath(csFilePath);
            return PutNotice(csContainer.GetID(), HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS, lSubEventNo, csReplyKind, csContainer, csFilePath);
        }

        /// <summary>
        /// A new simulation of project csPrjID (replacing one it had, which is stopped) with
        /// csContainer, or a new container with the project's ID and an empty structure; null when
        /// the factory manager has no model factory set.
        /// </summary>
        protected virtual McProjectSimulation CreateProjectSimulation(HySID csPrjID, HySSimulationDataContainer csContainer)
        {
            McModelFactorySet csFactorySet = GetModelFactorySet();
            if (csFactorySet == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McSimulator", "CreateProjectSimulation", "no McFigureUnityFactory in the factory manager");
                return null;
            }
            McProjectSimulation csOld = GetProjectSimulation(csPrjID);
            if (csOld != null)
            {
                csOld.Stop();
            }
            if (csContainer == null)
            {
                csContainer = new HySSimulationDataContainer();
                csContainer.SetID(csPrjID);
            }
            if (!(csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO) is McStructInfo))
            {
                csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, new McStructInfo());
            }
            McProjectSimulation csSim = new McProjectSimulation(csPrjID, csContainer, csFactorySet, this);
            m_csProjectTable[csPrjID.ToString()] = csSim;
            return csSim;
        }

        /// <summary>Sends notice lEventNo (sub event lSubEventNo) of project csPrjID to the business procedures of kind csToKind.</summary>
        public virtual bool PutNotice(HySID csPrjID, long lEventNo, long lSubEventNo, HySKind csToKind, HySDataRoot csData, HySDataRoot csSubData)
        {
            HySEventObject csNotice = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csNotice.SetFrom(HySSysEvent.OBJID_SIMULATOR);
            csNotice.SetFromSimKind(m_csSimKind);
            csNotice.SetToSimKind((csToKind == null) ? m_csSimKind : csToKind);
            csNotice.SetSuppID(csPrjID);
            csNotice.SetData(csData);
            csNotice.SetSubData(csSubData);
            return m_csController.PutEvent(csNotice);
        }
    }
}
