using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Transfer data of a time series of 2-D geographic meshes (longitude x latitude): the sending
    /// model adds mesh records (HySGeoDim2MeshData) in time order, the receiving model reads them
    /// from the series. Sizes, mesh kind and the number of records held come from its
    /// McGeoMeshTranInfoPropertyInfo.
    /// </summary>
    [Serializable]
    public class McTimeSeriesGeoD2MeshTranInfo : HySGeoDim2MeshSerialData, McTranInfo, McTranInfoIFCellType, McTranInfoIFTimeSeriesType
    {
        /// <summary>connection, send and receive information</summary>
        protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();
        /// <summary>cell ID information</summary>
        protected HySCellIDManageData m_csCellIDMngData;
        /// <summary>project ID</summary>
        protected string m_sPrjID = "";

        /// <summary>Made from the settings of the connection (McGeoMeshTranInfoPropertyInfo).</summary>
        public McTimeSeriesGeoD2MeshTranInfo(McPropertyInfoRoot csPropertyInfo)
            : base(((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetKind(),
                   ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLonDim(),
                   ((McGeoMeshTranInfoPropertyInfo)csPropertyInfo).GetLatDim(),
                   McGeoMeshTranInfoSupport.DimInMesh((McGeoMeshTranInfoPropertyInfo)csPropertyInfo))
        {
            McGeoMeshTranInfoPropertyInfo csInfo = (McGeoMeshTranInfoPropertyInfo)csPropertyInfo;
            m_lMaxDataNum = csInfo.GetMaxRecordDataNum();
            m_csCellIDMngData = csInfo.GetCellIDMngData();
            m_csCommonInfo.CreateMcReceiveCellData(csInfo);
            m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);
        }

        /// <summary>An empty series of the given kind and sizes holding up to lMaxDataNum records.</summary>
        public McTimeSeriesGeoD2MeshTranInfo(HySGeoMesh.MESH_DATA_KIND lKind, long lLonDim, long lLatDim, long lCellDataDim, long lMaxDataNum)
            : base(lKind, lLonDim, lLatDim, lCellDataDim)
        {
            m_lMaxDataNum = lMaxDataNum;
        }

        /// <summary>Adds a record; records at or after its time are dropped first, so the series stays in time order.</summary>
        public override void AddData(HySTimeRecordIF csAddRecord)
        {
            if (csAddRecord == null)
            {
                return;
            }
            if (!Before(csAddRecord.GetLastTime()))
            {
                RemoveAfterData(csAddRecord.GetLastTime());
                if (EqualTime(csAddRecord.GetLastTime()))
                {
                    RemoveLastData();
                }
            }
            base.AddData(csAddRecord);
        }

        public override void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara)
        {
            base.SetCellDataCharacteristic(csCellChara);
            m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
        }

        public virtual bool SameKind(McTranInfo csTranInfo)
        {
            return csTranInfo is McTimeSeriesGeoD2MeshTranInfo;
        }

        /// <summary>Drops every record.</summary>
        public virtual void ResetData()
        {
            Clear();
        }

        public virtual McTranInfo Clone()
        {
            McTimeSeriesGeoD2MeshTranInfo csInfo = new McTimeSeriesGeoD2MeshTranInfo(m_lMeshKind, m_lLonDim, m_lLatDim, GetDataDimInCell(), m_lMaxDataNum);
            csInfo.CopyInfo(this);
            return csInfo;
        }

        /// <summary>Copies the records (each one copied), the settings and the connection information of csOrgInfo.</summary>
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            McTimeSeriesGeoD2MeshTranInfo csOrg = csOrgInfo as McTimeSeriesGeoD2MeshTranInfo;
            if (csOrg == null)
            {
                return false;
            }
            CopyCommonInfo(csOrg);
            m_lMaxDataNum = csOrg.m_lMaxDataNum;
            m_sPrjID = csOrg.m_sPrjID;
            m_csCellIDMngData = csOrg.m_csCellIDMngData;
            Clear();
            for (long i = 0; i < csOrg.GetCount(); i++)
            {
                AddData(McGeoMeshTranInfoSupport.CopyRecord(this, (HySGeoMesh)csOrg.GetData(i)));
            }
            m_csCommonInfo.CopyInfo(csOrg.m_csCommonInfo);
            return true;
        }

        /// <summary>Copies the records of csOrgInfo later than the last one held.</summary>
        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            McTimeSeriesGeoD2MeshTranInfo csOrg = csOrgInfo as McTimeSeriesGeoD2MeshTranInfo;
            if (csOrg == null)
            {
                return false;
            }
            if (csOrg.m_lLonDim != m_lLonDim || csOrg.m_lLatDim != m_lLatDim)
            {
                return CopyInfo(csOrg);
            }
            long lNum = csOrg.SetCursorPlus(GetLastTime());
            for (long i = 0; i < lNum; i++)
            {
                AddData(McGeoMeshTranInfoSupport.CopyRecord(this, (HySGeoMesh)csOrg.GetCursorData()));
                csOrg.MoveCursorNext();
            }
            return true;
        }

        /// <summary>A relay port's transfer data takes the connection information of the one it continues.</summary>
        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
        {
            McTimeSeriesGeoD2MeshTranInfo csOrg = csOrgTran as McTimeSeriesGeoD2MeshTranInfo;
            if (csOrg != null)
            {
                m_csCommonInfo = csOrg.GetCommonInf().Clone() as McTranInfoCommon;
            }
        }

        /// <summary>Takes the send and receive patterns, cell ID information and record limit of the settings.</summary>
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            McGeoMeshTranInfoPropertyInfo csInfo = csPropertyInfo as McGeoMeshTranInfoPropertyInfo;
            if (csInfo == null)
            {
                return;
            }
            McGeoMeshTranInfoSupport.SetPatterns(m_csCommonInfo, csInfo, this);
            McTranInfoPattern csSend = csInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            if (csSend != null)
            {
                m_csCellDataKind = csSend.GetCellDataCharacteristic();
            }
            m_csCellIDMngData = csInfo.GetCellIDMngData();
            SetMaxHoldDataNum(csInfo.GetMaxRecordDataNum());
        }

        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        {
        }

        public virtual McTranCommonCellDataIF GetCommonInf() { return m_csCommonInfo; }
        public virtual HySID GetConnectionID() { return m_csCommonInfo.GetConnectionID(); }
        public virtual HySString GetConnectionName() { return m_csCommonInfo.GetConnectionName(); }
        public virtual HySID GetUpperElementID() { return m_csCommonInfo.GetUpperElementID(); }
        public virtual HySID GetLowerElementID() { return m_csCommonInfo.GetLowerElementID(); }
        public virtual McElement GetUpperElement() { return m_csCommonInfo.GetUpperElement(); }
        public virtual McElement GetLowerElement() { return m_csCommonInfo.GetLowerElement(); }
        public virtual McReceiveCellDataIF GetReceiveCellData() { return m_csCommonInfo.GetReceiveCellData(); }
        public virtual McSendCellDataIF GetSendCellData() { return m_csCommonInfo.GetSendCellData(); }
        public virtual HySObjectKind GetTranInfoKind() { return McTranInfoDefine.D2_GIS_MESH_SERIAL; }

        /// <summary>Longitude and latitude sizes; returns 2.</summary>
        public virtual long GetDimension(ref long lLon, ref long lLat, ref long lAlt)
        {
            lLon = m_lLonDim;
            lLat = m_lLatDim;
            lAlt = 0;
            return 2;
        }

        /// <summary>The cells of the last record (null without records).</summary>
        public virtual HySCellArray GetLastCellArrayData()
        {
            HySGeoMesh csLast = GetLastData() as HySGeoMesh;
            return (csLast == null) ? null : csLast.GetCellArray();
        }

        public virtual void SetCellIDMngData(HySCellIDManageData csCellIDMngData) { m_csCellIDMngData = csCellIDMngData; }
        public virtual HySCellIDManageData GetCellIDMngData() { return m_csCellIDMngData; }
        public virtual void SetPrjID(string sPrjID) { m_sPrjID = sPrjID; }

        /// <summary>Records are made one by one (no shared record pool), so there is nothing to size by the sender's step.</summary>
        public virtual void SetUpperElmTimeStep()
        {
        }
    }

    /// <summary>Helpers shared by the geographic mesh series transfer data.</summary>
    internal static class McGeoMeshTranInfoSupport
    {
        /// <summary>Values a cell holds: those of the send pattern when it gives them, else those of the settings.</summary>
        internal static long DimInMesh(McGeoMeshTranInfoPropertyInfo csInfo)
        {
            long lDimInMesh = csInfo.GetDimInMesh();
            McTranInfoPattern csPattern = csInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            if (csPattern != null)
            {
                long lLon = 0, lLat = 0, lAlt = 0;
                csPattern.GetDimension(ref lLon, ref lLat, ref lAlt, ref lDimInMesh);
            }
            return lDimInMesh;
        }

        /// <summary>A new record of csSeries holding a copy of csOrg.</summary>
        internal static HySTimeRecordIF CopyRecord(HySGeoMeshSerial csSeries, HySGeoMesh csOrg)
        {
            HySGeoMesh csRecord = (HySGeoMesh)csSeries.CreateNewRecord();
            csRecord.CopyData(csOrg);
            return csRecord;
        }

        /// <summary>Sets the receive and send data of csCommon from the patterns of csInfo, both pointing at csTranInfo.</summary>
        internal static void SetPatterns(McTranInfoCommon csCommon, McGeoMeshTranInfoPropertyInfo csInfo, McTranInfo csTranInfo)
        {
            McTranInfoPattern csReceive = csInfo.GetReceiveTranInfoPattern() as McTranInfoPattern;
            if (csReceive != null)
            {
                csCommon.CreateMcReceiveCellData(csInfo);
                csCommon.GetReceiveCellData().SetInterpolateType(csReceive.GetInterpolateType());
                csCommon.SetInterpolateType(csReceive.GetInterpolateType());
            }
            McReceiveCellData csReceiveData = csCommon.GetReceiveCellData();
            if (csReceiveData != null)
            {
                csReceiveData.SetCellDataGetter(csInfo.GetCellDataGetter());
                csReceiveData.SetTranInfo(csTranInfo);
            }
            McTranInfoPattern csSend = csInfo.GetSendTranInfoPattern() as McTranInfoPattern;
            if (csSend != null)
            {
                csCommon.CreateSendCellData(csInfo);
                McSendCellData csSendData = csCommon.GetSendCellData();
                csSendData.SetTranInfoPattern(csSend);
                csSendData.SetID(csSend.GetPatternID());
                csSendData.SetTranInfo(csTranInfo);
            }
        }
    }
}
