using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// What an element and its calculation model write to file and read back: the element ID, its
    /// transfer data lists, counters, the calculation state and named times (McDefine.SIMULATION_TIME ...).
    /// </summary>
    [Serializable]
    public class McCmnElementOutData : HySDataRoot
    {
        /// <summary>element ID</summary>
        protected HySID m_csID;
        /// <summary>calculation state of the model</summary>
        protected McCalInfo m_csCalInfo;
        /// <summary>times by key</summary>
        protected HySDataHashTable m_csTimeData = new HySDataHashTable();
        /// <summary>transfer data lists by key</summary>
        protected HySDataHashTable m_csTranInfoData = new HySDataHashTable();
        /// <summary>element number counter</summary>
        protected ulong m_lElmNo;
        /// <summary>calculate calls before data fusion</summary>
        protected long m_lCalculateCallNum;

        public void SetID(HySID csID)
        {
            m_csID = csID;
        }

        public HySID GetID()
        {
            return m_csID;
        }

        /// <summary>Keeps the calculation state (the instance itself).</summary>
        public void SetData(McCalInfo csCalInfo)
        {
            m_csCalInfo = csCalInfo;
        }

        public McCalInfo GetData()
        {
            return m_csCalInfo;
        }

        /// <summary>Keeps csTime (the instance itself) under csKey, replacing an earlier one.</summary>
        public void SetTimeData(HySString csKey, HySTime csTime)
        {
            m_csTimeData.AddObject(csKey, csTime);
        }

        /// <summary>The time kept under csKey, or null.</summary>
        public HySDataRoot GetTimeData(HySString csKey)
        {
            return m_csTimeData.GetObject(csKey);
        }

        /// <summary>Keeps a transfer data list (the instance itself) under csKey.</summary>
        public void SetTranInfoData(HySString csKey, HySDataLinkedList csList)
        {
            m_csTranInfoData.AddObject(csKey, csList);
        }

        /// <summary>The transfer data list kept under csKey, or null.</summary>
        public HySDataLinkedList GetTranInfoData(HySString csKey)
        {
            return m_csTranInfoData.GetObject(csKey) as HySDataLinkedList;
        }

        public void SetElmNo(ulong lElmNo)
        {
            m_lElmNo = lElmNo;
        }

        public ulong GetElmNo()
        {
            return m_lElmNo;
        }

        public void SetCalculateCallNum(long lNum)
        {
            m_lCalculateCallNum = lNum;
        }

        public long GetCalculateCallNum()
        {
            return m_lCalculateCallNum;
        }
    }
}
