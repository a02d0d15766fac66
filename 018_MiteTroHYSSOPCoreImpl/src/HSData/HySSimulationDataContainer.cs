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
    public class HySSimulationDataContainer : HySDataRoot, HySRoot
    {
        /// <summary>the data by key</summary>
        protected HySDataHashTable m_csDataTable = new HySDataHashTable();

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
