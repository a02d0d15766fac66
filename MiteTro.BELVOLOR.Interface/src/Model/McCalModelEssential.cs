using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// State every calculation model has (its element, times, data fusion timing and the transfer
    /// data of its connections) and the calls of McCalModel that the calculation types implement.
    /// </summary>
    public abstract class McCalModelEssential : McCalModel
    {
        /// <summary>element the model belongs to</summary>
        protected McElement m_csElement;
        /// <summary>ID of the simulation run</summary>
        protected HySIdentifier m_csSimulationID;
        /// <summary>simulation time</summary>
        protected HySTime m_csSimTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>target time of the current step</summary>
        protected HySTime m_csTgtTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>delta (step) time</summary>
        protected HySTime m_csDltTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>simulation time kept by Memorize</summary>
        protected HySTime m_csMemorySimTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>total passing time kept by Memorize</summary>
        protected HySTime m_csMemoryTotalPassingTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>data fusion timing</summary>
        protected McDefine.DataFusionTiming m_eDtFusionTiming = McDefine.DataFusionTiming.ASYNCHRONOUS;
        /// <summary>number of receive connections</summary>
        protected long m_lInputDataNum = 0;
        /// <summary>transfer data of the receive connections</summary>
        protected McTranInfo[] m_csInputData = new McTranInfo[0];
        /// <summary>number of send connections</summary>
        protected long m_lOutputDataNum = 0;
        /// <summary>transfer data of the send connections</summary>
        protected McTranInfo[] m_csOutputData = new McTranInfo[0];
        /// <summary>simulation data container of the run (project information, calculation lot), set by the models that use it</summary>
        protected HySSimulationDataContainer m_csSimDataContainer;

        /// <summary>The data home folder (HySEnvInf.GetDataHomeDirectory).</summary>
        public virtual HySString GetDataHomeDirectory()
        {
            return HySEnvInf.GetDataHomeDirectory();
        }

        /// <summary>
        /// Name of the project group of the run: from the project information of the simulation
        /// data container; empty while there is none.
        /// </summary>
        public virtual HySString GetProjectGroupName()
        {
            McProjectInfDataIF csProjectInfo = null;
            if (m_csSimDataContainer != null)
            {
                csProjectInfo = m_csSimDataContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO) as McProjectInfDataIF;
            }
            if (csProjectInfo == null || csProjectInfo.GetProjectGroupName() == null)
            {
                return new HySString("");
            }
            return csProjectInfo.GetProjectGroupName();
        }

        /// <summary>
        /// Name of the calculation lot of the run (the lot ID of the container's HySCalcLotInfo);
        /// empty while there is none.
        /// </summary>
        public virtual HySString GetCalculationLotName()
        {
            HySCalcLotInfo csCalcLotInfo = null;
            if (m_csSimDataContainer != null)
            {
                csCalcLotInfo = m_csSimDataContainer.GetData(HySCalcLotInfo.DATA_KEY_CALC_LOT) as HySCalcLotInfo;
            }
            if (csCalcLotInfo == null || csCalcLotInfo.GetCalcLotID() == null)
            {
                return new HySString("");
            }
            return new HySString(csCalcLotInfo.GetCalcLotID().ToString());
        }

        /// <summary>Folder of the project group: data home + "\\" + project group name.</summary>
        public virtual HySString GetProjectGroupDirectory()
        {
            return new HySString(GetDataHomeDirectory().ToString() + "\\" + GetProjectGroupName().ToString());
        }

        /// <summary>Sets the element the model belongs to.</summary>
        public virtual void SetElement(McElement csElement)
        {
            m_csElement = csElement;
        }

        /// <summary>ID of the element the model belongs to (null while no element is set).</summary>
        public virtual HySIdentifier GetID()
        {
            if (m_csElement == null)
            {
                return null;
            }
            return m_csElement.GetID();
        }

        /// <summary>Sets the ID of the simulation run.</summary>
        public virtual void SetSimulationID(HySIdentifier csSimulationID)
        {
            m_csSimulationID = csSimulationID;
        }

        public virtual void SetDataFusionTiming(McDefine.DataFusionTiming eDtFusionTiming)
        {
            m_eDtFusionTiming = eDtFusionTiming;
        }

        public virtual McDefine.DataFusionTiming GetDataFusionTiming()
        {
            return m_eDtFusionTiming;
        }

        /// <summary>Sets the goal time of the whole simulation; the calculation types that stop at the goal keep it.</summary>
        public virtual void SetSimuGoalTime(HySTime csTm)
        {
        }

        /// <summary>Pre-calculation before a convergent calculation; a model without one has nothing to do (0).</summary>
        public virtual long InitialDataFusionForConvergentCalculation(double dErrorVal)
        {
            return 0;
        }

        /// <summary>Initialisation while the simulation runs; a model without one has nothing to do (true).</summary>
        public virtual bool OnlineInitialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
        {
            return true;
        }

        /// <summary>Checks the receive connections (and takes their transfer data); true when usable.</summary>
        public abstract bool ReceiveConnectionCheck(ref HySDataLinkedList csInputDataList, ref McStructErrorInfo csErrorInf);
        /// <summary>Checks the send connections (and takes their transfer data); true when usable.</summary>
        public abstract bool SendConnectionCheck(ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf);

        public abstract bool SetProperty(McPropertyInfoRoot csPropertyInfo);
        public abstract bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo);
        public abstract bool IsAbleToCalculate(ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf);
        public abstract bool Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList);
        public abstract long Calculate(ref HySDataLinkedList csInputDataList);
        public abstract bool IsConverged();
        public abstract long DataFusion(ref HySDataLinkedList csOutputDataList);
        public abstract bool ReadyCalculation();
        public abstract bool CompleteCalculation();
        public abstract bool SuspendCalculation();
        public abstract void SetSimDataContainer(HySSimulationDataContainer csDataContainer);
        public abstract void GainSimulationTime();
        public abstract void SetCalInfo(McCalInfo csCalInfo);
        public abstract McCalInfo GetCalInfo();
        public abstract void SetSimulationTime(HySTime csCalTime);
        public abstract HySTime GetSimulationTime();
        public abstract HySTime GetCalDoneTime();
        public abstract void SetStartTime(HySTime csStartTime);
        public abstract void SetTargetTime(HySTime csTgtTime);
        public abstract HySTime GetTargetTime();
        public abstract void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime);
        public abstract void SetDeltaTime(HySTime csDltTime);
        public abstract HySTime GetDeltaTime();
        public abstract void SetSolutionType(McDefine.SolutionType elType);
        public abstract McDefine.SolutionType GetSolutionType();
        public abstract void ChangeDeltaTimeAutomatically();
        public abstract McCmnElementOutData CreateOutData();
        public abstract bool FileOUT(HySDataRoot csData);
        public abstract bool FileIN(HySDataRoot csData);
        public abstract void Memorize();
        public abstract void Remember();
    }
}
