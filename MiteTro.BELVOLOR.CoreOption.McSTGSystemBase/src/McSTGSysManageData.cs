using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase
{
    /// <summary>
    /// Management data of an STG group (what is saved and loaded as STG data): its name, the
    /// calculation mode and type, the times of a round, and for each project (key: project ID, at
    /// most McSTGSysDefine.MAX_PROJECT_NUM of them) its control information and its simulation
    /// data container. Projects keep the order they were added in.
    /// </summary>
    [Serializable]
    public class McSTGSysManageData : HySDataRoot, HySRoot
    {
        /// <summary>How the projects of a group are calculated.</summary>
        public enum STGCalMode
        {
            /// <summary>all projects together: built, initialised and started as one</summary>
            SYNCHRONOUS_CAL,
            /// <summary>each project on its own, as the derived system starts it</summary>
            ASYNCHRONOUS_CAL
        }

        /// <summary>
        /// How the calculation period is given. Repeat (the control screen's CYCLE) repeats the
        /// round every interval from the STG start time; (STGCalType)(-1), the value of new data, is
        /// one round from a fixed start to a fixed goal.
        /// </summary>
        public enum STGCalType
        {
            /// <summary>repeated every interval</summary>
            Repeat = 0,
            /// <summary>the control screen's name of Repeat</summary>
            CYCLE = Repeat
        }

        /// <summary>kind of the system the group belongs to</summary>
        protected HySKind m_csSimKind;
        /// <summary>name of the STG group</summary>
        protected HySString m_csSTGName;
        /// <summary>calculation mode</summary>
        protected STGCalMode m_eSTGCalMode = STGCalMode.SYNCHRONOUS_CAL;
        /// <summary>calculation type (-1: one round from a fixed start to a fixed goal)</summary>
        protected STGCalType m_eSTGCalType = (STGCalType)(-1);
        /// <summary>time the (next) repeated round is started at</summary>
        protected HySTime m_csSTGCalStartTime;
        /// <summary>simulation start and goal time of the (next) round</summary>
        protected HySTime m_csCalStartTime;
        protected HySTime m_csCalGoalTime;
        /// <summary>interval of the repeated rounds</summary>
        protected HySTime m_csSTGCalIntervalTime = new HySTime(0);
        /// <summary>simulation period of a round</summary>
        protected HySTime m_csCalPeriod = new HySTime(0);
        /// <summary>control information by project ID</summary>
        protected HySDataHashTable m_csCtlInfoTbl = new HySDataHashTable();
        /// <summary>simulation data containers by project ID</summary>
        protected HySDataHashTable m_csDataContainerTbl = new HySDataHashTable();

        /// <summary>Empty management data named csSTGName of the system of kind csSimKind; every time is now.</summary>
        public McSTGSysManageData(HySKind csSimKind, HySString csSTGName)
        {
            m_csSimKind = csSimKind;
            m_csSTGName = csSTGName;
            m_csSTGCalStartTime = HySCalendar.CreateNowTime();
            m_csCalStartTime = m_csSTGCalStartTime.Clone();
            m_csCalGoalTime = m_csSTGCalStartTime.Clone();
        }

        public virtual HySString GetSTGName()
        {
            return m_csSTGName;
        }

        public virtual void SetSTGName(HySString csSTGName)
        {
            m_csSTGName = csSTGName;
        }

        public virtual STGCalMode GetSTGCalMode()
        {
            return m_eSTGCalMode;
        }

        public virtual void SetSTGCalMode(STGCalMode eMode)
        {
            m_eSTGCalMode = eMode;
        }

        public virtual STGCalType GetSTGCalType()
        {
            return m_eSTGCalType;
        }

        public virtual void SetSTGCalType(STGCalType eType)
        {
            m_eSTGCalType = eType;
        }

        public virtual HySTime GetSTGCalStartTime()
        {
            return m_csSTGCalStartTime;
        }

        public virtual void SetSTGCalStartTime(HySTime csTime)
        {
            m_csSTGCalStartTime = csTime;
        }

        public virtual HySTime GetCalStartTime()
        {
            return m_csCalStartTime;
        }

        public virtual void SetCalStartTime(HySTime csTime)
        {
            m_csCalStartTime = csTime;
        }

        public virtual HySTime GetCalGoalTime()
        {
            return m_csCalGoalTime;
        }

        public virtual void SetCalGoalTime(HySTime csTime)
        {
            m_csCalGoalTime = csTime;
        }

        public virtual HySTime GetSTGCalIntervalTime()
        {
            return m_csSTGCalIntervalTime;
        }

        public virtual void SetSTGCalIntervalTime(HySTime csTime)
        {
            m_csSTGCalIntervalTime = csTime;
        }

        public virtual void SetCalPeriod(HySTime csTime)
        {
            m_csCalPeriod = csTime;
        }

        /// <summary>
        /// Adds project csPrjID with its control information (or replaces that information when
        /// the group has the project). False when the project is new and the group is full.
        /// </summary>
        public virtual bool AddData(HySID csPrjID, McSTGSysCtlInfo csCtlInfo)
        {
            if (m_csCtlInfoTbl[csPrjID.GetString()] == null && m_csCtlInfoTbl.GetCount() >= McSTGSysDefine.MAX_PROJECT_NUM)
            {
                return false;
            }
            m_csCtlInfoTbl.AddObject(csPrjID.GetString(), csCtlInfo);
            return true;
        }

        /// <summary>Removes project csPrjID (its control information and data container).</summary>
        public virtual void DeleteData(HySID csPrjID)
        {
            m_csCtlInfoTbl.DeleteData(csPrjID.GetString());
            m_csDataContainerTbl.DeleteData(csPrjID.GetString());
        }

        /// <summary>The project IDs (HySString) in the order they were added; null when the group has no project.</summary>
        public virtual HySDataLinkedList GetKeyList()
        {
            if (m_csCtlInfoTbl.GetCount() == 0)
            {
                return null;
            }
            return m_csCtlInfoTbl.GetKeyList();
        }

        /// <summary>Control information of project csPrjID, or null.</summary>
        public virtual McSTGSysCtlInfo GetCtlInfo(HySID csPrjID)
        {
            return m_csCtlInfoTbl[csPrjID.GetString()] as McSTGSysCtlInfo;
        }

        /// <summary>Simulation data container of project csPrjID, or null.</summary>
        public virtual HySSimulationDataContainer GetDataContainer(HySID csPrjID)
        {
            return m_csDataContainerTbl[csPrjID.GetString()] as HySSimulationDataContainer;
        }

        /// <summary>
        /// Makes csDtCnt the data container of project csPrjID. Its ID becomes the project ID: the
        /// simulator's notices name the project by the container's ID.
        /// </summary>
        public virtual void SetDataContainer(HySID csPrjID, HySSimulationDataContainer csDtCnt)
        {
            csDtCnt.SetID(csPrjID);
            m_csDataContainerTbl.AddObject(csPrjID.GetString(), csDtCnt);
        }

        /// <summary>The project file of csPrjID: data home\project group\project file; null for an unknown project.</summary>
        public virtual HySString GetSavePrjctFileNameWithPath(HySID csPrjID)
        {
            McSTGSysCtlInfo csCtlInfo = GetCtlInfo(csPrjID);
            if (csCtlInfo == null)
            {
                return null;
            }
            return new HySString(HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + csCtlInfo.GetProjectGrName().ToString() + "\\" + csCtlInfo.GetProjectFileName().ToString());
        }
    }
}
