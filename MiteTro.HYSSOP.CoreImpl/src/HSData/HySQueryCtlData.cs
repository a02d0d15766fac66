using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// A data base query: at most one entry per field (all must match), and whether only the
    /// metadata (no data body) is wanted.
    /// </summary>
    [Serializable]
    public class HySQueryCtlData : HySDataRoot, HySRoot
    {
        /// <summary>entries by field name</summary>
        protected Dictionary<string, HySQueryEntryData> m_csEntryTable = new Dictionary<string, HySQueryEntryData>();
        /// <summary>true: metadata only</summary>
        protected bool m_bIsMetaDataOnly;

        public HySQueryCtlData()
        {
        }

        /// <summary>Copy of csQueryCtlData (the entries themselves are shared).</summary>
        public HySQueryCtlData(HySQueryCtlData csQueryCtlData)
        {
            m_csEntryTable = new Dictionary<string, HySQueryEntryData>(csQueryCtlData.m_csEntryTable);
            m_bIsMetaDataOnly = csQueryCtlData.m_bIsMetaDataOnly;
        }

        /// <summary>Sets the entry of its field, replacing an earlier one of the same field.</summary>
        public void SetQueryEntryData(HySQueryEntryData csEntry)
        {
            m_csEntryTable[csEntry.GetFieldName().ToString()] = csEntry;
        }

        /// <summary>The entry of the field, or null.</summary>
        public HySQueryEntryData GetQueryEntryData(HySString csFieldName)
        {
            HySQueryEntryData csEntry;
            m_csEntryTable.TryGetValue(csFieldName.ToString(), out csEntry);
            return csEntry;
        }

        /// <summary>Number of entries.</summary>
        public long GetCount()
        {
            return m_csEntryTable.Count;
        }

        public void SetIsMetaDataOnly(bool bIsMetaDataOnly)
        {
            m_bIsMetaDataOnly = bIsMetaDataOnly;
        }

        public bool GetIsMetaDataOnly()
        {
            return m_bIsMetaDataOnly;
        }
    }
}
