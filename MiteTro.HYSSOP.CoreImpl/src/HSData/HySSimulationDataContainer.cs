using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Data of one simulation (project information, structure, status ...) kept by key, handed
    /// from the simulator to its models and screens. Its ID is the simulation's (project's) ID;
    /// the start, simulation (current) and goal times are those of the next run.
    /// </summary>
    [Serializable]
    public class HySSimulationDataContainer : HySContainer, HySRoot
    {
        /// <summary>the data by key</summary>
        protected HySDataHashTable m_csDataTable = new HySDataHashTable();
        /// <summary>ID of the simulation (null until set)</summary>
        protected HySID m_csID;
        /// <summary>start time of the run (null until set)</summary>
        protected HySTime m_csStartTime;
        /// <summary>time the run starts (or goes on) from (null until set)</summary>
        protected HySTime m_csSimuTime;
        /// <summary>goal time of the run (null until set)</summary>
        protected HySTime m_csGoalTime;
        /// <summary>simulation kind of the simulator it belongs to (null until set)</summary>
        protected HySObjectKind m_csSimKind;

        /// <summary>Sets the simulation kind.</summary>
        public virtual void SetSimKind(HySObjectKind csSimKind)
        {
            m_csSimKind = csSimKind;
        }

        /// <summary>Simulation kind (null until set).</summary>
        public virtual HySObjectKind GetSimKind()
        {
            return m_csSimKind;
        }

        /// <summary>Keeps csData under csKey, replacing what the key had.</summary>
        public virtual void SetData(HySString csKey, HySDataRoot csData)
        {
            m_csDataTable.AddObject(csKey, csData);
        }

        /// <summary>The data kept under csKey, or null.</summary>
        public virtual HySDataRoot GetData(HySString csKey)
        {
            return m_csDataTable.GetObject(csKey);
        }

        /// <summary>Sets the simulation ID.</summary>
        public virtual void SetID(HySID csID)
        {
            m_csID = csID;
        }

        /// <summary>The simulation ID (null until set).</summary>
        public virtual HySID GetID()
        {
            return m_csID;
        }

        /// <summary>Sets the start time of the run (a copy is kept).</summary>
        public virtual void SetStartTime(HySTime csTime)
        {
            m_csStartTime = (csTime == null) ? null : csTime.Clone();
        }

        /// <summary>The start time of the run (null until set).</summary>
        public virtual HySTime GetStartTime()
        {
            return m_csStartTime;
        }

        /// <summary>Sets the time the run starts or goes on from (a copy is kept).</summary>
        public virtual void SetSimuTime(HySTime csTime)
        {
            m_csSimuTime = (csTime == null) ? null : csTime.Clone();
        }

        /// <summary>The time the run starts or goes on from (null until set).</summary>
        public virtual HySTime GetSimuTime()
        {
            return m_csSimuTime;
        }

        /// <summary>Sets the goal time of the run (a copy is kept).</summary>
        public virtual void SetGoalTime(HySTime csTime)
        {
            m_csGoalTime = (csTime == null) ? null : csTime.Clone();
        }

        /// <summary>The goal time of the run (null until set).</summary>
        public virtual HySTime GetGoalTime()
        {
            return m_csGoalTime;
        }
    }
}
