using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.FileIO
{
    /// <summary>
    /// What the calculation result DB output model writes to file: its buffer of results not yet
    /// registered, the number of registrations done, the time of the last record taken, the data
    /// kind and sizes of the results and its thin-out count.
    /// </summary>
    [Serializable]
    public class McCalResultDBAOutData : McCalElementOutData
    {
        /// <summary>results not yet registered</summary>
        protected HySTimeSeriesBase m_csStoreData;
        /// <summary>number of registrations done</summary>
        protected long m_lCalResultRegistNo;
        /// <summary>time of the last record taken</summary>
        protected HySTime m_csLastTime;
        /// <summary>data kind of the results</summary>
        protected HySObjectKind m_csStoreDataType;
        /// <summary>sizes 1, 2, 3 of the results</summary>
        protected HySLong[] m_csStoreDataDimentionList;
        /// <summary>records skipped since the last one kept</summary>
        protected long m_lThinOutDataCount;

        public virtual void SetStoreData(HySTimeSeriesBase csStoreData) { m_csStoreData = csStoreData; }
        public virtual HySTimeSeriesBase GetStoreData() { return m_csStoreData; }
        public virtual void SetCalResultRegistNo(long lNo) { m_lCalResultRegistNo = lNo; }
        public virtual long GetCalResultRegistNo() { return m_lCalResultRegistNo; }
        /// <summary>Keeps a copy of the time.</summary>
        public virtual void SetLastTime(HySTime csTime) { m_csLastTime = (csTime == null) ? null : csTime.Clone(); }
        public virtual HySTime GetLastTime() { return m_csLastTime; }
        public virtual void SetStoreDataType(HySObjectKind csKind) { m_csStoreDataType = csKind; }
        public virtual HySObjectKind GetStoreDataType() { return m_csStoreDataType; }
        public virtual void SetStoreDataDimentionList(HySLong[] csList) { m_csStoreDataDimentionList = csList; }
        public virtual HySLong[] GetStoreDataDimentionList() { return m_csStoreDataDimentionList; }
        public virtual void SetThinOutDataCount(long lCount) { m_lThinOutDataCount = lCount; }
        public virtual long GetThinOutDataCount() { return m_lThinOutDataCount; }
    }
}
