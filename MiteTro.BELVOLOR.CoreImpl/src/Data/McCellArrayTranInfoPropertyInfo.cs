using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of a cell-array transfer data (one connection): the cell counts, the
    /// number of records a time series keeps, the send and receive patterns it joins, the cell data
    /// getter of the receiver, the cell ID management data and the models at both ends.
    /// </summary>
    [Serializable]
    public class McCellArrayTranInfoPropertyInfo : McPropertyInfo
    {
        /// <summary>cells in dimension 1</summary>
        protected long m_lDim1 = 1;
        /// <summary>cells in dimension 2</summary>
        protected long m_lDim2 = 1;
        /// <summary>cells in dimension 3</summary>
        protected long m_lDim3 = 1;
        /// <summary>records a time series keeps</summary>
        protected long m_lMaxRecordDataNum = 1;
        /// <summary>send pattern of the upper model</summary>
        protected McTranInfoPatternPropertyIF m_csSendPattern;
        /// <summary>receive pattern of the lower model</summary>
        protected McTranInfoPatternPropertyIF m_csReceivePattern;
        /// <summary>which received value is the lower model's value n (null: the same index)</summary>
        protected HySCellDataGetter m_csCellDataGetter;
        /// <summary>cell ID management data (null when none)</summary>
        protected HySCellIDManageData m_csCellIDMngData;
        /// <summary>model at the sending end</summary>
        protected McModelInfo m_csUpperModelInfo;
        /// <summary>model at the receiving end</summary>
        protected McModelInfo m_csLowerModelInfo;
        /// <summary>connection name</summary>
        protected HySString m_csConnectionName;

        public McCellArrayTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTranInfoKind)
            : base(csLibraryID, csTranInfoKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McCellArrayTranInfoPropertyInfo csRet = new McCellArrayTranInfoPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>Copies sizes, patterns, getter and ends (the getter and the end models are shared).</summary>
        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McCellArrayTranInfoPropertyInfo csOrg = csOrgObj as McCellArrayTranInfoPropertyInfo;
            if (csOrg == null)
            {
                return;
            }
            m_lDim1 = csOrg.m_lDim1;
            m_lDim2 = csOrg.m_lDim2;
            m_lDim3 = csOrg.m_lDim3;
            m_lMaxRecordDataNum = csOrg.m_lMaxRecordDataNum;
            m_csSendPattern = csOrg.m_csSendPattern;
            m_csReceivePattern = csOrg.m_csReceivePattern;
            m_csCellDataGetter = csOrg.m_csCellDataGetter;
            m_csCellIDMngData = csOrg.m_csCellIDMngData;
            m_csUpperModelInfo = csOrg.m_csUpperModelInfo;
            m_csLowerModelInfo = csOrg.m_csLowerModelInfo;
            m_csConnectionName = csOrg.m_csConnectionName;
            m_csUpperConnectionPatternID = csOrg.m_csUpperConnectionPatternID;
            m_csLowerConnectionPatternID = csOrg.m_csLowerConnectionPatternID;
        }

        /// <summary>One-dimensional: lDim1 cells.</summary>
        public virtual void SetDim(long lDim1)
        {
            m_lDim1 = lDim1;
        }

        /// <summary>Two-dimensional: lDim1 x lDim2 cells.</summary>
        public virtual void SetDim(long lDim1, long lDim2)
        {
            m_lDim1 = lDim1;
            m_lDim2 = lDim2;
        }

        /// <summary>Three-dimensional: lDim1 x lDim2 x lDim3 cells.</summary>
        public virtual void SetDim(long lDim1, long lDim2, long lDim3)
        {
            m_lDim1 = lDim1;
            m_lDim2 = lDim2;
            m_lDim3 = lDim3;
        }

        public virtual long GetDim1()
        {
            return m_lDim1;
        }

        public virtual long GetDim2()
        {
            return m_lDim2;
        }

        public virtual long GetDim3()
        {
            return m_lDim3;
        }

        /// <summary>Values in a cell: those of the send pattern's characteristic (1 without one).</summary>
        public virtual long GetDimInCell()
        {
            McTranInfoPatternPropertyIF csSend = GetSendTranInfoPattern();
            HySDataCharacteristicInCell csChara = (csSend == null) ? null : csSend.GetCellDataCharacteristic();
            return (csChara == null) ? 1 : csChara.GetDataNumber();
        }

        public virtual void SetMaxRecordDataNum(long lNum)
        {
            m_lMaxRecordDataNum = lNum;
        }

        public virtual long GetMaxRecordDataNum()
        {
            return m_lMaxRecordDataNum;
        }

        public virtual void SetSendTranInfoPattern(McTranInfoPatternPropertyIF csPattern)
        {
            m_csSendPattern = csPattern;
        }

        /// <summary>The send pattern set, else the upper model's send pattern of the ID the connection chose (SetUpperConnectionPatternID).</summary>
        public virtual McTranInfoPatternPropertyIF GetSendTranInfoPattern()
        {
            return m_csSendPattern ?? ConnectionPattern(m_csUpperModelInfo, m_csUpperConnectionPatternID, true);
        }

        public virtual void SetReceiveTranInfoPattern(McTranInfoPatternPropertyIF csPattern)
        {
            m_csReceivePattern = csPattern;
        }

        /// <summary>The receive pattern set, else the lower model's receive pattern of the ID the connection chose (SetLowerConnectionPatternID).</summary>
        public virtual McTranInfoPatternPropertyIF GetReceiveTranInfoPattern()
        {
            return m_csReceivePattern ?? ConnectionPattern(m_csLowerModelInfo, m_csLowerConnectionPatternID, false);
        }

        /// <summary>The send (bSend) or receive pattern csPatternID of the cell model csModelInfo, null when there is none.</summary>
        protected static McTranInfoPatternPropertyIF ConnectionPattern(McModelInfo csModelInfo, HySID csPatternID, bool bSend)
        {
            McCellModelPropertyInfo csModel = (csModelInfo == null) ? null : csModelInfo.GetPropertyInfo() as McCellModelPropertyInfo;
            if (csModel == null || csPatternID == null || csPatternID.ToString() == "")
            {
                return null;
            }
            return bSend ? csModel.GetSendPattern(csPatternID) : csModel.GetReceivePattern(csPatternID);
        }

        public virtual void SetCellDataGetter(HySCellDataGetter csGetter)
        {
            m_csCellDataGetter = csGetter;
        }

        public virtual HySCellDataGetter GetCellDataGetter()
        {
            return m_csCellDataGetter;
        }

        public virtual void SetCellIDMngData(HySCellIDManageData csCellIDMngData)
        {
            m_csCellIDMngData = csCellIDMngData;
        }

        public virtual HySCellIDManageData GetCellIDMngData()
        {
            return m_csCellIDMngData;
        }

        public virtual void SetUpperModelInfo(McModelInfo csModelInfo)
        {
            m_csUpperModelInfo = csModelInfo;
        }

        public virtual McModelInfo GetUpperModelInfo()
        {
            return m_csUpperModelInfo;
        }

        public virtual void SetLowerModelInfo(McModelInfo csModelInfo)
        {
            m_csLowerModelInfo = csModelInfo;
        }

        public virtual McModelInfo GetLowerModelInfo()
        {
            return m_csLowerModelInfo;
        }

        public virtual void SetConnectionName(HySString csName)
        {
            m_csConnectionName = csName;
        }

        public virtual HySString GetConnectionName()
        {
            return m_csConnectionName;
        }
    
        /// <summary>ID of the send pattern of the upper model the connection uses (empty: none chosen).</summary>
        protected HySID m_csUpperConnectionPatternID = new HySID("");
        /// <summary>ID of the receive pattern of the lower model the connection uses (empty: none chosen).</summary>
        protected HySID m_csLowerConnectionPatternID = new HySID("");

        /// <summary>Sets the ID of the upper model's send pattern the connection uses (empty: none).</summary>
        public virtual void SetUpperConnectionPatternID(HySID csPatternID)
        {
            m_csUpperConnectionPatternID = (csPatternID == null) ? new HySID("") : csPatternID;
        }

        /// <summary>ID of the upper model's send pattern the connection uses (empty: none).</summary>
        public virtual HySID GetUpperConnectionPatternID()
        {
            return m_csUpperConnectionPatternID;
        }

        /// <summary>Sets the ID of the lower model's receive pattern the connection uses (empty: none).</summary>
        public virtual void SetLowerConnectionPatternID(HySID csPatternID)
        {
            m_csLowerConnectionPatternID = (csPatternID == null) ? new HySID("") : csPatternID;
        }

        /// <summary>ID of the lower model's receive pattern the connection uses (empty: none).</summary>
        public virtual HySID GetLowerConnectionPatternID()
        {
            return m_csLowerConnectionPatternID;
        }

        /// <summary>Property of the upper (sending) model, null when its model information is not set.</summary>
        public virtual McPropertyInfoRoot GetUpperModelProperty()
        {
            return (m_csUpperModelInfo == null) ? null : m_csUpperModelInfo.GetPropertyInfo();
        }

        /// <summary>Property of the lower (receiving) model, null when its model information is not set.</summary>
        public virtual McPropertyInfoRoot GetLowerModelProperty()
        {
            return (m_csLowerModelInfo == null) ? null : m_csLowerModelInfo.GetPropertyInfo();
        }
}
}
