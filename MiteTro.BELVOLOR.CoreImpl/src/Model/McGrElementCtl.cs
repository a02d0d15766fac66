using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data.FileIO;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// Calculation model of a group element: keeps the members (in calculation order) and the
    /// connections among them, passes times and run calls on to the members, and holds the run
    /// state (calculating, paused, stopped, restarting) and the member the run stands at. How the
    /// members are ordered and stepped is left to the derived groups (McSubSystemCtl).
    /// </summary>
    public abstract class McGrElementCtl : McCalModelEssential
    {
        /// <summary>run state: not started</summary>
        public static readonly long INITIAL_STATE = 0;
        /// <summary>run state: calculating</summary>
        public static readonly long CALCULATION_STATE = 1;
        /// <summary>run state: paused (the member index is kept)</summary>
        public static readonly long PAUSE_STATE = 2;
        /// <summary>run state: stopped</summary>
        public static readonly long STOP_STATE = 3;
        /// <summary>run state: resuming at the kept member index</summary>
        public static readonly long RESTART_STATE = 4;

        /// <summary>members in calculation order</summary>
        protected LinkedList<McElement> m_csElementList = new LinkedList<McElement>();
        /// <summary>current node of a walk over the members</summary>
        protected LinkedListNode<McElement> m_csElmNode;
        /// <summary>member of the current node</summary>
        protected McElement m_csElementWork;
        /// <summary>connections among the members (and from the group to them)</summary>
        protected LinkedList<McConnection> m_csConnectionList = new LinkedList<McConnection>();
        /// <summary>run state</summary>
        protected long m_lStatus = INITIAL_STATE;
        /// <summary>member index a paused run resumes at</summary>
        protected int m_iNodeItemNo = 0;
        /// <summary>true when the group's step was set on the group itself</summary>
        protected bool m_bOwnDltTSetFlg = false;
        protected HySTime m_csStartTime = HySTime.DEFAULT_TIME.Clone();
        protected HySTime m_csTotalPassingTime = new HySTime(0);
        /// <summary>goal time of the whole simulation</summary>
        protected HySTime m_csFinalTgtTime = HySTime.DEFAULT_TIME.Clone();
        protected McCalInfo m_csCalInfo;
        protected McDefine.SolutionType m_elSolutionType = McDefine.SolutionType.NORMAL_TYPE;

        /// <summary>Adds a member after the ones added before.</summary>
        public virtual void AddElement(McElement csElement)
        {
            m_csElementList.AddLast(csElement);
        }

        /// <summary>Adds a connection among the members.</summary>
        public virtual void AddConnection(McConnection csConnection)
        {
            m_csConnectionList.AddLast(csConnection);
        }

        /// <summary>The members in calculation order.</summary>
        public virtual LinkedList<McElement> GetElementList()
        {
            return m_csElementList;
        }

        /// <summary>The connections among the members.</summary>
        public virtual LinkedList<McConnection> GetConnectionList()
        {
            return m_csConnectionList;
        }

        /// <summary>Sets the run state (CALCULATION_STATE, PAUSE_STATE, STOP_STATE, RESTART_STATE).</summary>
        public virtual void SetStatus(long lStatus)
        {
            m_lStatus = lStatus;
        }

        public virtual long GetStatus()
        {
            return m_lStatus;
        }

        /// <summary>Puts the members in calculation order; McDefine.CALCULATION_NORMAL_RETURN or an error code.</summary>
        public abstract long CheckCalculationOrder();

        /// <summary>True when the group can take a step now.</summary>
        public abstract bool Calculable();

        /// <summary>Kind of the group model.</summary>
        public abstract HySKind GetModelKind();

        /// <summary>A group takes any connection; its members check their own.</summary>
        public override bool ReceiveConnectionCheck(ref HySDataLinkedList csInputDataList, ref McStructErrorInfo csErrorInf)
        {
            return true;
        }

        /// <summary>A group takes any connection; its members check their own.</summary>
        public override bool SendConnectionCheck(ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf)
        {
            return true;
        }

        /// <summary>
        /// Every member must be able to calculate (each reports its own problems) and the members
        /// must have a calculation order; a failed order is recorded as a connection structure error.
        /// </summary>
        public override bool IsAbleToCalculate(ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf)
        {
            bool bRet = true;
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null && !csCmn.IsAbleToCalculate(ref csErrorInf))
                {
                    bRet = false;
                }
            }
            if (CheckCalculationOrder() != McDefine.CALCULATION_NORMAL_RETURN)
            {
                csErrorInf.AddCheckErrorData(GetID(), McModelLibraryDefine.ELEMENT_GROUP, BelvolorImplResources.STATEMENT_CONNECT_STRUCT_NG);
                bRet = false;
            }
            return bRet;
        }

        /// <summary>Initialises every member (with the initial data preset on it); false when one fails. The run starts at the first member.</summary>
        public override bool Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList)
        {
            bool bRet = true;
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null && !csCmn.SimInitialize())
                {
                    bRet = false;
                }
            }
            m_lStatus = INITIAL_STATE;
            m_iNodeItemNo = 0;
            return bRet;
        }

        /// <summary>True when the group has reached its target time.</summary>
        public override bool IsConverged()
        {
            return !m_csSimTime.Before(m_csTgtTime);
        }

        /// <summary>The members hand their data on themselves; the group has nothing of its own to hand on.</summary>
        public override long DataFusion(ref HySDataLinkedList csOutputDataList)
        {
            return McDefine.CALCULATION_NORMAL_RETURN;
        }

        /// <summary>Calls ReadyCalculation of every member; false when one fails.</summary>
        public override bool ReadyCalculation()
        {
            bool bRet = true;
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null && !csCmn.ReadyCalculation())
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>Calls CompleteCalculation of every member; false when one fails.</summary>
        public override bool CompleteCalculation()
        {
            bool bRet = true;
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null && !csCmn.CompleteCalculation())
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>Calls SuspendCalculation of every member; false when one fails.</summary>
        public override bool SuspendCalculation()
        {
            bool bRet = true;
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null && !csCmn.SuspendCalculation())
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        public override void SetSimDataContainer(HySSimulationDataContainer csDataContainer)
        {
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.SetSimDataContainer(csDataContainer);
                }
            }
        }

        public override void SetSimulationID(HySIdentifier csSimulationID)
        {
            base.SetSimulationID(csSimulationID);
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.SetSimulationID(csSimulationID);
                }
            }
        }

        /// <summary>Advances the group time by one step.</summary>
        public override void GainSimulationTime()
        {
            m_csSimTime.Add(m_csDltTime);
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
        }

        public override void SetCalInfo(McCalInfo csCalInfo)
        {
            m_csCalInfo = csCalInfo;
        }

        public override McCalInfo GetCalInfo()
        {
            return m_csCalInfo;
        }

        /// <summary>Sets the time of the group and of every member.</summary>
        public override void SetSimulationTime(HySTime csCalTime)
        {
            m_csSimTime.SetTime(csCalTime);
            m_csTotalPassingTime.SetTime(m_csSimTime.GetTime() - m_csStartTime.GetTime());
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.SetSimulationTime(csCalTime);
                }
            }
        }

        public override HySTime GetSimulationTime()
        {
            return m_csSimTime;
        }

        public override HySTime GetCalDoneTime()
        {
            return m_csSimTime;
        }

        /// <summary>Sets the start time of the group and of every member.</summary>
        public override void SetStartTime(HySTime csStartTime)
        {
            m_csStartTime.SetTime(csStartTime);
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.SetStartTime(csStartTime);
                }
            }
        }

        public override void SetTargetTime(HySTime csTgtTime)
        {
            m_csTgtTime.SetTime(csTgtTime);
        }

        public override HySTime GetTargetTime()
        {
            return m_csTgtTime;
        }

        public override void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime)
        {
            m_csTgtTime.SetTime(csCalTime.GetTime() + csDltTime.GetTime());
        }

        /// <summary>Sets the group's own step.</summary>
        public override void SetDeltaTime(HySTime csDltTime)
        {
            m_csDltTime.SetTime(csDltTime);
            m_bOwnDltTSetFlg = true;
        }

        public override HySTime GetDeltaTime()
        {
            return m_csDltTime;
        }

        /// <summary>Sets the goal time of the whole simulation on the group and every member.</summary>
        public override void SetSimuGoalTime(HySTime csTm)
        {
            m_csFinalTgtTime.SetTime(csTm);
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.SetSimuGoalTime(csTm);
                }
            }
        }

        public override void SetSolutionType(McDefine.SolutionType elType)
        {
            m_elSolutionType = elType;
        }

        public override McDefine.SolutionType GetSolutionType()
        {
            return m_elSolutionType;
        }

        /// <summary>A group keeps its step.</summary>
        public override void ChangeDeltaTimeAutomatically()
        {
        }

        public override McCmnElementOutData CreateOutData()
        {
            return new McGrElementOutData();
        }

        /// <summary>Memorizes every member with its model, and the group time.</summary>
        public override void Memorize()
        {
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.Memorize(McDefine.ElementMemoryLevel.WITH_MODEL);
                }
            }
            m_csMemorySimTime.SetTime(m_csSimTime);
            m_csMemoryTotalPassingTime.SetTime(m_csTotalPassingTime);
        }

        /// <summary>Restores what Memorize kept.</summary>
        public override void Remember()
        {
            foreach (McElement csMember in m_csElementList)
            {
                McCmnElement csCmn = csMember as McCmnElement;
                if (csCmn != null)
                {
                    csCmn.Remember(McDefine.ElementMemoryLevel.WITH_MODEL);
                }
            }
            m_csSimTime.SetTime(m_csMemorySimTime);
            m_csTotalPassingTime.SetTime(m_csMemoryTotalPassingTime);
        }

        /// <summary>Applies the group property; problems go to csErrorInfo.</summary>
        public virtual bool SetProperty(McPropertyInfoRoot csPropertyInfo, ref McStructErrorInfo csErrorInfo)
        {
            return SetProperty(csPropertyInfo);
        }
    }
}
