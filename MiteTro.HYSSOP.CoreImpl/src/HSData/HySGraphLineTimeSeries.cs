using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// One line of a time graph: (time, value) points in the order added, the kind of data they
    /// mean (water level, flow, …) and a read cursor.
    /// </summary>
    [Serializable]
    public class HySGraphLineTimeSeries : HySDataRoot
    {
        protected HySObjectKind m_csDataMeaning;
        protected List<HySTime> m_csTimeList = new List<HySTime>();
        protected List<double> m_dDataList = new List<double>();
        protected int m_iCursor;

        /// <summary>An empty line of data meaning csDataMeaning.</summary>
        public HySGraphLineTimeSeries(HySKind csDataMeaning)
        {
            SetDataMeaning(csDataMeaning);
        }

        /// <summary>data meaning (kind of the values)</summary>
        public HySObjectKind GetDataMeaning() { return m_csDataMeaning; }

        /// <summary>sets the data meaning (copied; null clears it)</summary>
        public void SetDataMeaning(HySKind csDataMeaning)
        {
            m_csDataMeaning = (csDataMeaning == null) ? null : new HySObjectKind(csDataMeaning.GetString());
        }

        /// <summary>adds a point at the end</summary>
        public void AddData(HySTime csTime, double dData)
        {
            m_csTimeList.Add(csTime);
            m_dDataList.Add(dData);
        }

        /// <summary>number of points</summary>
        public long GetCount() { return m_dDataList.Count; }

        /// <summary>time of point lIndex</summary>
        public HySTime GetTime(long lIndex) { return m_csTimeList[(int)lIndex]; }

        /// <summary>value of point lIndex</summary>
        public double GetData(long lIndex) { return m_dDataList[(int)lIndex]; }

        /// <summary>replaces the points with copies of csOrg's points (its data meaning is kept apart)</summary>
        public void CopyData(HySGraphLineTimeSeries csOrg)
        {
            m_csTimeList.Clear();
            m_dDataList.Clear();
            for (int i = 0; i < csOrg.m_dDataList.Count; i++)
            {
                m_csTimeList.Add(csOrg.m_csTimeList[i].Clone());
                m_dDataList.Add(csOrg.m_dDataList[i]);
            }
            m_iCursor = 0;
        }

        /// <summary>moves the cursor to the first point</summary>
        public void SetCursorFirst() { m_iCursor = 0; }
        /// <summary>moves the cursor to the next point</summary>
        public void MoveCursorNext() { m_iCursor++; }
        /// <summary>time at the cursor</summary>
        public HySTime GetCursorTime() { return m_csTimeList[m_iCursor]; }
        /// <summary>value at the cursor</summary>
        public double GetCursorData() { return m_dDataList[m_iCursor]; }
    }
}
