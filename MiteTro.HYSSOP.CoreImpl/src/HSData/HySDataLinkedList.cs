using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Ordered list of data, read by index or through a cursor:
    /// SetCursorFirst, then GetCursorData / MoveCursorNext (null past the end).
    /// </summary>
    [Serializable]
    public class HySDataLinkedList : HySDataRoot, HySRoot
    {
        private readonly List<HySDataRoot> m_csList = new List<HySDataRoot>();
        private int m_iCursor = 0;

        public long GetCount()
        {
            return m_csList.Count;
        }

        public void AddLast(HySDataRoot csData)
        {
            m_csList.Add(csData);
        }

        public void AddFirst(HySDataRoot csData)
        {
            m_csList.Insert(0, csData);
        }

        /// <summary>Data at the index, or null outside the list.</summary>
        public HySDataRoot GetData(long lIndex)
        {
            if (lIndex < 0 || lIndex >= m_csList.Count)
            {
                return null;
            }
            return m_csList[(int)lIndex];
        }

        public HySDataRoot GetFirstData()
        {
            return GetData(0);
        }

        public void RemoveFirst()
        {
            if (m_csList.Count > 0)
            {
                m_csList.RemoveAt(0);
            }
        }

        /// <summary>Removes the first entry that is this very instance.</summary>
        public void RemoveData(HySDataRoot csData)
        {
            int iIndex = m_csList.FindIndex(csItem => ReferenceEquals(csItem, csData));
            if (iIndex >= 0)
            {
                m_csList.RemoveAt(iIndex);
            }
        }

        /// <summary>Removes the entry at the index and returns it (null outside the list).</summary>
        public HySDataRoot RemoveData(long lIndex)
        {
            HySDataRoot csRet = GetData(lIndex);
            if (csRet != null)
            {
                m_csList.RemoveAt((int)lIndex);
            }
            return csRet;
        }

        /// <summary>Removes the last entry and returns it (null when empty).</summary>
        public HySDataRoot RemoveLastData()
        {
            return RemoveData(m_csList.Count - 1);
        }

        public void Clear()
        {
            m_csList.Clear();
            m_iCursor = 0;
        }

        public void SetCursorFirst()
        {
            m_iCursor = 0;
        }

        public HySDataRoot GetCursorData()
        {
            return GetData(m_iCursor);
        }

        public void MoveCursorNext()
        {
            m_iCursor++;
        }
    }
}
