using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.FileIO
{
    /// <summary>What a calculation element writes to file (McCmnElementOutData as it is).</summary>
    [Serializable]
    public class McCalElementOutData : McCmnElementOutData
    {
    }

    /// <summary>
    /// What a group element writes to file: the blocks of its members in member order, the
    /// group's run state (status, member index, own-step flag) and its times.
    /// </summary>
    [Serializable]
    public class McGrElementOutData : McCmnElementOutData
    {
        /// <summary>member blocks in member order</summary>
        protected HySDataLinkedList m_csElementOutDataList = new HySDataLinkedList();
        protected long m_lStatus;
        protected int m_iNodeItemNo;
        protected bool m_bDltTSetFlg;

        /// <summary>Adds the block of the next member.</summary>
        public virtual void AddCalElementOutData(McCmnElementOutData csData)
        {
            m_csElementOutDataList.AddLast(csData);
        }

        /// <summary>Number of member blocks.</summary>
        public virtual long GetDataCount()
        {
            return m_csElementOutDataList.GetCount();
        }

        public virtual void SetCursorFirst()
        {
            m_csElementOutDataList.SetCursorFirst();
        }

        /// <summary>The member block at the cursor (null past the end).</summary>
        public virtual McCmnElementOutData GetCalElementOutData()
        {
            return m_csElementOutDataList.GetCursorData() as McCmnElementOutData;
        }

        public virtual void MoveCursorNext()
        {
            m_csElementOutDataList.MoveCursorNext();
        }

        public virtual void SetStatus(long lStatus) { m_lStatus = lStatus; }
        public virtual long GetStatus() { return m_lStatus; }
        public virtual void SetNodeItemNo(int iNo) { m_iNodeItemNo = iNo; }
        public virtual int GetNodeItemNo() { return m_iNodeItemNo; }
        public virtual void SetDltTSetFlg(bool bFlg) { m_bDltTSetFlg = bFlg; }
        public virtual bool GetDltTSetFlg() { return m_bDltTSetFlg; }
    }
}
