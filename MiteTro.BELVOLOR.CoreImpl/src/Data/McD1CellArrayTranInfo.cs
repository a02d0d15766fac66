/*
 * A one-dimensional cell array used as transfer data, keeping its cell values in the
 * HySD1CellArrayData base and its connection with receive and send sides in m_csCommonInfo. The
 * public constructor and SetProperty size and wire it from a McCellArrayTranInfoPropertyInfo,
 * giving the receive and send sides this object as their transfer data. Clone and CopyInfo copy
 * cells, time and connection information, and LatestDataCopy copies only from newer data. The
 * internal constructor makes a bare record with no common information, and each constructor, as
 * well as PostDeserialize, stamps the version string.
 */
using System;
using System.Runtime.Serialization;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// One-dimensional cell array as transfer data (also the record of the 1-D time series
    /// McTimeSeriesD1CellArrayTranInfo); built like McD2CellArrayTranInfo.
    /// </summary>
    [Serializable]
    public class McD1CellArrayTranInfo : HySD1CellArrayData, McTimeRecordIF, McTranInfo, McTranInfoIFCellType, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>connection and receive/send sides (null for a bare record)</summary>
        protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();

        /// <summary>
        /// Version read back after deserialization; each constructor sets it to GetNowVersion, so a
        /// new object reports "1.00".
        /// </summary>
        private String m_sDecodedVersion = null;

        /// <summary>
        /// Private: builds a single cell with one value, reachable only from inside this class.
        /// </summary>
        private McD1CellArrayTranInfo() : base(1, 1)
        {
            SetNowVersion();
        }

        /// <summary>Transfer data of the size and patterns given by a McCellArrayTranInfoPropertyInfo.</summary>
        public McD1CellArrayTranInfo(McPropertyInfoRoot csPropertyInfo) :
            base(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1(),
                ((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell())
        {
            // The order matters here: the cell ID data goes to the base first, then the receive
            // side is built from the same property and given this object as its transfer data.
            base.SetCellIDMngData(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetCellIDMngData());
            m_csCommonInfo.CreateMcReceiveCellData((McCellArrayTranInfoPropertyInfo)csPropertyInfo);
            m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);
            SetNowVersion();
        }

        /// <summary>
        /// Keeps the m_csCommonInfo made by the field initializer, so a clone built this way has
        /// connection information for CopyInfo to fill.
        /// </summary>
        protected McD1CellArrayTranInfo(long lCellDim, long lDataDimInCell) :
            base(lCellDim, lDataDimInCell)
        {
            SetNowVersion();
        }

        /// <summary>A bare record (no connection information): only cell values are copied into it.</summary>
        internal McD1CellArrayTranInfo(long lCellDim, long lDataDimInCell, bool bSW) :
            base(lCellDim, lDataDimInCell)
        {
            // Leaves the cell data kind null, which Clone checks to rebuild a copy in this same
            // bare form.
            NullClearCellDataKind();
            // With no common information, CopyInfo copies only cells and time, and
            // SetCellDataCharacteristic skips the common step.
            m_csCommonInfo = null;
            SetNowVersion();
        }

        public override void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            base.SetCellDataCharacteristic(csCellChara);
            // Skipped for a bare record, whose m_csCommonInfo is null.
            if (m_csCommonInfo != null)
            {
                m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
            }
        }

        public virtual bool SameKind(McTranInfo csTranInfo)
        {
            // Any 1-D cell array transfer data counts as the same kind, whatever its cell count or
            // values per cell.
            return csTranInfo is McD1CellArrayTranInfo;
        }

        /// <summary>New cells (the old cell objects are dropped).</summary>
        public virtual void ResetData()
        {
            // For example, m_lDim1 = 3 and m_lDataDimInCell = 2 give three new cells of two values
            // each.
            m_csCellArray = new HySCellData[m_lDim1];
            for (long i = 0; i < m_lDim1; i++)
            {
                m_csCellArray[i] = new HySCellData(m_lDataDimInCell);
            }
        }

        public virtual McTranInfo Clone()
        {
            McD1CellArrayTranInfo csRet;
            // A set cell data kind means connected data: its m_lDim becomes the values per cell
            // and the common information is kept; otherwise the copy is a bare record.
            if (m_csCellDataKind != null)
            {
                csRet = new McD1CellArrayTranInfo(m_lDim1, m_csCellDataKind.m_lDim);
            }
            else
            {
                csRet = new McD1CellArrayTranInfo(m_lDim1, m_lDataDimInCell, false);
            }
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies cells and time, then the connection information when this one has its own.</summary>
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            McD1CellArrayTranInfo csInfo = csOrgInfo as McD1CellArrayTranInfo;
            if (csInfo == null)
            {
                return false;
            }
            CopyData(csInfo);
            // A bare target keeps no connection information, so only the cell copy above applies
            // to it.
            if (m_csCommonInfo != null)
            {
                m_csCommonInfo.CopyInfo(csInfo.m_csCommonInfo);
            }
            return true;
        }

        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            // A source that is not a McTimeRecordIF becomes null here, so nothing is copied and
            // false is returned.
            return LatestDataCopy(csOrgInfo as McTimeRecordIF);
        }

        /// <summary>Copies csOrgInfo only when it is newer than this data; true when copied.</summary>
        public virtual bool LatestDataCopy(McTimeRecordIF csOrgInfo)
        {
            McD1CellArrayTranInfo csInfo = csOrgInfo as McD1CellArrayTranInfo;
            // Copies only when this data's time is before the source's last time; otherwise both
            // are left as they are.
            if (csInfo != null && Before(csInfo.GetLastTime()))
            {
                CopyInfo(csInfo);
                return true;
            }
            return false;
        }

        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
        {
        }

        /// <summary>Rebuilds the receive side for a receive pattern and the send side (and cells) for a send pattern.</summary>
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McCellArrayTranInfoPropertyInfo csCATPInfo = csPropertyInfo as McCellArrayTranInfoPropertyInfo;
            if (csCATPInfo == null)
            {
                return;
            }
            // The receive side is rebuilt only for a McTranInfoPattern receive pattern, whose
            // interpolation type is passed on.
            McTranInfoPattern csRPat = csCATPInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
            if (csRPat != null)
            {
                m_csCommonInfo.CreateMcReceiveCellData(csCATPInfo);
                m_csCommonInfo.SetInterpolateType(csRPat.GetInterpolateType());
            }
            // Whether or not it was rebuilt, the receive side gets the property's cell data getter
            // and this object.
            McReceiveCellData csRecvData = m_csCommonInfo.GetReceiveCellData();
            csRecvData.SetCellDataGetter(csCATPInfo.GetCellDataGetter());
            csRecvData.SetTranInfo(this);

            McTranInfoPattern csSPat = csCATPInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            if (csSPat != null)
            {
                // The send pattern's characteristic becomes the cell data kind, so a later Clone
                // builds connected data with its values per cell.
                m_csCellDataKind = csSPat.GetCellDataCharacteristic();
                m_csCommonInfo.CreateSendCellData(csCATPInfo);
                McSendCellData csSendData = m_csCommonInfo.GetSendCellData();
                csSendData.SetTranInfoPattern(csSPat);
                csSendData.SetID(csSPat.GetPatternID());
                csSendData.SetTranInfo(this);
                long lDim1 = 0, lDim2 = 0, lDim3 = 0, lDimInCell = 0;
                // Only lDimInCell is used from the pattern; the cell count comes from the
                // property's GetDim1.
                csSPat.GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lDimInCell);
                Init(csCATPInfo.GetDim1(), lDimInCell, true);
            }
            // Set from the property whether or not either pattern was present.
            m_csCellIDMngData = csCATPInfo.GetCellIDMngData();
        }

        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {
        }

        public virtual McTranCommonCellDataIF GetCommonInf()
        {
            return m_csCommonInfo;
        }

        /// <summary>
        /// This getter and those below it pass straight through to m_csCommonInfo.
        /// </summary>
        public virtual HySID GetConnectionID()
        {
            return m_csCommonInfo.GetConnectionID();
        }

        public virtual HySString GetConnectionName()
        {
            return m_csCommonInfo.GetConnectionName();
        }

        public virtual HySID GetUpperElementID()
        {
            return m_csCommonInfo.GetUpperElementID();
        }

        public virtual HySID GetLowerElementID()
        {
            return m_csCommonInfo.GetLowerElementID();
        }

        public virtual McElement GetUpperElement()
        {
            return m_csCommonInfo.GetUpperElement();
        }

        public virtual McElement GetLowerElement()
        {
            return m_csCommonInfo.GetLowerElement();
        }

        public virtual McReceiveCellDataIF GetReceiveCellData()
        {
            return m_csCommonInfo.GetReceiveCellData();
        }

        public virtual McSendCellDataIF GetSendCellData()
        {
            return m_csCommonInfo.GetSendCellData();
        }

        /// <summary>One dimension: lDim1 cells, the others 0; returns 1.</summary>
        public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3)
        {
            // For example, a 10-cell array gives lDim1 = 10 and lDim2 = lDim3 = 0, and the return
            // value 1 is the number of dimensions.
            lDim1 = GetDimension1();
            lDim2 = 0;
            lDim3 = 0;
            return 1;
        }

        /// <summary>This data itself (not a copy).</summary>
        public virtual HySCellArray GetLastCellArrayData()
        {
            // Callers get the live cells, so any change they make shows in this object.
            return this;
        }

        public virtual HySObjectKind GetTranInfoKind()
        {
            return McTranInfoDefine.D1_CELL;
        }

        public String GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        public String GetNowVersion()
        {
            return "1.00";
        }

        public void SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        public override void PostDeserialize()
        {
            base.PostDeserialize();
            // The base runs first; a stored version string that differs by value is then replaced
            // with "1.00".
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }

        /// <summary>
        /// Explicit implementation, so the serialization runtime's callback after the object graph
        /// is deserialized runs PostDeserialize.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object csObj)
        {
            PostDeserialize();
        }
    }
}
