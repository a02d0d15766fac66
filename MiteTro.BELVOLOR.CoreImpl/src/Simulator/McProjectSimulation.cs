using System;
using System.Collections.Generic;
using System.Threading;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Simulator
{
    /// <summary>
    /// The simulation of one project: builds the element network from the structure in the
    /// project's data container (McDefine.HYM_DATA_STRUCT_INFO) with the model factory set,
    /// initialises it for the container's start, simulation and goal times, and runs it step by step
    /// in a worker thread that can be paused, resumed and stopped. Structure and run problems go to
    /// the container's check data (HYM_DATA_CHECK_INFO), the state to its simulation status
    /// (HYM_DATA_SIMULATION_INFO). Run notices go out through the simulator.
    /// </summary>
    public class McProjectSimulation
    {
        /// <summary>project ID</summary>
        protected HySID m_csProjectID;
        /// <summary>data container of the project</summary>
        protected HySSimulationDataContainer m_csDataContainer;
        /// <summary>model factory set the elements and transfer data are made with</summary>
        protected McModelFactorySet m_csFactorySet;
        /// <summary>simulator the notices go out through</summary>
        protected McSimulator m_csSimulator;
        /// <summary>kind the run notices are addressed to (the kind that started the run)</summary>
        protected HySKind m_csNoticeKind;

        /// <summary>the network (null until a construction succeeds)</summary>
        protected McFigureUnity m_csFigureUnity;
        /// <summary>every element of the network, the top first</summary>
        protected List<McCmnElement> m_csElementList = new List<McCmnElement>();
        /// <summary>every transfer data of the network</summary>
        protected List<McTranInfo> m_csTranInfoList = new List<McTranInfo>();
        /// <summary>step of the network</summary>
        protected HySTime m_csDeltaTime = new HySTime(McModelPropertyInfo.DEFAULT_STEP_TIME);
        /// <summary>start and goal time of the initialised run</summary>
        protected HySTime m_csStartTime;
        protected HySTime m_csGoalTime;
        /// <summary>true after a successful Initialize until the run ends</summary>
        protected bool m_bInitialized = false;

        /// <summary>worker thread of the run (null when none runs)</summary>
        protected Thread m_csThread;
        /// <summary>guards the requests below</summary>
        protected readonly object m_csLock = new object();
        protected bool m_bStopRequest = false;
        protected bool m_bPauseRequest = false;
        /// <summary>true while the worker waits in a pause</summary>
        protected bool m_bPaused = false;

        /// <summary>Simulation of project csProjectID with csDataContainer, made with csFactorySet, noticing through csSimulator.</summary>
        public McProjectSimulation(HySID csProjectID, HySSimulationDataContainer csDataContainer, McModelFactorySet csFactorySet, McSimulator csSimulator)
        {
            m_csProjectID = csProjectID;
            m_csFactorySet = csFactorySet;
            m_csSimulator = csSimulator;
            SetDataContainer(csDataContainer);
        }

        /// <summary>
        /// Uses csDataContainer from now on; its ID becomes the project ID when it has none, and it
        /// gets empty check data and a simulation status when it lacks them.
        /// </summary>
        public virtual void SetDataContainer(HySSimulationDataContainer csDataContainer)
        {
            m_csDataContainer = csDataContainer;
            if (csDataContainer.GetID() == null)
            {
                csDataContainer.SetID(m_csProjectID);
            }
            if (!(csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO) is McStructCheckData))
            {
                csDataContainer.SetData(McDefine.HYM_DATA_CHECK_INFO, new McStructCheckData());
            }
            if (!(csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO) is McSimulationStatus))
            {
                csDataContainer.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
            }
        }

        public virtual HySSimulationDataContainer GetDataContainer()
        {
            return m_csDataContainer;
        }

        /// <summary>project file the project was restored from or last saved to (null when none)</summary>
        protected HySString m_csFilePath;

        public virtual void SetFilePath(HySString csFilePath)
        {
            m_csFilePath = csFilePath;
        }

        /// <summary>Project file the project was restored from or last saved to (null when none).</summary>
        public virtual HySString GetFilePath()
        {
            return m_csFilePath;
        }

        /// <summary>Check data of the project (structure and run problems).</summary>
        public virtual McStructCheckData GetCheckData()
        {
            return (McStructCheckData)m_csDataContainer.GetData(McDefine.HYM_DATA_CHECK_INFO);
        }

        /// <summary>Simulation status of the project.</summary>
        public virtual McSimulationStatus GetStatus()
        {
            return (McSimulationStatus)m_csDataContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO);
        }

        /// <summary>The network (null until a construction succeeded).</summary>
        public virtual McFigureUnity GetFigureUnity()
        {
            return m_csFigureUnity;
        }

        /// <summary>True while a run's worker thread is alive (running or paused).</summary>
        public virtual bool IsRunning()
        {
            return m_csThread != null && m_csThread.IsAlive;
        }

        /// <summary>True while the run waits in a pause.</summary>
        public virtual bool IsPaused()
        {
            lock (m_csLock)
            {
                return m_bPaused;
            }
        }

        /// <summary>
        /// Builds the network from the structure: a McFigureUnity with a subsystem control for the
        /// structure, a McGrElement for each group (the group's model when its library makes a group
        /// control, else a subsystem control), a McCalElement with the library's model for each other
        /// element, and the library's transfer data for each connection (a connection relayed through
        /// groups' relay ports is one transfer data, made from the property of its outermost part:
        /// the group hands it on to the member inside, or the member inside sends it); then every element is
        /// prepared and the network checked (connections, calculation order, loops). The check data
        /// is cleared first. True when no error was recorded; refused (false) while a run is alive.
        /// </summary>
        public virtual bool Construct()
        {
            if (IsRunning())
            {
                return false;
            }
            McStructCheckData csCheck = GetCheckData();
            ClearCheckData(csCheck);
            HySCommonInfoHash.SetCorrespondData(McDefine.CALCULATION_ERROR_INF, m_csProjectID.ToString(), csCheck);
            m_csFigureUnity = null;
            m_bInitialized = false;
            m_csElementList.Clear();
            m_csTranInfoList.Clear();
            m_csRelayParts.Clear();
            GetStatus().SetModelConStatus(McSimulationStatus.ModelConstructionStatus.NOT_CONSTRUCTED);
            GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.INITIAL);

            McStructInfo csStruct = m_csDataContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO) as McStructInfo;
            if (csStruct == null)
            {
                csCheck.AddCheckErrorData(m_csProjectID, McModelLibraryDefine.ELEMENT_GROUP, "The project has no structure information");
                return false;
            }

            McStructErrorInfo csErrors = csCheck;
            HySID csTopID = (HySID)csStruct.GetID();
            McFigureUnity csTop = new McFigureUnity(csTopID);
            csTop.SetCalModel(new McSubSystemCtl());
            csTop.SetOwnerProjectID(m_csProjectID.ToString());
            m_csDeltaTime = new HySTime(StepOf(csStruct.GetModelInfo(), McModelPropertyInfo.DEFAULT_STEP_TIME));
            csTop.SetDeltaTime(m_csDeltaTime);
            if (csStruct.GetModelInfo() != null)
            {
                csTop.SetProperty(csTopID, csStruct.GetModelInfo(), ref csErrors);
            }
            m_csElementList.Add(csTop);
            BuildGroup(csStruct, csTop, m_csDeltaTime, ref csErrors);
            foreach (List<McRelayPart> csParts in m_csRelayParts.Values)
            {
                foreach (McRelayPart csPart in csParts)
                {
                    csErrors.AddCheckErrorData(csPart.m_csID, McModelLibraryDefine.DIVISION_TRANSINFORMATION, "The relay port of the connection is not connected outside its group");
                }
            }
            csTop.SetSimDataContainer(m_csDataContainer);
            csTop.SetSimulationID(m_csProjectID);

            foreach (McCmnElement csElement in m_csElementList)
            {
                csElement.Prepare(ref csErrors);
            }
            if (csCheck.GetCheckDataCount(McDefine.MessageLevel.Error) == 0)
            {
                csTop.IsAbleToCalculate(ref csErrors);
            }
            if (csCheck.GetCheckDataCount(McDefine.MessageLevel.Error) > 0)
            {
                return false;
            }
            m_csFigureUnity = csTop;
            GetStatus().SetModelConStatus(McSimulationStatus.ModelConstructionStatus.CONSTRUCTED);
            return true;
        }

        /// <summary>
        /// Optimise transfer data: each connection of the structure keeps (its transfer data
        /// property's maximum record number) what its receiver reads in one of its steps, the
        /// sender's steps in it and one more, at least two to interpolate between; then the
        /// network is built again. False when nothing is built, a run is alive or the build fails.
        /// </summary>
        public virtual bool OptimizeRecordNumber()
        {
            McStructInfo csStruct = m_csDataContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO) as McStructInfo;
            if (m_csFigureUnity == null || IsRunning() || csStruct == null)
            {
                return false;
            }
            OptimizeRecordNumber(csStruct, StepOf(csStruct.GetModelInfo(), McModelPropertyInfo.DEFAULT_STEP_TIME));
            return Construct();
        }

        /// <summary>Fits the records of the connections of csGroup (step dGroupStep) and of its sub groups (see OptimizeRecordNumber()).</summary>
        protected virtual void OptimizeRecordNumber(McStructGroupElement csGroup, double dGroupStep)
        {
            for (long i = 0; i < csGroup.GetConnectionCount(); i++)
            {
                McStructConnection csCon = csGroup.GetConnection(i);
                McCellArrayTranInfoPropertyInfo csProperty = csCon.GetTranInfoPropertyInfo() as McCellArrayTranInfoPropertyInfo;
                HySIdentifier csFromID = null, csToID = null;
                csCon.GetConnectionElement(ref csFromID, ref csToID);
                if (csProperty != null)
                {
                    double dUpper = StepOf(ModelInfoOf(csGroup, csFromID), dGroupStep);
                    double dLower = StepOf(ModelInfoOf(csGroup, csToID), dGroupStep);
                    csProperty.SetMaxRecordDataNum(Math.Max(2, (long)Math.Ceiling(dLower / dUpper) + 1));
                }
            }
            for (long i = 0; i < csGroup.GetElmCount(); i++)
            {
                McStructGroupElement csSub = csGroup.GetElement(i) as McStructGroupElement;
                if (csSub != null)
                {
                    OptimizeRecordNumber(csSub, StepOf(csSub.GetModelInfo(), dGroupStep));
                }
            }
        }

        /// <summary>The model information of member csID of csGroup, or the group's own for its ID.</summary>
        protected static McModelInfo ModelInfoOf(McStructGroupElement csGroup, HySIdentifier csID)
        {
            McStructElement csElement = (csID.ToString() == csGroup.GetID().ToString()) ? csGroup : csGroup.GetElement(csID);
            return (csElement == null) ? null : csElement.GetModelInfo();
        }

        /// <summary>The model step of csModelInfo's property (McModelPropertyInfo) when positive, else dDefault.</summary>
        protected static double StepOf(McModelInfo csModelInfo, double dDefault)
        {
            McModelPropertyInfo csProperty = (csModelInfo == null) ? null : csModelInfo.GetPropertyInfo() as McModelPropertyInfo;
            return (csProperty != null && csProperty.GetStepTime() > 0) ? csProperty.GetStepTime() : dDefault;
        }

        /// <summary>Adds the members and connections of structure group csStructGroup to csGroup (see Construct).</summary>
        protected virtual void BuildGroup(McStructGroupElement csStructGroup, McGrElement csGroup, HySTime csGroupStep, ref McStructErrorInfo csErrors)
        {
            Dictionary<string, McCmnElement> csMade = new Dictionary<string, McCmnElement>();
            for (long i = 0; i < csStructGroup.GetElmCount(); i++)
            {
                McStructElement csStructElm = csStructGroup.GetElement(i);
                HySID csID = (HySID)csStructElm.GetID();
                McModelInfo csModelInfo = csStructElm.GetModelInfo();
                bool bHasKind = csModelInfo != null && csModelInfo.GetModelKind() != null && csModelInfo.GetModelKind().ToString() != "";
                McCmnElement csElement;
                if (csStructElm is McStructGroupElement)
                {
                    McGrElementCtl csCtl = bHasKind ? m_csFactorySet.CreateCalModel(csModelInfo.GetLibraryID(), csModelInfo.GetModelKind(), csID) as McGrElementCtl : null;
                    csElement = new McGrElement(csID);
                    csElement.SetCalModel((csCtl == null) ? new McSubSystemCtl() : csCtl);
                    // a group control of a library (e.g. the convergence group) takes its calculation state from it
                    McCalInfo csGrCalInfo = (csCtl == null) ? null : m_csFactorySet.CreateCalInfo(csModelInfo.GetLibraryID(), csModelInfo.GetModelKind(), csID);
                    if (csGrCalInfo != null)
                    {
                        csElement.SetCalInfo(csGrCalInfo);
                    }
                }
                else
                {
                    if (!bHasKind)
                    {
                        csErrors.AddCheckErrorData(csID, McModelLibraryDefine.ELEMENT, "No model is set to the element");
                        continue;
                    }
                    McCalModel csModel = m_csFactorySet.CreateCalModel(csModelInfo.GetLibraryID(), csModelInfo.GetModelKind(), csID);
                    if (csModel == null)
                    {
                        csErrors.AddCheckErrorData(csID, McModelLibraryDefine.ELEMENT, "Model " + csModelInfo.GetModelKind() + " of library " + csModelInfo.GetLibraryID() + " cannot be made (library not loaded?)");
                        continue;
                    }
                    csElement = new McCalElement(csID);
                    csElement.SetCalModel(csModel);
                    // the model's calculation state comes from its library (a model without one keeps its own)
                    McCalInfo csCalInfo = m_csFactorySet.CreateCalInfo(csModelInfo.GetLibraryID(), csModelInfo.GetModelKind(), csID);
                    if (csCalInfo != null)
                    {
                        csElement.SetCalInfo(csCalInfo);
                    }
                }
                csElement.SetElementName(csStructElm.GetElementName());
                csElement.SetOwnerProjectID(m_csProjectID.ToString());
                HySTime csStep = new HySTime(StepOf(csModelInfo, csGroupStep.GetTime()));
                csElement.SetDeltaTime(csStep);
                csGroup.AddElement(csElement);
                m_csElementList.Add(csElement);
                csMade[csID.ToString()] = csElement;
                // the model's settings may name files of the project group (GetProjectGroupDirectory)
                csElement.SetSimDataContainer(m_csDataContainer);
                if (csModelInfo != null)
                {
                    // the initial information is only preset: an element given it with its settings
                    // initialises at once, before its connections exist; the network initialises it (Initialize)
                    csElement.SetProperty(csID, new McModelInfo(csID, csModelInfo.GetPropertyInfo(), null), ref csErrors);
                    if (csModelInfo.GetInitialInfo() != null)
                    {
                        csElement.PresetInitializeData(csModelInfo.GetInitialInfo());
                    }
                }
                if (csStructElm is McStructGroupElement)
                {
                    BuildGroup((McStructGroupElement)csStructElm, (McGrElement)csElement, csStep, ref csErrors);
                }
            }

            string sGroupID = csStructGroup.GetID().ToString();
            for (long i = 0; i < csStructGroup.GetConnectionCount(); i++)
            {
                McStructConnection csStructCon = csStructGroup.GetConnection(i);
                HySIdentifier csFromID = null, csToID = null, csFromPort = null, csToPort = null;
                csStructCon.GetConnectionElement(ref csFromID, ref csToID);
                csStructCon.GetConnectionPort(ref csFromPort, ref csToPort);
                McCmnElement csUpper = null, csLower = null;
                bool bFromGroup = csFromID.ToString() == sGroupID;
                bool bToGroup = csToID.ToString() == sGroupID;
                if ((!bFromGroup && !csMade.TryGetValue(csFromID.ToString(), out csUpper)) || (!bToGroup && !csMade.TryGetValue(csToID.ToString(), out csLower)))
                {
                    // an end whose element could not be made is already recorded
                    continue;
                }
                string sUpperRelay = RelayKey(csStructGroup.GetElement(csFromID), csFromPort, false);
                string sLowerRelay = RelayKey(csStructGroup.GetElement(csToID), csToPort, true);
                if (bFromGroup)
                {
                    // enters through the group's relay port: made when the outside part is made
                    Pending(sGroupID + "/" + csFromPort).Add(new McRelayPart(csStructCon.GetID(), csLower, sLowerRelay));
                    continue;
                }
                if (bToGroup)
                {
                    Pending(sGroupID + "/" + csToPort).Add(new McRelayPart(csStructCon.GetID(), csUpper, sUpperRelay));
                    continue;
                }
                McPropertyInfoRoot csTranProperty = csStructCon.GetTranInfoPropertyInfo();
                if (csTranProperty == null)
                {
                    csErrors.AddCheckErrorData(csStructCon.GetID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, "No transfer data is set to the connection");
                    continue;
                }
                McTranInfo csTran = m_csFactorySet.CreateTransData(csTranProperty.GetFactoryID(), csTranProperty.GetModelKind() as HySObjectKind, csTranProperty, (HySID)csStructCon.GetID());
                if (csTran == null)
                {
                    csErrors.AddCheckErrorData(csStructCon.GetID(), McModelLibraryDefine.DIVISION_TRANSINFORMATION, "Transfer data " + csTranProperty.GetModelKind() + " of library " + csTranProperty.GetFactoryID() + " cannot be made");
                    continue;
                }
                // the transfer data takes its send and receive patterns from the connection's settings;
                // the halves of a two-way one take the settings of their halves (their sub-patterns)
                McTimeSeriesMutualCellTranInfor csMutual = csTran as McTimeSeriesMutualCellTranInfor;
                if (csMutual != null && csTranProperty is McMutualTranInfoProperty)
                {
                    var (csDownProperty, csUpProperty) = ((McMutualTranInfoProperty)csTranProperty).GetTranInfoProperty();
                    csMutual.GetDownstream().SetProperty(csDownProperty);
                    csMutual.GetUpstream().SetProperty(csUpProperty);
                }
                else
                {
                    csTran.SetProperty(csTranProperty);
                }
                csGroup.AddConnection(csStructCon.GetID(), csUpper, csLower, csTran);
                m_csTranInfoList.Add(csTran);
                if (sUpperRelay != null)
                {
                    Drain(sUpperRelay, csTran);
                }
                if (sLowerRelay != null)
                {
                    Feed((McGrElement)csLower, sLowerRelay, csTran);
                }
            }
        }

        /// <summary>One inside part of a relayed connection: its ID, the member at its inner end and, when that end is a relay port of a member group, the key of that port.</summary>
        protected class McRelayPart
        {
            public HySIdentifier m_csID;
            public McCmnElement m_csElement;
            public string m_sRelayKey;
            public McRelayPart(HySIdentifier csID, McCmnElement csElement, string sRelayKey)
            {
                m_csID = csID;
                m_csElement = csElement;
                m_sRelayKey = sRelayKey;
            }
        }

        /// <summary>inside parts of relayed connections by relay port key (group ID/port ID), until the outside part is made</summary>
        protected Dictionary<string, List<McRelayPart>> m_csRelayParts = new Dictionary<string, List<McRelayPart>>();

        /// <summary>The inside parts waiting at relay port key sKey.</summary>
        protected List<McRelayPart> Pending(string sKey)
        {
            List<McRelayPart> csList;
            if (!m_csRelayParts.TryGetValue(sKey, out csList))
            {
                csList = new List<McRelayPart>();
                m_csRelayParts[sKey] = csList;
            }
            return csList;
        }

        /// <summary>The key of csPortID when it is a relay port (in: bIn) of group csElement, else null.</summary>
        protected static string RelayKey(McStructElement csElement, HySIdentifier csPortID, bool bIn)
        {
            McStructTransPort csPort = (csElement == null) ? null : csElement.GetPort(csPortID) as McStructTransPort;
            return (csPort != null && csPort.IsInPort() == bIn) ? csElement.GetID().ToString() + "/" + csPortID.ToString() : null;
        }

        /// <summary>Hands csTran, entering group csGroup at relay port sKey, on to the members inside (through further groups).</summary>
        protected virtual void Feed(McGrElement csGroup, string sKey, McTranInfo csTran)
        {
            foreach (McRelayPart csPart in Pending(sKey))
            {
                csGroup.AddConnection(csPart.m_csID, csGroup, csPart.m_csElement, csTran);
                if (csPart.m_sRelayKey != null)
                {
                    Feed((McGrElement)csPart.m_csElement, csPart.m_sRelayKey, csTran);
                }
            }
            m_csRelayParts.Remove(sKey);
        }

        /// <summary>Makes the members inside that send out of a group through relay port sKey send csTran.</summary>
        protected virtual void Drain(string sKey, McTranInfo csTran)
        {
            foreach (McRelayPart csPart in Pending(sKey))
            {
                if (csPart.m_sRelayKey != null)
                {
                    Drain(csPart.m_sRelayKey, csTran);
                    continue;
                }
                McSendPort csSend = csPart.m_csElement.CreateSendPort();
                csSend.SetID(csPart.m_csID);
                csPart.m_csElement.AddSendPort(csSend);
                csSend.SetTranInfo(csTran);
            }
            m_csRelayParts.Remove(sKey);
        }

        /// <summary>Removes every entry of csCheck.</summary>
        private static void ClearCheckData(McStructCheckData csCheck)
        {
            for (long i = csCheck.GetCheckDataCount() - 1; i >= 0; i--)
            {
                csCheck.RemoveCheckData(i);
            }
        }

        /// <summary>
        /// Makes the built network ready to run from the container's simulation time (its start time
        /// when not set) to its goal time: times set on every element, transfer data emptied and
        /// pooled for the run, the network checked and initialised (the check data cleared first). False
        /// (recorded in the check data) when nothing is built, a run is alive, a time is missing or a model fails.
        /// </summary>
        public virtual bool Initialize()
        {
            m_bInitialized = false;
            if (m_csFigureUnity == null || IsRunning())
            {
                return false;
            }
            McStructCheckData csCheck = GetCheckData();
            // cleared first, as the build does (the checks below record the build's messages again)
            ClearCheckData(csCheck);
            McStructErrorInfo csErrors = csCheck;
            HySTime csStart = m_csDataContainer.GetStartTime();
            HySTime csGoal = m_csDataContainer.GetGoalTime();
            if (csStart == null || csGoal == null || !csStart.Before(csGoal))
            {
                csCheck.AddSimuErrorData(m_csProjectID, McModelLibraryDefine.ELEMENT_GROUP, "The start and goal times of the simulation are not set (or the goal is not after the start)");
                return false;
            }
            HySTime csSimu = (m_csDataContainer.GetSimuTime() == null) ? csStart : m_csDataContainer.GetSimuTime();
            m_csStartTime = csStart.Clone();
            m_csGoalTime = csGoal.Clone();

            m_csFigureUnity.SetStartTime(csStart);
            m_csFigureUnity.SetSimulationTime(csSimu);
            m_csFigureUnity.SetSimuGoalTime(csGoal);
            foreach (McTranInfo csTran in m_csTranInfoList)
            {
                csTran.ResetData();
            }
            foreach (McCmnElement csElement in m_csElementList)
            {
                csElement.Prepare(ref csErrors);
            }
            string sPrjID = m_csProjectID.ToString();
            McTranInfoDataPool.SetSimInfo(sPrjID, csStart, csGoal, m_csDeltaTime);
            foreach (McTranInfo csTran in m_csTranInfoList)
            {
                // a two-way transfer data's records are those of its two halves
                McTimeSeriesMutualCellTranInfor csMutual = csTran as McTimeSeriesMutualCellTranInfor;
                foreach (McTranInfo csPart in (csMutual == null) ? new[] { csTran } : new[] { csMutual.GetDownstream(), csMutual.GetUpstream() })
                {
                    McTranInfoIFTimeSeriesType csSeries = csPart as McTranInfoIFTimeSeriesType;
                    if (csSeries != null)
                    {
                        csSeries.SetPrjID(sPrjID);
                        csSeries.SetUpperElmTimeStep();
                    }
                }
            }
            // the records are pooled per project only when cell series are in common use, else
            // under the empty project ID (as the transfer data register and take them)
            HySString csCommonUse = HySEnvInf.GetEnvInf("BELVOLOR_CELL_SERIAL_COMMON_USE");
            McTranInfoDataPool.RegisterDataType((csCommonUse != null && Convert.ToBoolean(csCommonUse.ToString())) ? sPrjID : "");

            m_bInitialized = m_csFigureUnity.IsAbleToCalculate(ref csErrors) && m_csFigureUnity.SimInitialize();
            GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.INITIAL);
            return m_bInitialized;
        }

        /// <summary>
        /// Starts the run in a worker thread (initialising first when that was not done) as a new
        /// calculation lot (HySCalcLotInfo in the container), noticed by NOTICE_START_SIMULATION;
        /// csNoticeKind is the kind its notices go to. False when nothing is built, a run is alive or
        /// the initialisation fails.
        /// </summary>
        public virtual bool Start(HySKind csNoticeKind)
        {
            if (m_csFigureUnity == null || IsRunning())
            {
                return false;
            }
            if (!m_bInitialized && !Initialize())
            {
                return false;
            }
            m_csNoticeKind = csNoticeKind;
            // each run is a calculation lot of its own (the result output registers under it)
            m_csDataContainer.SetData(HySCalcLotInfo.DATA_KEY_CALC_LOT, new HySCalcLotInfo(new HySID(Guid.NewGuid().ToString("N")), HySCalendar.CreateNowTime()));
            lock (m_csLock)
            {
                m_bStopRequest = false;
                m_bPauseRequest = false;
                m_bPaused = false;
            }
            GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.CALCULATING);
            // noticed before the worker can send its own notices
            Notice(HySEventObject.NOTICE_START_SIMULATION, 0);
            m_csThread = new Thread(Run);
            m_csThread.Name = "McProjectSimulation " + m_csProjectID;
            m_csThread.IsBackground = true;
            m_csThread.Start();
            return true;
        }

        /// <summary>Asks the run to pause after the step it is in; false when no run is alive.</summary>
        public virtual bool Pause()
        {
            if (!IsRunning())
            {
                return false;
            }
            lock (m_csLock)
            {
                m_bPauseRequest = true;
            }
            return true;
        }

        /// <summary>Lets a paused run go on (noticed as a start); false when the run is not paused.</summary>
        public virtual bool Resume()
        {
            lock (m_csLock)
            {
                if (!m_bPaused)
                {
                    return false;
                }
                GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.CALCULATING);
                Notice(HySEventObject.NOTICE_START_SIMULATION, 0);
                m_bPauseRequest = false;
                Monitor.PulseAll(m_csLock);
            }
            return true;
        }

        /// <summary>Asks the run to stop after the step it is in (a paused run stops at once); false when no run is alive.</summary>
        public virtual bool Stop()
        {
            if (!IsRunning())
            {
                return false;
            }
            lock (m_csLock)
            {
                m_bStopRequest = true;
                Monitor.PulseAll(m_csLock);
            }
            return true;
        }

        /// <summary>Waits up to iMilliseconds for the worker thread to end; true when none is alive.</summary>
        public virtual bool Join(int iMilliseconds)
        {
            Thread csThread = m_csThread;
            return csThread == null || csThread.Join(iMilliseconds);
        }

        /// <summary>
        /// Gives element csElementID (anywhere in the network) the model information csModelInfo:
        /// as online settings while a run is alive, else as settings. False when nothing is built or
        /// no element took it.
        /// </summary>
        public virtual bool SetProperty(HySID csElementID, McModelInfo csModelInfo)
        {
            if (m_csFigureUnity == null || csModelInfo == null)
            {
                return false;
            }
            McStructErrorInfo csErrors = GetCheckData();
            if (IsRunning())
            {
                return m_csFigureUnity.SetOnlineProperty(csElementID, csModelInfo, ref csErrors);
            }
            return m_csFigureUnity.SetProperty(csElementID, csModelInfo, ref csErrors);
        }

        /// <summary>
        /// The worker: readies the network, then steps it until the goal time, reporting progress
        /// (percent of the run, when it changes), pausing and stopping between steps; completes the
        /// network at the goal. An error return of the network suspends it and notices an abend.
        /// </summary>
        protected virtual void Run()
        {
            McGrElementCtl csCtl = m_csFigureUnity.GetGroupCtl();
            long lProgress = -1;
            try
            {
                m_csFigureUnity.ReadyCalculation();
                while (true)
                {
                    lock (m_csLock)
                    {
                        while (m_bPauseRequest && !m_bStopRequest)
                        {
                            if (!m_bPaused)
                            {
                                m_bPaused = true;
                                GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.INTERRUPTED);
                                Notice(HySEventObject.NOTICE_PAUSE_SIMULATION, lProgress);
                            }
                            Monitor.Wait(m_csLock);
                        }
                        m_bPaused = false;
                        if (m_bStopRequest)
                        {
                            break;
                        }
                    }
                    HySTime csNow = csCtl.GetSimulationTime().Clone();
                    if (!csNow.Before(m_csGoalTime))
                    {
                        m_csFigureUnity.CompleteCalculation();
                        m_bInitialized = false;
                        GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.FINISHED);
                        Notice(HySEventObject.NOTICE_REPORT_SIMU_PROGRESS, 100);
                        Notice(HySEventObject.NOTICE_COMPLETE_SIMULATION, 0);
                        return;
                    }
                    HySTime csStep = m_csDeltaTime.Clone();
                    m_csFigureUnity.SetNextTargetTime(ref csNow, ref csStep);
                    long lRet = m_csFigureUnity.Calculate();
                    if (lRet == McDefine.CALCULATION_FORCE_STOP_RETURN)
                    {
                        break;
                    }
                    if (lRet != McDefine.CALCULATION_NORMAL_RETURN)
                    {
                        Abend(lRet);
                        return;
                    }
                    m_csFigureUnity.GainSimulationTime();
                    double dDone = (csCtl.GetSimulationTime().GetTime() - m_csStartTime.GetTime()) / (m_csGoalTime.GetTime() - m_csStartTime.GetTime());
                    long lNow = Math.Min(100, (long)(dDone * 100.0));
                    if (lNow != lProgress && lNow < 100)
                    {
                        lProgress = lNow;
                        Notice(HySEventObject.NOTICE_REPORT_SIMU_PROGRESS, lProgress);
                    }
                }
                m_csFigureUnity.SuspendCalculation();
                m_bInitialized = false;
                GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.FINISHED_STOP);
                Notice(HySEventObject.NOTICE_STOP_SIMULATION, 0);
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McProjectSimulation", "Run", e.ToString());
                GetCheckData().AddSimuErrorData(m_csProjectID, McModelLibraryDefine.ELEMENT_GROUP, e.Message);
                Abend(McDefine.CALCULATION_ABEND_RETURN);
            }
        }

        /// <summary>Ends a run that failed with lRet: the network is suspended and an abend noticed (sub event lRet).</summary>
        protected virtual void Abend(long lRet)
        {
            try
            {
                m_csFigureUnity.SuspendCalculation();
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McProjectSimulation", "Abend", e.Message);
            }
            m_bInitialized = false;
            GetStatus().SetCalcStatus(McSimulationStatus.CalculationStatus.FINISHED_STOP);
            Notice(HySEventObject.NOTICE_SIMULATION_ABEND, lRet);
        }

        /// <summary>Sends run notice lEventNo (sub event lSubEventNo) for the project.</summary>
        protected virtual void Notice(long lEventNo, long lSubEventNo)
        {
            m_csSimulator.PutNotice(m_csProjectID, lEventNo, lSubEventNo, m_csNoticeKind, m_csDataContainer, null);
        }
    }
}
