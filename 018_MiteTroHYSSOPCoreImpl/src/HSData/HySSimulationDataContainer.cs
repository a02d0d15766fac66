using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Data of one simulation (project information, structure, status ...) kept by key, handed
    /// from the simulator to its models and screens.
    /// </summary>
    [Serializable]
    public class HySSimulationDataContainer : HySDataRoot, HySRoot, HySContainer
    {
        /// <summary>the data by key</summary>
        protected HySDataHashTable m_csDataTable = new HySDataHashTable();
        /// <summary>ID of the container (its project)</summary>
        protected HySID m_csID;
        /// <summary>simulation kind of the simulator it belongs to</summary>
        protected HySObjectKind m_csSimKind;

        /// <summary>Sets the ID of the container.</summary>
        public virtual void SetID(HySID csID)
        {
            m_csID = csID;
        }

        /// <summary>ID of the container (null until set).</summary>
        public virtual HySID GetID()
        {
            return m_csID;
        }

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
    }
}
