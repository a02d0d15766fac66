using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// One record of the data base: a unique ID, who made it (simulator kind and ID), the kind of
    /// its data, the data body, key info (name to value, used by queries) and its preserved period.
    /// </summary>
    [Serializable]
    public class HySStockData : HySDataRoot, HySRoot, HySVersionManagement
    {
        /// <summary>How long a record is kept.</summary>
        public enum PeservedPeriod
        {
            /// <summary>kept permanently</summary>
            PERMANENT,
            /// <summary>kept for a long term (not permanently)</summary>
            LONG_TERM,
            /// <summary>a calculation result of a run</summary>
            CALCULATION_RESULT,
        }

        /// <summary>unique ID</summary>
        protected HySID m_csID;
        /// <summary>simulator kind</summary>
        protected HySObjectKind m_csSimKind;
        /// <summary>simulator (project) ID</summary>
        protected HySID m_csSimID;
        /// <summary>kind of the data body</summary>
        protected HySObjectKind m_csDataKind;
        /// <summary>point ID</summary>
        protected HySID m_csPointID;
        /// <summary>save name</summary>
        protected HySString m_csSaveName;
        /// <summary>remark</summary>
        protected HySString m_csRemark;
        /// <summary>register time (set by the data base)</summary>
        protected HySTime m_csRegisterTime;
        /// <summary>time the preserved period was set (set by the data base)</summary>
        protected HySTime m_csPreservedPeriodModifyTime;
        /// <summary>preserved period</summary>
        protected PeservedPeriod m_ePeservedPeriod = PeservedPeriod.PERMANENT;
        /// <summary>key info</summary>
        protected HySDataHashTable m_csKeyInfo = new HySDataHashTable();
        /// <summary>data body</summary>
        protected HySDataRoot m_csData;

        private string m_sDecodedVersion;

        /// <summary>New record with a new unique ID, made by the simulator csSimKind / csSimID.</summary>
        public HySStockData(HySObjectKind csSimKind, HySID csSimID)
        {
            m_csID = new HySID(Guid.NewGuid().ToString("N"));
            m_csSimKind = csSimKind;
            m_csSimID = csSimID;
            SetNowVersion();
        }

        /// <summary>Copy with a new unique ID (key info table copied, values and data body shared).</summary>
        public HySStockData Clone()
        {
            HySStockData csCopy = (HySStockData)MemberwiseClone();
            csCopy.m_csID = new HySID(Guid.NewGuid().ToString("N"));
            csCopy.m_csKeyInfo = new HySDataHashTable();
            HySDataLinkedList csKeys = m_csKeyInfo.GetKeyList();
            csKeys.SetCursorFirst();
            for (long lCnt = 0; lCnt < csKeys.GetCount(); lCnt++)
            {
                HySString csKey = (HySString)csKeys.GetCursorData();
                csCopy.m_csKeyInfo.AddObject(csKey, m_csKeyInfo.GetObject(csKey));
                csKeys.MoveCursorNext();
            }
            return csCopy;
        }

        public HySID GetID()
        {
            return m_csID;
        }

        public void SetID(HySID csID)
        {
            m_csID = csID;
        }

        public HySObjectKind GetSimKind()
        {
            return m_csSimKind;
        }

        public HySID GetSimID()
        {
            return m_csSimID;
        }

        public HySObjectKind GetDataKind()
        {
            return m_csDataKind;
        }

        public void SetDataKind(HySObjectKind csDataKind)
        {
            m_csDataKind = csDataKind;
        }

        public HySID GetPointID()
        {
            return m_csPointID;
        }

        public HySString GetSaveName()
        {
            return m_csSaveName;
        }

        /// <summary>Sets the save name (for external data: the file it reads).</summary>
        public void SetSaveName(HySString csSaveName)
        {
            m_csSaveName = csSaveName;
        }

        public HySString GetRemark()
        {
            return m_csRemark;
        }

        public HySTime GetRegisertTime()
        {
            return m_csRegisterTime;
        }

        public void SetRegisertTime(HySTime csTime)
        {
            m_csRegisterTime = csTime;
        }

        public HySTime GetPreservedPeriodModifyTime()
        {
            return m_csPreservedPeriodModifyTime;
        }

        public void SetPreservedPeriodModifyTime(HySTime csTime)
        {
            m_csPreservedPeriodModifyTime = csTime;
        }

        public PeservedPeriod GetPeservedPeriod()
        {
            return m_ePeservedPeriod;
        }

        public void SetPeservedPeriod(PeservedPeriod ePeriod)
        {
            m_ePeservedPeriod = ePeriod;
        }

        /// <summary>The key info table; lCount gets its number of entries.</summary>
        public HySDataHashTable GetKeyInfo(ref long lCount)
        {
            lCount = m_csKeyInfo.GetCount();
            return m_csKeyInfo;
        }

        /// <summary>Sets the key info table (null makes it empty).</summary>
        public void SetKeyInfo(HySDataHashTable csKeyInfo)
        {
            m_csKeyInfo = csKeyInfo ?? new HySDataHashTable();
        }

        public HySDataRoot GetData()
        {
            return m_csData;
        }

        public void SetData(HySDataRoot csData)
        {
            m_csData = csData;
        }

        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        public string GetNowVersion()
        {
            return "1.00";
        }

        public void SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        /// <summary>Brings the record (and a versioned data body) up to date after reading.</summary>
        public virtual void PostDeserialize()
        {
            HySVersionManagement csData = m_csData as HySVersionManagement;
            if (csData != null)
            {
                csData.PostDeserialize();
            }
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }
    }
}
