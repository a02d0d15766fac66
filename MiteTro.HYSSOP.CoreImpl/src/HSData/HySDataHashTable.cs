using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Data by key (the key's text); keys keep the order in which they were added.</summary>
    [Serializable]
    public class HySDataHashTable : HySDataRoot, HySRoot
    {
        private readonly Dictionary<string, HySDataRoot> m_csTable = new Dictionary<string, HySDataRoot>();
        private readonly List<string> m_csKeys = new List<string>();

        /// <summary>Sets the data of the key, replacing what it had.</summary>
        public void AddObject(HySString csKey, HySDataRoot csData)
        {
            string sKey = csKey.ToString();
            if (!m_csTable.ContainsKey(sKey))
            {
                m_csKeys.Add(sKey);
            }
            m_csTable[sKey] = csData;
        }

        /// <summary>The data kept under csKey (null when none); setting keeps csData under csKey.</summary>
        public HySDataRoot this[HySString csKey]
        {
            get { return GetObject(csKey); }
            set { AddObject(csKey, value); }
        }

        /// <summary>Data of the key, or null.</summary>
        public HySDataRoot GetObject(HySString csKey)
        {
            HySDataRoot csData;
            m_csTable.TryGetValue(csKey.ToString(), out csData);
            return csData;
        }

        public void DeleteData(HySString csKey)
        {
            if (m_csTable.Remove(csKey.ToString()))
            {
                m_csKeys.Remove(csKey.ToString());
            }
        }

        public long GetCount()
        {
            return m_csKeys.Count;
        }

        /// <summary>The keys (HySString), in the order they were added.</summary>
        public HySDataLinkedList GetKeyList()
        {
            HySDataLinkedList csList = new HySDataLinkedList();
            foreach (string sKey in m_csKeys)
            {
                csList.AddLast(new HySString(sKey));
            }
            return csList;
        }

        public void ClearAllObject()
        {
            m_csTable.Clear();
            m_csKeys.Clear();
        }
    }
}
