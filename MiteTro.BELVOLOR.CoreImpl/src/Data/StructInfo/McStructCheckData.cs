using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// Results of checking (and running) a model network: one entry per problem with the element
    /// ID, the reporter's kind, a level (error or warning) and a message, in the order found.
    /// </summary>
    [Serializable]
    public class McStructCheckData : McStructErrorInfo, HySRoot
    {
        /// <summary>One problem.</summary>
        [Serializable]
        public class McCheckItem
        {
            public HySIdentifier m_csID;
            public HySKind m_csKind;
            public McDefine.MessageLevel m_eLevel;
            public string m_sMessage;
            /// <summary>true when raised while the simulation ran (not by a check)</summary>
            public bool m_bSimulation;
        }

        /// <summary>entries in the order found</summary>
        protected List<McCheckItem> m_csItemList = new List<McCheckItem>();

        /// <summary>Records a problem of level eLevel.</summary>
        public virtual void AddCheckData(HySIdentifier csID, HySKind csKind, McDefine.MessageLevel eLevel, HySString csMessage)
        {
            m_csItemList.Add(new McCheckItem { m_csID = csID, m_csKind = csKind, m_eLevel = eLevel, m_sMessage = (csMessage == null) ? "" : csMessage.ToString() });
        }

        public virtual void AddCheckErrorData(HySIdentifier csID, HySKind csKind, string sMessage)
        {
            m_csItemList.Add(new McCheckItem { m_csID = csID, m_csKind = csKind, m_eLevel = McDefine.MessageLevel.Error, m_sMessage = sMessage });
        }

        public virtual void AddCheckWarningData(HySIdentifier csID, HySKind csKind, string sMessage)
        {
            m_csItemList.Add(new McCheckItem { m_csID = csID, m_csKind = csKind, m_eLevel = McDefine.MessageLevel.Warning, m_sMessage = sMessage });
        }

        public virtual void AddSimuErrorData(HySIdentifier csID, HySKind csKind, string sMessage)
        {
            m_csItemList.Add(new McCheckItem { m_csID = csID, m_csKind = csKind, m_eLevel = McDefine.MessageLevel.Error, m_sMessage = sMessage, m_bSimulation = true });
        }

        /// <summary>Number of entries.</summary>
        public virtual long GetCheckDataCount()
        {
            return m_csItemList.Count;
        }

        /// <summary>Number of entries of level eLevel.</summary>
        public virtual long GetCheckDataCount(McDefine.MessageLevel eLevel)
        {
            return m_csItemList.FindAll(csI => csI.m_eLevel == eLevel).Count;
        }

        /// <summary>Entry lIdx (0 first), or null.</summary>
        public virtual McCheckItem GetCheckData(long lIdx)
        {
            return (lIdx < 0 || lIdx >= m_csItemList.Count) ? null : m_csItemList[(int)lIdx];
        }

        /// <summary>Removes entry lIdx (nothing outside the list).</summary>
        public virtual void RemoveCheckData(long lIdx)
        {
            if (lIdx >= 0 && lIdx < m_csItemList.Count)
            {
                m_csItemList.RemoveAt((int)lIdx);
            }
        }
    }
}
