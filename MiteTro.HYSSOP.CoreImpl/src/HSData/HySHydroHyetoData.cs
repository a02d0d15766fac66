using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Data of a hydrograph/hyetograph at one point: the point's ID and its time graphs, each
    /// under an ID, in the order made.
    /// </summary>
    [Serializable]
    public class HySHydroHyetoData : HySDataRoot
    {
        protected HySID m_csGeoPosID;
        protected List<HySID> m_csIDList = new List<HySID>();
        protected Dictionary<string, HySGraphLineTimeSeries> m_csGraphTbl = new Dictionary<string, HySGraphLineTimeSeries>();

        /// <summary>sets the ID of the point</summary>
        public void SetGeoPosID(HySID csID) { m_csGeoPosID = csID; }

        /// <summary>
        /// Makes an empty time graph of data meaning csDataKind under csID (replacing one already
        /// there) and returns it.
        /// </summary>
        public HySDataRoot CreateTimeSeriesGraph(HySID csID, HySKind csDataKind)
        {
            HySGraphLineTimeSeries csGraph = new HySGraphLineTimeSeries(csDataKind);
            string sKey = csID.ToString();
            if (!m_csGraphTbl.ContainsKey(sKey))
            {
                m_csIDList.Add(csID);
            }
            m_csGraphTbl[sKey] = csGraph;
            return csGraph;
        }

        /// <summary>the time graph under csID, null when none</summary>
        public HySDataRoot GetTimeSeriesGraph(HySID csID)
        {
            HySGraphLineTimeSeries csGraph;
            m_csGraphTbl.TryGetValue(csID.ToString(), out csGraph);
            return csGraph;
        }

        /// <summary>number of time graphs</summary>
        public long GetTimeSeriesGraphNum() { return m_csIDList.Count; }

        /// <summary>IDs of the time graphs in the order made</summary>
        public HySID[] GetTimeSeriesGraphIDList() { return m_csIDList.ToArray(); }
    }
}
