using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of a cell model: the model property (McModelPropertyInfo) plus its
    /// receive and send patterns (pins) and, once the network is built, the connections into and
    /// out of the element (lists of McModelInfo whose property is a McCellArrayTranInfoPropertyInfo).
    /// </summary>
    [Serializable]
    public class McCellModelPropertyInfo : McModelPropertyInfo, McCellModelPropertyIF
    {
        /// <summary>receive patterns</summary>
        protected List<McTranInfoPatternPropertyIF> m_csReceivePatternList = new List<McTranInfoPatternPropertyIF>();
        /// <summary>send patterns</summary>
        protected List<McTranInfoPatternPropertyIF> m_csSendPatternList = new List<McTranInfoPatternPropertyIF>();
        /// <summary>connections into the element (McModelInfo)</summary>
        protected HySDataLinkedList m_csInputList = new HySDataLinkedList();
        /// <summary>number of connections into the element</summary>
        protected long m_lInputNum = 0;
        /// <summary>connections out of the element (McModelInfo)</summary>
        protected HySDataLinkedList m_csOutputList = new HySDataLinkedList();
        /// <summary>number of connections out of the element</summary>
        protected long m_lOutputNum = 0;

        public McCellModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        /// <summary>Puts the property back to a new one's contents: the default step, no patterns, no connections.</summary>
        protected virtual void Init()
        {
            SetStepTime(DEFAULT_STEP_TIME);
            m_csReceivePatternList.Clear();
            m_csSendPatternList.Clear();
            SetInputConnectionInfoList(null);
            SetOutputConnectionInfoList(null);
        }

        public override McPropertyInfoRoot Clone()
        {
            McCellModelPropertyInfo csRet = new McCellModelPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>Copies values and patterns (patterns are copied); the connection lists are shared.</summary>
        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McCellModelPropertyInfo csOrg = csOrgObj as McCellModelPropertyInfo;
            if (csOrg == null)
            {
                return;
            }
            m_csReceivePatternList = csOrg.m_csReceivePatternList.ConvertAll(ClonePattern);
            m_csSendPatternList = csOrg.m_csSendPatternList.ConvertAll(ClonePattern);
            m_csInputList = csOrg.m_csInputList;
            m_lInputNum = csOrg.m_lInputNum;
            m_csOutputList = csOrg.m_csOutputList;
            m_lOutputNum = csOrg.m_lOutputNum;
        }

        private static McTranInfoPatternPropertyIF ClonePattern(McTranInfoPatternPropertyIF csPattern)
        {
            McTranInfoPattern csPtn = csPattern as McTranInfoPattern;
            return (csPtn == null) ? csPattern : csPtn.Clone();
        }

        /// <summary>A new pattern of ID csPatternID for transfer data of kind csTranInfoKind (not yet added).</summary>
        public virtual McTranInfoPatternPropertyIF CreateTranInforPattern(HySID csPatternID, HySObjectKind csTranInfoKind, string sPatternName)
        {
            return new McTranInfoPattern(csPatternID, csTranInfoKind, sPatternName);
        }

        /// <summary>Adds a receive pattern (one of the same ID is replaced).</summary>
        public virtual void AddReceivePattern(McTranInfoPatternPropertyIF csPattern)
        {
            m_csReceivePatternList.RemoveAll(csP => csP.GetPatternID().Equals(csPattern.GetPatternID()));
            m_csReceivePatternList.Add(csPattern);
        }

        /// <summary>Adds a send pattern (one of the same ID is replaced).</summary>
        public virtual void AddSendPattern(McTranInfoPatternPropertyIF csPattern)
        {
            m_csSendPatternList.RemoveAll(csP => csP.GetPatternID().Equals(csPattern.GetPatternID()));
            m_csSendPatternList.Add(csPattern);
        }

        /// <summary>The receive pattern of ID csPatternID, or null.</summary>
        public virtual McTranInfoPatternPropertyIF GetReceivePattern(HySID csPatternID)
        {
            return m_csReceivePatternList.Find(csP => csP.GetPatternID().Equals(csPatternID));
        }

        /// <summary>The send pattern of ID csPatternID, or null.</summary>
        public virtual McTranInfoPatternPropertyIF GetSendPattern(HySID csPatternID)
        {
            return m_csSendPatternList.Find(csP => csP.GetPatternID().Equals(csPatternID));
        }

        /// <summary>Number of receive patterns.</summary>
        public virtual long GetReceivePatternCount()
        {
            return m_csReceivePatternList.Count;
        }

        /// <summary>Receive pattern number lIdx (0 first), or null.</summary>
        public virtual McTranInfoPatternPropertyIF GetReceivePattern(long lIdx)
        {
            return (lIdx < 0 || lIdx >= m_csReceivePatternList.Count) ? null : m_csReceivePatternList[(int)lIdx];
        }

        /// <summary>Number of send patterns.</summary>
        public virtual long GetSendPatternCount()
        {
            return m_csSendPatternList.Count;
        }

        /// <summary>Send pattern number lIdx (0 first), or null.</summary>
        public virtual McTranInfoPatternPropertyIF GetSendPattern(long lIdx)
        {
            return (lIdx < 0 || lIdx >= m_csSendPatternList.Count) ? null : m_csSendPatternList[(int)lIdx];
        }

        /// <summary>Sets the connections into the element (McModelInfo of each connection).</summary>
        public virtual void SetInputConnectionInfoList(HySDataLinkedList csList)
        {
            m_csInputList = (csList == null) ? new HySDataLinkedList() : csList;
            m_lInputNum = m_csInputList.GetCount();
        }

        /// <summary>Sets the connections out of the element (McModelInfo of each connection).</summary>
        public virtual void SetOutputConnectionInfoList(HySDataLinkedList csList)
        {
            m_csOutputList = (csList == null) ? new HySDataLinkedList() : csList;
            m_lOutputNum = m_csOutputList.GetCount();
        }

        public virtual HySDataLinkedList GetInputConnectionInfoList()
        {
            return m_csInputList;
        }

        public virtual HySDataLinkedList GetOutputConnectionInfoList()
        {
            return m_csOutputList;
        }
    
        /// <summary>Number of connections into the element.</summary>
        public virtual long GetInputConnectionNumber()
        {
            return m_lInputNum;
        }

        /// <summary>Number of connections out of the element.</summary>
        public virtual long GetOutputConnectionNumber()
        {
            return m_lOutputNum;
        }

        /// <summary>The receive patterns in the order they were added.</summary>
        public virtual HySDataLinkedList GetReceivePatternList()
        {
            return ToLinkedList(m_csReceivePatternList);
        }

        /// <summary>The send patterns in the order they were added.</summary>
        public virtual HySDataLinkedList GetSendPatternList()
        {
            return ToLinkedList(m_csSendPatternList);
        }

        /// <summary>A linked list of the patterns (the patterns themselves, not copies).</summary>
        protected static HySDataLinkedList ToLinkedList(List<McTranInfoPatternPropertyIF> csPatternList)
        {
            HySDataLinkedList csRet = new HySDataLinkedList();
            foreach (McTranInfoPatternPropertyIF csPattern in csPatternList)
            {
                csRet.AddLast((HySDataRoot)csPattern);
            }
            return csRet;
        }
}
}
