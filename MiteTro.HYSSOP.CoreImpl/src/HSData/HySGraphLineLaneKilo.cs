using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// One longitudinal line at one time: a value per distance position (in the order of the
    /// positions), the data meaning and the time.
    /// </summary>
    [Serializable]
    public class HySGraphLineLaneKilo : HySTimeRecordIF
    {
        protected HySObjectKind m_csDataMeaning;
        protected HySTime m_csTime;
        protected List<double> m_dDataList = new List<double>();

        /// <summary>An empty line of data meaning csDataMeaning at csTime.</summary>
        public HySGraphLineLaneKilo(HySKind csDataMeaning, HySTime csTime)
        {
            m_csDataMeaning = (csDataMeaning == null) ? null : new HySObjectKind(csDataMeaning.GetString());
            m_csTime = (csTime == null) ? HySTime.DEFAULT_TIME.Clone() : csTime.Clone();
        }

        /// <summary>data meaning</summary>
        public HySObjectKind GetDataMeaning() { return m_csDataMeaning; }
        /// <summary>adds the value of the next position</summary>
        public void AddData(double dData) { m_dDataList.Add(dData); }
        /// <summary>number of values</summary>
        public long GetDataNum() { return m_dDataList.Count; }
        /// <summary>the values as an array</summary>
        public double[] GetDataDim() { return m_dDataList.ToArray(); }

        /// <inheritdoc/>
        public bool After(HySTime csTime) { return m_csTime.After(csTime); }
        /// <inheritdoc/>
        public bool Before(HySTime csTime) { return m_csTime.Before(csTime); }
        /// <inheritdoc/>
        public bool EqualTime(HySTime csTime) { return m_csTime.Equals(csTime); }
        /// <inheritdoc/>
        public HySTime GetLastTime() { return m_csTime; }
        /// <inheritdoc/>
        public void SetTime(HySTime csTime) { m_csTime = csTime.Clone(); }
    }
}
