using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>An H-Q graph: (H, Q) pairs in the order added.</summary>
    [Serializable]
    public class HySGraphHQ : HySDataRoot
    {
        protected List<double> m_dHList = new List<double>();
        protected List<double> m_dQList = new List<double>();

        /// <summary>adds the pair (dH, dQ)</summary>
        public void AddHQData(double dH, double dQ)
        {
            m_dHList.Add(dH);
            m_dQList.Add(dQ);
        }

        /// <summary>number of pairs</summary>
        public long GetCount() { return m_dHList.Count; }
        /// <summary>H of pair lIndex</summary>
        public double GetH(long lIndex) { return m_dHList[(int)lIndex]; }
        /// <summary>Q of pair lIndex</summary>
        public double GetQ(long lIndex) { return m_dQList[(int)lIndex]; }
    }
}
