using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// The sending side of a transfer data. For a time series PrepareSendCell takes a new record
    /// from the series and SendData adds it at the current time (a record at or after that time is
    /// replaced); other transfer data are written in place and stamped with the current time.
    /// </summary>
    [Serializable]
    public class McSendCellData : McSendCellDataIF, HySDataRoot
    {
        /// <summary>the transfer data written</summary>
        protected McTranInfo m_csTranInfo;
        /// <summary>send pattern of the connection (may be null)</summary>
        protected McTranInfoPattern m_csPattern;
        /// <summary>ID of the send cell data (the send pattern ID)</summary>
        protected HySIdentifier m_csID;
        /// <summary>ID of the receiving element</summary>
        protected HySID m_csLowerElementID;
        /// <summary>time the prepared cells are sent with</summary>
        protected HySTime m_csCurrentTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>record being prepared (time series only)</summary>
        [NonSerialized]
        protected HySTimeRecordIF m_csPrepared;

        /// <summary>Sending side for pattern csPattern of data received by element csLowerElementID.</summary>
        public McSendCellData(McTranInfoPattern csPattern, HySID csLowerElementID)
        {
            m_csPattern = csPattern;
            m_csLowerElementID = csLowerElementID;
            if (csPattern != null)
            {
                m_csID = csPattern.GetPatternID();
            }
        }

        public virtual void SetTranInfo(McTranInfo csTranInfo)
        {
            m_csTranInfo = csTranInfo;
        }

        public virtual McTranInfo GetTranInfo()
        {
            return m_csTranInfo;
        }

        public virtual void SetTranInfoPattern(McTranInfoPattern csPattern)
        {
            m_csPattern = csPattern;
        }

        public virtual McTranInfoPattern GetTranInfoPattern()
        {
            return m_csPattern;
        }

        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID;
        }

        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Sets the time the prepared cells are sent with (the value is copied).</summary>
        public virtual void SetCurrentTime(HySTime csTime)
        {
            m_csCurrentTime.SetTime(csTime);
        }

        public virtual HySTime GetCurrentTime()
        {
            return m_csCurrentTime;
        }

        /// <summary>The cell array to fill: a new record of a time series (the cells of a geographic mesh record), or the transfer data itself.</summary>
        protected virtual HySCellArray PrepareRecord()
        {
            HySTimeSeriesBase csSeries = m_csTranInfo as HySTimeSeriesBase;
            if (csSeries == null)
            {
                return m_csTranInfo as HySCellArray;
            }
            if (m_csPrepared == null)
            {
                m_csPrepared = csSeries.CreateNewRecord();
            }
            HySGeoMesh csMesh = m_csPrepared as HySGeoMesh;
            return (csMesh != null) ? csMesh.GetCellArray() : m_csPrepared as HySCellArray;
        }

        public virtual HySCellData[] PrepareSendCellD1()
        {
            HySD1CellArrayData csRecord = PrepareRecord() as HySD1CellArrayData;
            return (csRecord == null) ? null : csRecord.GetCellData();
        }

        public virtual HySCellData[,] PrepareSendCellD2()
        {
            HySD2CellArrayData csRecord = PrepareRecord() as HySD2CellArrayData;
            return (csRecord == null) ? null : csRecord.GetCellData();
        }

        public virtual HySCellData[,,] PrepareSendCellD3()
        {
            HySD3CellArrayData csRecord = PrepareRecord() as HySD3CellArrayData;
            return (csRecord == null) ? null : csRecord.GetCellData();
        }

        /// <summary>Records the prepared cells at the current time.</summary>
        public virtual void SendData()
        {
            HySTimeSeriesBase csSeries = m_csTranInfo as HySTimeSeriesBase;
            if (csSeries == null)
            {
                HySCellArray csArray = m_csTranInfo as HySCellArray;
                if (csArray != null)
                {
                    csArray.SetTime(m_csCurrentTime);
                }
                return;
            }
            if (m_csPrepared == null)
            {
                return;
            }
            m_csPrepared.SetTime(m_csCurrentTime);
            csSeries.AddData(m_csPrepared);
            m_csPrepared = null;
        }

        public virtual HySObjectKind GetTranInfoKind()
        {
            return (m_csTranInfo == null) ? null : m_csTranInfo.GetTranInfoKind();
        }

        /// <summary>ID of the send pattern (null without one).</summary>
        public virtual HySID GetSendPatternID()
        {
            return (m_csPattern == null) ? null : m_csPattern.GetPatternID();
        }

        /// <summary>ID of the receiving element (that of the transfer data's connection when it was not known at creation).</summary>
        public virtual HySID GetLowerElementID()
        {
            McTranInfo csTranInfo = m_csTranInfo;
            return (m_csLowerElementID == null && csTranInfo != null) ? csTranInfo.GetLowerElementID() : m_csLowerElementID;
        }

        /// <summary>Cell counts of the transfer data and values in a cell; returns the number of dimensions (0 without cell data).</summary>
        public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3, ref long lDataDimInCell)
        {
            McTranInfoIFCellType csCellType = m_csTranInfo as McTranInfoIFCellType;
            if (csCellType == null)
            {
                return 0;
            }
            HySCellArray csArray = m_csTranInfo as HySCellArray;
            HySTimeSeriesCellArray csSeries = m_csTranInfo as HySTimeSeriesCellArray;
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            lDataDimInCell = (csArray != null) ? csArray.GetDataDimentionInCell() :
                (csSeries != null) ? csSeries.GetDataDimentionInCell() :
                (csMeshes != null) ? csMeshes.GetCellDataCharacteristic().GetDataNumber() : 0;
            return csCellType.GetDimension(ref lDim1, ref lDim2, ref lDim3);
        }

        /// <summary>Mesh kind, sizes and values in a cell of a GIS mesh series (2 or 3 dimensions); cell transfer data have none: returns 0 and leaves the refs.</summary>
        public virtual long GetGISMeshDimension(ref long lKind, ref long lDimLon, ref long lDimLat, ref long lDimAlt, ref long lDataDimInCell)
        {
            return McReceiveCellData.MeshDimension(m_csTranInfo as HySGeoMeshSerial, ref lKind, ref lDimLon, ref lDimLat, ref lDimAlt, ref lDataDimInCell);
        }

        /// <summary>Sets the area of a GIS mesh series; cell transfer data have no location: nothing is kept.</summary>
        public virtual void SetLocation(double dSWLat, double dSWLon, double dNELat, double dNELon)
        {
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            if (csMeshes != null)
            {
                csMeshes.SetLocation(dSWLon, dNELon, dSWLat, dNELat);
            }
        }

        /// <summary>Sets the altitude range of a GIS mesh series; cell transfer data have no altitude: nothing is kept.</summary>
        public virtual void SetAltitude(double dUpAlt, double dLwAlt)
        {
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            if (csMeshes != null)
            {
                csMeshes.SetAltitude(dLwAlt, dUpAlt);
            }
        }

        /// <summary>A copy writing the same transfer data.</summary>
        public virtual McSendCellData Clone()
        {
            McSendCellData csRet = (McSendCellData)MemberwiseClone();
            csRet.m_csCurrentTime = m_csCurrentTime.Clone();
            csRet.m_csPrepared = null;
            return csRet;
        }
    }
}
