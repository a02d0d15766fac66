using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>H-Q data: H-Q graphs, each under an ID, in the order made.</summary>
    [Serializable]
    public class HySHQData : HySDataRoot
    {
        protected List<HySID> m_csIDList = new List<HySID>();
        protected Dictionary<string, HySGraphHQ> m_csGraphTbl = new Dictionary<string, HySGraphHQ>();

        /// <summary>Makes an empty H-Q graph under csID (replacing one already there) and returns it.</summary>
        public HySGraphHQ CreateHQGraph(HySID csID)
        {
            HySGraphHQ csGraph = new HySGraphHQ();
            string sKey = csID.ToString();
            if (!m_csGraphTbl.ContainsKey(sKey))
            {
                m_csIDList.Add(csID);
            }
            m_csGraphTbl[sKey] = csGraph;
            return csGraph;
        }


        /// <summary>IDs of the H-Q graphs in the order made</summary>
        public HySID[] GetHQGraphIDList() { return m_csIDList.ToArray(); }

        /// <summary>the H-Q graph under csID, null when none</summary>
        public HySGraphHQ GetHQGraph(HySID csID)
        {
            HySGraphHQ csGraph;
            m_csGraphTbl.TryGetValue(csID.ToString(), out csGraph);
            return csGraph;
        }
    }
}
