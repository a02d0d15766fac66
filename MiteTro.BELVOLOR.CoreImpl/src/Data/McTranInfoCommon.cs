using System;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// What every transfer data kind holds besides its values: the connection (ID, name), the
    /// sending and receiving elements, and the receive and send sides the models use.
    /// </summary>
    [Serializable]
    public class McTranInfoCommon : McTranCommonCellDataIF, HySDataRoot
    {
        /// <summary>receiving side (null until made)</summary>
        protected McReceiveCellData m_csReceiveCellData;
        /// <summary>sending side (null until made)</summary>
        protected McSendCellData m_csSendCellData;
        /// <summary>sending element (not written to file)</summary>
        [NonSerialized]
        protected McElement m_csUpperElement;
        /// <summary>receiving element (not written to file)</summary>
        [NonSerialized]
        protected McElement m_csLowerElement;
        /// <summary>connection ID</summary>
        protected HySID m_csConnectionID;
        /// <summary>connection name</summary>
        protected HySString m_csConnectionName;
        /// <summary>ID of the sending element</summary>
        protected HySID m_csUpperElementID;
        /// <summary>ID of the receiving element</summary>
        protected HySID m_csLowerElementID;
        /// <summary>ID of the receive pattern the connection ends in (null when none)</summary>
        protected HySID m_csRcvPatternID;
        /// <summary>interpolation in time of the receiving side</summary>
        protected HySDefine.InterpolateType m_eInterpolateType = HySDefine.InterpolateType.LinearInterpolate;
        /// <summary>characteristic of the values in a cell</summary>
        protected HySDataCharacteristicInCell m_csCellDataChara;

        /// <summary>Takes the connection from csInfo and makes the receiving side for its receive pattern.</summary>
        public virtual void CreateMcReceiveCellData(McCellArrayTranInfoPropertyInfo csInfo)
        {
            TakeConnection(csInfo);
            McTranInfoPattern csPattern = csInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
            m_csReceiveCellData = new McReceiveCellData(csPattern, m_csUpperElementID);
            if (csPattern != null)
            {
                m_eInterpolateType = csPattern.GetInterpolateType();
            }
            m_csReceiveCellData.SetInterpolateType(m_eInterpolateType);
            m_csReceiveCellData.SetCellDataGetter(csInfo.GetCellDataGetter());
        }

        /// <summary>Takes the connection from csInfo and makes the sending side for its send pattern.</summary>
        public virtual void CreateSendCellData(McCellArrayTranInfoPropertyInfo csInfo)
        {
            TakeConnection(csInfo);
            McTranInfoPattern csPattern = csInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            m_csSendCellData = new McSendCellData(csPattern, m_csLowerElementID);
        }

        /// <summary>Connection ID, name, element IDs and receive pattern ID from the transfer data property.</summary>
        protected internal virtual void TakeConnection(McCellArrayTranInfoPropertyInfo csInfo)
        {
            if (csInfo.GetReceiveTranInfoPattern() != null)
            {
                m_csRcvPatternID = csInfo.GetReceiveTranInfoPattern().GetPatternID();
            }
            if (csInfo.GetID() is HySID)
            {
                m_csConnectionID = (HySID)csInfo.GetID();
            }
            if (csInfo.GetConnectionName() != null)
            {
                m_csConnectionName = csInfo.GetConnectionName();
            }
            if (csInfo.GetUpperModelInfo() != null)
            {
                m_csUpperElementID = csInfo.GetUpperModelInfo().GetElementID();
            }
            if (csInfo.GetLowerModelInfo() != null)
            {
                m_csLowerElementID = csInfo.GetLowerModelInfo().GetElementID();
            }
        }

        /// <summary>The receiving side (null until made).</summary>
        public virtual McReceiveCellData GetReceiveCellData()
        {
            return m_csReceiveCellData;
        }

        /// <summary>The sending side (null until made).</summary>
        public virtual McSendCellData GetSendCellData()
        {
            return m_csSendCellData;
        }

        McReceiveCellDataIF McTranCommonCellDataIF.GetReceiveCellData()
        {
            return m_csReceiveCellData;
        }

        McSendCellDataIF McTranCommonCellDataIF.GetSendCellData()
        {
            return m_csSendCellData;
        }

        /// <summary>Sets the sending element (and its ID).</summary>
        public virtual void SetUpperElement(McElement csElement)
        {
            m_csUpperElement = csElement;
            if (csElement != null && csElement.GetID() is HySID)
            {
                m_csUpperElementID = (HySID)csElement.GetID();
            }
        }

        /// <summary>Sets the receiving element (and its ID).</summary>
        public virtual void SetLowerElement(McElement csElement)
        {
            m_csLowerElement = csElement;
            if (csElement != null && csElement.GetID() is HySID)
            {
                m_csLowerElementID = (HySID)csElement.GetID();
            }
        }

        public virtual McElement GetUpperElement()
        {
            return m_csUpperElement;
        }

        public virtual McElement GetLowerElement()
        {
            return m_csLowerElement;
        }

        public virtual HySID GetConnectionID()
        {
            return m_csConnectionID;
        }

        public virtual HySString GetConnectionName()
        {
            return m_csConnectionName;
        }

        public virtual HySID GetUpperElementID()
        {
            return m_csUpperElementID;
        }

        public virtual HySID GetLowerElementID()
        {
            return m_csLowerElementID;
        }

        /// <summary>ID of the receive pattern the connection ends in (null when none).</summary>
        public virtual HySID GetRcvPatternID()
        {
            return m_csRcvPatternID;
        }

        public virtual void SetInterpolateType(HySDefine.InterpolateType eInterpolateType)
        {
            m_eInterpolateType = eInterpolateType;
            if (m_csReceiveCellData != null)
            {
                m_csReceiveCellData.SetInterpolateType(eInterpolateType);
            }
        }

        public virtual HySDefine.InterpolateType GetInterpolateType()
        {
            return m_eInterpolateType;
        }

        public virtual void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            m_csCellDataChara = csCellChara;
        }

        public virtual HySDataCharacteristicInCell GetCellDataCharacteristic()
        {
            return m_csCellDataChara;
        }

        /// <summary>Copies connection, elements, interpolation and characteristic of csOrg (null is ignored); the receive and send sides stay.</summary>
        public virtual void CopyInfo(McTranInfoCommon csOrg)
        {
            if (csOrg == null)
            {
                return;
            }
            m_csConnectionID = csOrg.m_csConnectionID;
            m_csConnectionName = csOrg.m_csConnectionName;
            m_csUpperElementID = csOrg.m_csUpperElementID;
            m_csLowerElementID = csOrg.m_csLowerElementID;
            m_csRcvPatternID = csOrg.m_csRcvPatternID;
            m_csUpperElement = csOrg.m_csUpperElement;
            m_csLowerElement = csOrg.m_csLowerElement;
            m_eInterpolateType = csOrg.m_eInterpolateType;
            m_csCellDataChara = csOrg.m_csCellDataChara;
        }

        /// <summary>A copy with its own receive and send sides (they still read and write the same transfer data).</summary>
        public virtual McTranCommonCellDataIF Clone()
        {
            McTranInfoCommon csRet = (McTranInfoCommon)MemberwiseClone();
            if (m_csReceiveCellData != null)
            {
                csRet.m_csReceiveCellData = m_csReceiveCellData.Clone();
            }
            if (m_csSendCellData != null)
            {
                csRet.m_csSendCellData = m_csSendCellData.Clone();
            }
            return csRet;
        }
    }
}
