using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSSimulator;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSLibraryMng;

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
    /// It also speaks the model editor's protocol (see EditorEventReceived): the project screen,
    /// new projects with their group folders, the project file (data home\group\project.cmprj),
    /// closing, opening a saved project, the DB jobs of CMND_DB_COMMON (handed to a library
    /// manager) and the model generation (GeneratorEventReceived).
    /// </summary>
    public class McBusiProcedure : HySBusiProcedureBase
    {
        /// <summary>data containers of the projects (key: kind string + project ID)</summary>
        protected HySDataHashTable m_csDataContainerTbl = new HySDataHashTable();
        /// <summary>file paths of the projects (key: project ID)</summary>
        protected HySDataHashTable m_csFilePathTbl = new HySDataHashTable();
        /// <summary>true from Initialize to Terminate</summary>
        protected bool m_bWorkFlg = false;
        /// <summary>the model generation controller (made when the generation screen is first asked for)</summary>
        protected McModelGeneratorController m_csModelGenerator;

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
            bool bRtn = false;
            if (EditorEventReceived(lFromObjNo, lEventNo, lSubEventNo, csID, csMainData, csSuppData, ref bRtn))
            {
                return bRtn;
            }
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
        /// The model editor's events; true when the event was one of them (bRtn: the result):
        /// from the viewer, CMND_DISPLY_COMMON with BELVOLOR_FILE_NEW / BELVOLOR_PROJECT_NEW opens the
        /// project screen (CMND_DISP_SCREEN, ID and kind McDefine.PROJECTSCREEN_ID, same sub event),
        /// with BELVOLOR_FILE_CLOSE forgets the project and closes its screen (CMND_DISPLY_COMMON,
        /// HYM_MODEL_SCREEN_CLOSE), any other sub event goes on to the viewer's screens unchanged;
        /// CMND_NEW_SIMULATOR_CREATE with BELVOLOR_PROJECT_NEW (sub data the McProjectInfData) asks the
        /// simulator for the project; CMND_PROJECT_SAVE_ACT with BELVOLOR_PROJECT_SAVE writes the
        /// project file and answers CMND_PROJECT_SAVE (data the container; NOTICE_DB_NG when it cannot
        /// be written), with another sub event it goes back to the viewer; CMND_SIMULATOR_RESTORE
        /// with BELVOLOR_PROJECT_OPEN (data the project file) reads the project file and asks the
        /// simulator for the project (CMND_DISPLY_MESSAGE with BELVOLOR_FILE_OPEN when it cannot be
        /// read, with HYM_PROJECT_OPEN_NG when a project of its group and name is open); CMND_DB_COMMON and CMND_DB_QUERY (the project search) go to a library manager (HandDBJob);
        /// ARBITRARY_EVENT, CMND_BROADCAST_SCREEN, CMND_DISP_SCREEN and CMND_CLOSE_SCREEN go on to
        /// the viewer. The viewer's start-up notice NOTICE_MAINVIWER_RUN_COMPLETE queries the library
        /// list (NoticeQueryLibraryReqest), whose answer opens the library screen (CMND_DISP_SCREEN,
        /// ID McDefine.LIBRARYSCREEN_ID, sub data the list). From the simulator, NOTICE_SIMULATOR_CREATE_SUCCESS of BELVOLOR_PROJECT_NEW,
        /// BELVOLOR_PROJECT_OPEN or BELVOLOR_FILE_OPEN opens the project (OpenProject) before the
        /// notice goes on to the viewer, and
        /// NOTICE_END_SIMULATOR_RESTORE_NG becomes CMND_DISPLY_MESSAGE with BELVOLOR_FILE_OPEN.
        /// </summary>
        protected virtual bool EditorEventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData, ref bool bRtn)
        {
            if (lFromObjNo == HySSysEvent.OBJID_SIMULATOR)
            {
                if (lEventNo == HySEventObject.NOTICE_SIMULATOR_CREATE_SUCCESS
                    && (lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW || lSubEventNo == McDefine.BELVOLOR_PROJECT_OPEN || lSubEventNo == McDefine.BELVOLOR_FILE_OPEN))
                {
                    bRtn = OpenProject(lSubEventNo, csMainData as HySSimulationDataContainer, csSuppData)
                        & SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
                    return true;
                }
                if (lEventNo == HySEventObject.NOTICE_END_SIMULATOR_RESTORE_NG)
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.BELVOLOR_FILE_OPEN, null, null, csSuppData);
                    return true;
                }
                return false;
            }
            if (lEventNo == HySEventObject.CMND_SIMULATION_COMMON
                && (lSubEventNo == McDefine.HYM_STRUCT_FILE_READ_REQUEST || lSubEventNo == McDefine.HYM_STRUCT_FILE_WRITE_REQUEST))
            {
                bRtn = StructFileJob(lSubEventNo, csID, csMainData as HySString);
                return true;
            }
            if (lEventNo == HySEventObject.CMND_DISPLY_COMMON && lSubEventNo == McDefine.HYM_INCORPORATE_PROJECT && csMainData is HySString)
            {
                // a project file to load into the model of project csID: its container goes to that project's screen
                HySSimulationDataContainer csLoaded = ReadProjectFile((HySString)csMainData);
                bRtn = (csLoaded == null)
                    ? SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.BELVOLOR_FILE_OPEN, null, null, csMainData)
                    : SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csLoaded, null);
                return true;
            }
            if (lEventNo == HySEventObject.CMND_DISPLY_COMMON)
            {
                if (lSubEventNo == McDefine.BELVOLOR_FILE_NEW || lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW)
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, lSubEventNo,
                        new HySID(McDefine.PROJECTSCREEN_ID), new HySObjectKind(McDefine.PROJECTSCREEN_ID), null);
                }
                else if (lSubEventNo == McDefine.BELVOLOR_FILE_CLOSE)
                {
                    bRtn = CloseProject(csID);
                }
                else
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
                }
                return true;
            }
            if (lEventNo == HySEventObject.CMND_NEW_SIMULATOR_CREATE && lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW)
            {
                McProjectInfData csPrjInf = csSuppData as McProjectInfData;
                if (csID == null && csPrjInf != null)
                {
                    csID = csPrjInf.GetProjectID();
                }
                bRtn = SendEvent(HySSysEvent.OBJID_SIMULATOR, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
                return true;
            }
            if (lEventNo == HySEventObject.CMND_PROJECT_SAVE_ACT)
            {
                if (lSubEventNo != McDefine.BELVOLOR_PROJECT_SAVE)
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
                    return true;
                }
                HySSimulationDataContainer csContainer = GetDataContainer(csID);
                if (csContainer == null || !SaveProjectFile(csContainer))
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.NOTICE_DB_NG, lSubEventNo, csID, csContainer, null);
                    return true;
                }
                bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_PROJECT_SAVE, lSubEventNo, csID, csContainer, null);
                return true;
            }
            if (lEventNo == HySEventObject.CMND_SIMULATOR_RESTORE && lSubEventNo == McDefine.BELVOLOR_PROJECT_OPEN)
            {
                HySSimulationDataContainer csContainer = ReadProjectFile(csMainData as HySString);
                if (csContainer == null)
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.BELVOLOR_FILE_OPEN, null, null, csMainData);
                    return true;
                }
                if (IsProjectOpen(csContainer))
                {
                    bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.HYM_PROJECT_OPEN_NG, csContainer.GetID(), csContainer, null);
                    return true;
                }
                bRtn = SendEvent(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_NEW_SIMULATOR_CREATE, lSubEventNo, csContainer.GetID(), csContainer, csMainData);
                return true;
            }
            // start-up: the library list is queried, and its answer opens the library screen (as the STG system does)
            if (lEventNo == HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE)
            {
                bRtn = NoticeQueryLibraryReqest(null);
                return true;
            }
            if ((lEventNo == HySEventObject.NOTICE_DB_OK || lEventNo == HySEventObject.NOTICE_DB_NG) && lSubEventNo == McDefine.QUERY_LIBRARY_LIST)
            {
                bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, 0, new HySID(McDefine.LIBRARYSCREEN_ID), McDefine.HYM_LIBRARYCTL_SCREEN, csSuppData);
                return true;
            }
            if (lEventNo == HySEventObject.CMND_DB_COMMON || lEventNo == HySEventObject.CMND_DB_QUERY)
            {
                HySEventObject csDBEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
                csDBEvent.SetFrom(lFromObjNo);
                csDBEvent.SetToSimKind(GetSimKind());
                csDBEvent.SetSuppID(csID);
                csDBEvent.SetData(csMainData);
                csDBEvent.SetSubData(csSuppData);
                bRtn = HandDBJob(csDBEvent);
                return true;
            }
            if (GeneratorEventReceived(lEventNo, lSubEventNo, csID, csMainData, ref bRtn))
            {
                return true;
            }
            if (lEventNo == HySEventObject.ARBITRARY_EVENT || lEventNo == HySEventObject.CMND_BROADCAST_SCREEN
                || lEventNo == HySEventObject.CMND_DISP_SCREEN || lEventNo == HySEventObject.CMND_CLOSE_SCREEN)
            {
                bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the project whose simulation was made (lSubEventNo: how it was asked for): a new
        /// project (BELVOLOR_PROJECT_NEW, sub data its McProjectInfData) gets that information and a
        /// McSimulationStatus in its container and its group folders, and the viewer gets
        /// CMND_NEW_SIMULATOR_CREATE (sub data the information); a project file opened
        /// (BELVOLOR_FILE_OPEN) whose group and name are those of a project already open is refused
        /// (CMND_DISPLY_MESSAGE, HYM_PROJECT_OPEN_NG, data the container). Otherwise the container (and the file path,
        /// csSuppData, when it is one) is kept and the viewer opens the project's model control
        /// screen (CMND_DISP_SCREEN, ID the project ID, kind McDefine.HYM_MODELCTL_SCREEN, sub data
        /// the container) and gets the container (ARBITRARY_EVENT, HYM_DATACONTAINER_SEND).
        /// </summary>
        protected virtual bool OpenProject(long lSubEventNo, HySSimulationDataContainer csContainer, HySDataRoot csSuppData)
        {
            if (csContainer == null)
            {
                return false;
            }
            HySID csPrjID = csContainer.GetID();
            if (lSubEventNo == McDefine.BELVOLOR_PROJECT_NEW)
            {
                McProjectInfData csNewInf = csSuppData as McProjectInfData;
                if (csContainer.GetStartTime() == null || csContainer.GetGoalTime() == null)
                {
                    // the period of a generated project (McModelGeneratorController): from now to six hours later
                    csContainer.SetStartTime(HySCalendar.CreateNowTime());
                    csContainer.SetGoalTime(csContainer.GetStartTime() + new HySTime(6, 0, 0));
                }
                if (csNewInf != null)
                {
                    csNewInf.SetStartSimuTime(csContainer.GetStartTime());
                    csNewInf.SetEndSimuTime(csContainer.GetGoalTime());
                    csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csNewInf);
                    MakeProjectGroupFolder(csNewInf);
                }
                if (!(csContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO) is McSimulationStatus))
                {
                    csContainer.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
                }
                SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_NEW_SIMULATOR_CREATE, lSubEventNo, csPrjID, null, csNewInf);
            }
            else if (lSubEventNo == McDefine.BELVOLOR_FILE_OPEN && IsProjectOpen(csContainer))
            {
                return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.HYM_PROJECT_OPEN_NG, csPrjID, csContainer, null);
            }
            AddToDataContainerTbl(csContainer);
            if (csSuppData is HySString)
            {
                m_csFilePathTbl.AddObject(csPrjID.GetString(), csSuppData);
            }
            if (!SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN, lSubEventNo, csPrjID,
                new HySObjectKind(McDefine.HYM_MODELCTL_SCREEN), csContainer))
            {
                return false;
            }
            return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT, McDefine.HYM_DATACONTAINER_SEND, csPrjID, csContainer, null);
        }

        /// <summary>
        /// The model generation's events from the viewer; true when the event was one of them
        /// (bRtn: the result). CMND_DISP_SCREEN with data HySDefine.SIMULATION_DATA_GENERATOR (the
        /// model editor's Model generator menu) goes on to the viewer with sub data a
        /// McMdlDtGenScreenReqInfo: the network generators of the model libraries and the
        /// generation data screens of the screen libraries (the generation controller is made on
        /// the first one). CMND_SIMULATION_COMMON with SIMULATION_DATA_CREATE (data the
        /// McModelDataGenerationInfo) generates the network on a thread of its own (GenerateModel);
        /// CMND_STOP_SIMULATION with SIMULATION_DATA_CREATE asks a running generation to stop.
        /// </summary>
        protected virtual bool GeneratorEventReceived(long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, ref bool bRtn)
        {
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN && HySDefine.SIMULATION_DATA_GENERATOR.Equals(csMainData))
            {
                McModelGeneratorController csGenerator = GetModelGenerator();
                McMdlDtGenScreenReqInfo csReqInfo = new McMdlDtGenScreenReqInfo();
                if (csGenerator != null)
                {
                    csReqInfo.SetModelGeneratorList(csGenerator.GetModelNetworkGeneratorList());
                    csReqInfo.SetModelGeneratorScreenList(csGenerator.GetModelGeneratorScreenList());
                }
                bRtn = SendEvent(HySSysEvent.OBJID_VIEWER, lEventNo, lSubEventNo, csID, csMainData, csReqInfo);
                return true;
            }
            if (lSubEventNo != HySSimulatorDefine.SIMULATION_DATA_CREATE)
            {
                return false;
            }
            if (lEventNo == HySEventObject.CMND_SIMULATION_COMMON)
            {
                McModelGeneratorController csGenerator = GetModelGenerator();
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
                csEvent.SetData(csMainData);
                System.Threading.Thread csThread = new System.Threading.Thread(() => GenerateModel(csGenerator, csEvent));
                csThread.IsBackground = true;
                csThread.Start();
                bRtn = true;
                return true;
            }
            if (lEventNo == HySEventObject.CMND_STOP_SIMULATION)
            {
                HySSysEvent csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
                bRtn = m_csModelGenerator != null && m_csModelGenerator.BreakCreation(ref csEvent);
                return true;
            }
            return false;
        }

        /// <summary>
        /// The model generation controller, made on the first call with the model factory set of
        /// the factory manager's McFigureUnityFactory and this business procedure (its progress
        /// goes to the viewer through it); null without that factory.
        /// </summary>
        protected virtual McModelGeneratorController GetModelGenerator()
        {
            McFigureUnityFactory csFactory = GetFigureUnityFactory();
            if (m_csModelGenerator == null && csFactory != null)
            {
                m_csModelGenerator = new McModelGeneratorController();
                m_csModelGenerator.SetBusiProcedure(this);
                m_csModelGenerator.SetModelFactory(csFactory);
            }
            return m_csModelGenerator;
        }

        /// <summary>
        /// Generates the network csEvent's McModelDataGenerationInfo asks for (csGenerator's
        /// CreateSimulationInfo writes its files); the viewer gets the answer (CMND_SIMULATION_COMMON,
        /// SIMULATION_DATA_CREATE, sub data the McMdlDtGenAckInfo). A network made is opened as a
        /// new project (OpenGeneratedProject).
        /// </summary>
        protected virtual void GenerateModel(McModelGeneratorController csGenerator, HySEventObject csEvent)
        {
            HySSysEvent csSysEvent = csEvent;
            bool bOK = false;
            if (csGenerator == null)
            {
                csEvent.SetSubData(new McMdlDtGenAckInfo(false, new HySString(MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString("MC_MSG_ERROR_MG_FIND_MAKINGCLASS")), McMdlDtGenAckInfo.MODEL_GENERATION_ACK));
            }
            else
            {
                bOK = csGenerator.CreateSimulationInfo(ref csSysEvent);
            }
            SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_SIMULATION_COMMON, HySSimulatorDefine.SIMULATION_DATA_CREATE, null, null, csEvent.GetSubData());
            if (bOK)
            {
                OpenGeneratedProject(csEvent.GetData() as McModelDataGenerationInfo);
            }
        }

        /// <summary>
        /// Opens the project a generation made (structure file csInfo.GetProjectName(), folder
        /// &lt;group&gt;, name &lt;project&gt;): its structure (McStructInfo.ReadGeneratedProject, with the
        /// program's model factory set), start and goal go into a new data container with the
        /// project information (group and project name), and the simulator is asked for it as for
        /// a new project (CMND_NEW_SIMULATOR_CREATE, BELVOLOR_PROJECT_NEW). CMND_DISPLY_MESSAGE with
        /// HYM_PROJECT_OPEN_NG when a project of that group and name is open; when the files cannot
        /// be read, CMND_DISPLY_MESSAGE with BELVOLOR_FILE_OPEN (sub data the structure file) and false.
        /// </summary>
        protected virtual bool OpenGeneratedProject(McModelDataGenerationInfo csInfo)
        {
            McFigureUnityFactory csFactory = GetFigureUnityFactory();
            McModelFactorySet csFactorySet = (csFactory == null) ? null : csFactory.GetModelFactorySet();
            McStructInfo csStruct = new McStructInfo();
            HySTime csFrom = null;
            HySTime csUntil = null;
            if (csInfo == null || !csStruct.ReadGeneratedProject(csInfo.GetProjectName(), csFactorySet, ref csFrom, ref csUntil))
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "OpenGeneratedProject", "generated project not readable");
                SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.BELVOLOR_FILE_OPEN, null, null, (csInfo == null) ? null : csInfo.GetProjectName());
                return false;
            }
            HySString csDir = null, csName = null, csPrpty = null, csInitial = null, csProject = null;
            csStruct.MakeCSFName(csInfo.GetProjectName(), ref csDir, ref csName, ref csPrpty, ref csInitial, ref csProject);
            string sDir = csDir.ToString();
            McProjectInfData csPrjInf = new McProjectInfData(new HySID(System.Guid.NewGuid().ToString("N")), (HySObjectKind)GetSimKind());
            csPrjInf.SetProjectGroupName(new HySString(sDir.Substring(sDir.LastIndexOfAny(new char[] { '\\', '/' }) + 1)));
            csPrjInf.SetProjectName(csName);
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetID(csPrjInf.GetProjectID());
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csPrjInf);
            csContainer.SetStartTime(csFrom);
            csContainer.SetGoalTime(csUntil);
            if (IsProjectOpen(csContainer))
            {
                return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.HYM_PROJECT_OPEN_NG, csContainer.GetID(), csContainer, null);
            }
            return SendEvent(HySSysEvent.OBJID_SIMULATOR, HySEventObject.CMND_NEW_SIMULATOR_CREATE, McDefine.BELVOLOR_PROJECT_NEW, csPrjInf.GetProjectID(), csContainer, csPrjInf);
        }

        /// <summary>
        /// Reads (HYM_STRUCT_FILE_READ_REQUEST) or writes (HYM_STRUCT_FILE_WRITE_REQUEST) the
        /// structure of project csPrjID from or to file csFilePath: written, the structure is the
        /// file; read, the file's structure (one written so, or a generated network,
        /// McStructInfo.ReadGeneratedProject) replaces the project's. The project's screen gets
        /// CMND_DISPLY_COMMON with HYM_NOTICE_STRUCT_FILE_READ_REQUEST / _WRITE_REQUEST; a file that
        /// cannot be read gives CMND_DISPLY_MESSAGE with BELVOLOR_FILE_OPEN, one that cannot be
        /// written is logged (false).
        /// </summary>
        protected virtual bool StructFileJob(long lSubEventNo, HySID csPrjID, HySString csFilePath)
        {
            HySSimulationDataContainer csContainer = GetDataContainer(csPrjID);
            if (csContainer == null || csFilePath == null)
            {
                return false;
            }
            HySFile csFile = new HySFile(csFilePath);
            object csStruct = null;
            try
            {
                if (lSubEventNo == McDefine.HYM_STRUCT_FILE_WRITE_REQUEST)
                {
                    csStruct = (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0
                        && csFile.DataWrite(csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO))) ? csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO) : null;
                }
                else if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                {
                    csStruct = csFile.DataRead() as McStructInfo;
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "StructFileJob", csFilePath.ToString() + " ==> " + e.Message);
            }
            finally
            {
                csFile.Close();
            }
            if (csStruct == null && lSubEventNo == McDefine.HYM_STRUCT_FILE_READ_REQUEST)
            {
                McFigureUnityFactory csFactory = GetFigureUnityFactory();
                McStructInfo csGenerated = new McStructInfo();
                HySTime csFrom = null, csUntil = null;
                if (csFactory != null && csGenerated.ReadGeneratedProject(csFilePath, csFactory.GetModelFactorySet(), ref csFrom, ref csUntil))
                {
                    csStruct = csGenerated;
                }
            }
            if (csStruct == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "StructFileJob", "structure file not " + ((lSubEventNo == McDefine.HYM_STRUCT_FILE_READ_REQUEST) ? "read: " : "written: ") + csFilePath.ToString());
                return (lSubEventNo == McDefine.HYM_STRUCT_FILE_READ_REQUEST)
                    && SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_MESSAGE, McDefine.BELVOLOR_FILE_OPEN, null, null, csFilePath);
            }
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, (HySDataRoot)csStruct);
            return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON,
                (lSubEventNo == McDefine.HYM_STRUCT_FILE_READ_REQUEST) ? McDefine.HYM_NOTICE_STRUCT_FILE_READ_REQUEST : McDefine.HYM_NOTICE_STRUCT_FILE_WRITE_REQUEST, csPrjID, null, null);
        }

        /// <summary>True when a project with the group and name of csContainer's project is open.</summary>
        protected virtual bool IsProjectOpen(HySSimulationDataContainer csContainer)
        {
            McProjectInfData csInf = csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
            if (csInf == null)
            {
                return false;
            }
            HySDataLinkedList csKeys = m_csDataContainerTbl.GetKeyList();
            for (long i = 0; i < csKeys.GetCount(); i++)
            {
                HySSimulationDataContainer csOpen = m_csDataContainerTbl[(HySString)csKeys.GetData(i)] as HySSimulationDataContainer;
                McProjectInfData csOpenInf = (csOpen == null) ? null : csOpen.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
                if (csOpenInf != null && Equals(csOpenInf.GetProjectGroupName(), csInf.GetProjectGroupName())
                    && Equals(csOpenInf.GetProjectName(), csInf.GetProjectName()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Forgets project csPrjID (container and file path) and has the viewer close its screen (CMND_DISPLY_COMMON, HYM_MODEL_SCREEN_CLOSE).</summary>
        protected virtual bool CloseProject(HySID csPrjID)
        {
            if (csPrjID == null)
            {
                return false;
            }
            m_csDataContainerTbl.DeleteData(GetSimKind().GetString() + csPrjID.GetString());
            m_csFilePathTbl.DeleteData(csPrjID.GetString());
            return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, McDefine.HYM_MODEL_SCREEN_CLOSE, csPrjID, null, null);
        }

        /// <summary>The project file of csPrjInf: data home\group\project.cmprj.</summary>
        public static HySString GetProjectFilePath(McProjectInfData csPrjInf)
        {
            return new HySString(HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csPrjInf.GetProjectGroupName().ToString() + "\\" + csPrjInf.GetProjectName().ToString() + ".cmprj");
        }

        /// <summary>
        /// Writes csContainer to its project file (GetProjectFilePath, the group folders made first)
        /// and marks it saved; false without project information or when the file cannot be written.
        /// </summary>
        protected virtual bool SaveProjectFile(HySSimulationDataContainer csContainer)
        {
            McProjectInfData csPrjInf = csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfData;
            if (csPrjInf == null || csPrjInf.GetProjectGroupName() == null || csPrjInf.GetProjectName() == null)
            {
                return false;
            }
            MakeProjectGroupFolder(csPrjInf);
            bool bOK = false;
            HySFile csFile = new HySFile(GetProjectFilePath(csPrjInf));
            try
            {
                if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                {
                    bOK = csFile.DataWrite(csContainer);
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "SaveProjectFile", e.Message);
                bOK = false;
            }
            finally
            {
                csFile.Close();
            }
            McSimulationStatus csStatus = csContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO) as McSimulationStatus;
            if (bOK && csStatus != null)
            {
                csStatus.SetModelSaveStatus(McSimulationStatus.ModelSaveStatus.SAVED);
            }
            return bOK;
        }

        /// <summary>The data container written to project file csFilePath, or null when it cannot be read.</summary>
        protected virtual HySSimulationDataContainer ReadProjectFile(HySString csFilePath)
        {
            if (csFilePath == null)
            {
                return null;
            }
            HySSimulationDataContainer csContainer = null;
            HySFile csFile = new HySFile(csFilePath);
            try
            {
                if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
                {
                    csContainer = csFile.DataRead() as HySSimulationDataContainer;
                }
            }
            catch (System.Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "ReadProjectFile", csFilePath.ToString() + " ==> " + e.Message);
            }
            finally
            {
                csFile.Close();
            }
            return (csContainer == null || csContainer.GetID() == null) ? null : csContainer;
        }

        /// <summary>
        /// Makes the folders of csPrjInf's project group under the data home (InputData,
        /// ParameterData, OutputData, RefInfo, SCF, Supp), each with a ReadMe.txt saying what it
        /// holds; files already there are kept.
        /// </summary>
        protected virtual void MakeProjectGroupFolder(McProjectInfData csPrjInf)
        {
            if (csPrjInf == null || csPrjInf.GetProjectGroupName() == null)
            {
                return;
            }
            string sGroupPath = HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csPrjInf.GetProjectGroupName().ToString() + "\\";
            string[,] sFolders = {
                { "InputData", "Input data and the like" },
                { "ParameterData", "Parameter data and the like" },
                { "OutputData", "Calculation results and the like" },
                { "RefInfo", "Notes on this project group" },
                { "SCF", "Structure definition files and the like" },
                { "Supp", "Other supplementary information" } };
            for (int i = 0; i < sFolders.GetLength(0); i++)
            {
                HySFile csFile = new HySFile(sGroupPath + sFolders[i, 0] + "\\ReadMe.txt");
                if (!csFile.Exist())
                {
                    if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) == 0)
                    {
                        csFile.WriteText(sFolders[i, 1]);
                    }
                    csFile.Close();
                }
            }
        }

        /// <summary>
        /// Hands a DB job (CMND_DB_COMMON, CMND_DB_QUERY) to a new library manager of this business procedure's
        /// kind (from the factory manager's library manager factory, McDefine.FACTORY_ID_LIBRARY_MNG)
        /// with this controller; the manager answers the request's sender. Without such a factory
        /// the sender gets NOTICE_DB_NG with the same sub event.
        /// </summary>
        protected virtual bool HandDBJob(HySEventObject csEvent)
        {
            HySLibraryMngFactory csFactory = null;
            for (long i = 0; m_csFactoryMng != null && i < m_csFactoryMng.GetFactoryNum() && csFactory == null; i++)
            {
                HySLibraryMngFactory csCand = m_csFactoryMng.GetFactory(i) as HySLibraryMngFactory;
                if (csCand != null && McDefine.FACTORY_ID_LIBRARY_MNG.Equals(csCand.GetFactoryID()) && csCand.EqualSimKind(GetSimKind()))
                {
                    csFactory = csCand;
                }
            }
            HySLibraryMng csLibMng = (csFactory == null) ? null : csFactory.CreateLibraryManager();
            if (csLibMng == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "McBusiProcedure", "HandDBJob", "no library manager for " + GetSimKind().GetString());
                return SendEvent(csEvent.From(), HySEventObject.NOTICE_DB_NG, csEvent.GetSubEventNo(), csEvent.GetSuppID(), null, null);
            }
            csLibMng.SetController(m_csController);
            return csLibMng.ArbJob(csEvent);
        }

        /// <summary>The factory manager's McFigureUnityFactory (holder of the program's model factory set), null without one.</summary>
        protected virtual McFigureUnityFactory GetFigureUnityFactory()
        {
            for (long i = 0; m_csFactoryMng != null && i < m_csFactoryMng.GetFactoryNum(); i++)
            {
                McFigureUnityFactory csFactory = m_csFactoryMng.GetFactory(i) as McFigureUnityFactory;
                if (csFactory != null)
                {
                    return csFactory;
                }
            }
            return null;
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
            McFigureUnityFactory csFactory = GetFigureUnityFactory();
            McModelFactorySet csFactorySet = (csFactory == null) ? null : csFactory.GetModelFactorySet();
            HySEventObject csAnswer = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE,
                (csFactorySet == null) ? HySEventObject.NOTICE_DB_NG : HySEventObject.NOTICE_DB_OK, McDefine.QUERY_LIBRARY_LIST);
            csAnswer.SetSubData((csFactorySet == null) ? null : csFactorySet.GetCalModelInfoList());
            return PutEvent(csAnswer);
        }
    }
}
