using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// The receiving side of a transfer data. For a time series the cells are taken at the current
    /// time from the records around it: LinearInterpolate interpolates linearly between the record
    /// at or before and the record at or after the time, NextInterpolate takes the record at or
    /// after it, Non the record at or before it; when only one side exists (before the first or
    /// after the last record) that record is taken. Transfer data without time series give their
    /// own cells.
    /// </summary>
    [Serializable]
    public class McReceiveCellData : McReceiveCellDataIF, HySDataRoot
    {
        /// <summary>the transfer data read</summary>
        protected McTranInfo m_csTranInfo;
        /// <summary>receive pattern of the connection (may be null)</summary>
        protected McTranInfoPattern m_csPattern;
        /// <summary>ID of the sending element</summary>
        protected HySID m_csUpperElementID;
        /// <summary>time the cells are taken at</summary>
        protected HySTime m_csCurrentTime = HySTime.DEFAULT_TIME.Clone();
        /// <summary>interpolation in time</summary>
        protected HySDefine.InterpolateType m_eInterpolateType = HySDefine.InterpolateType.LinearInterpolate;
        /// <summary>which value of a received cell is the model's value n (null: the same index)</summary>
        protected HySCellDataGetter m_csCellDataGetter;

        /// <summary>Receiving side for pattern csPattern of data sent by element csUpperElementID.</summary>
        public McReceiveCellData(McTranInfoPattern csPattern, HySID csUpperElementID)
        {
            m_csPattern = csPattern;
            m_csUpperElementID = csUpperElementID;
        }

        public virtual void SetTranInfo(McTranInfo csTranInfo)
        {
            m_csTranInfo = csTranInfo;
        }

        public virtual McTranInfo GetTranInfo()
        {
            return m_csTranInfo;
        }

        public virtual void SetInterpolateType(HySDefine.InterpolateType eInterpolateType)
        {
            m_eInterpolateType = eInterpolateType;
        }

        public virtual HySDefine.InterpolateType GetInterpolateType()
        {
            return m_eInterpolateType;
        }

        public virtual void SetCellDataGetter(HySCellDataGetter csCellDataGetter)
        {
            m_csCellDataGetter = csCellDataGetter;
        }

        public virtual HySCellDataGetter GetCellDataGetter()
        {
            return m_csCellDataGetter;
        }

        /// <summary>Sets the time the cells are taken at (the value is copied).</summary>
        public virtual void SetCurrentTime(HySTime csTime)
        {
            m_csCurrentTime.SetTime(csTime);
        }

        /// <summary>Time of the newest data of the transfer data (null without one).</summary>
        public virtual HySTime GetLastTime()
        {
            return (m_csTranInfo == null) ? null : m_csTranInfo.GetLastTime();
        }

        public virtual HySCellData GetInterpolatedCell(long lCellNo)
        {
            return GetCell(lCellNo, 0, 0, 1);
        }

        public virtual HySCellData GetInterpolatedCell(long lDim1, long lDim2)
        {
            return GetCell(lDim1, lDim2, 0, 2);
        }

        public virtual HySCellData GetInterpolatedCell(long lDim1, long lDim2, long lDim3)
        {
            return GetCell(lDim1, lDim2, lDim3, 3);
        }

        public virtual HySCellData[] GetInterpolatedCellD1()
        {
            long lDim1 = 0, lDim2 = 0, lDim3 = 0, lIn = 0;
            GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lIn);
            HySCellData[] csRet = new HySCellData[lDim1];
            for (long i = 0; i < lDim1; i++)
            {
                csRet[i] = GetInterpolatedCell(i);
            }
            return csRet;
        }

        public virtual HySCellData[,] GetInterpolatedCellD2()
        {
            long lDim1 = 0, lDim2 = 0, lDim3 = 0, lIn = 0;
            GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lIn);
            HySCellData[,] csRet = new HySCellData[lDim1, lDim2];
            for (long i = 0; i < lDim1; i++)
            {
                for (long j = 0; j < lDim2; j++)
                {
                    csRet[i, j] = GetInterpolatedCell(i, j);
                }
            }
            return csRet;
        }

        public virtual HySCellData[,,] GetInterpolatedCellD3()
        {
            long lDim1 = 0, lDim2 = 0, lDim3 = 0, lIn = 0;
            GetDimension(ref lDim1, ref lDim2, ref lDim3, ref lIn);
            HySCellData[,,] csRet = new HySCellData[lDim1, lDim2, lDim3];
            for (long i = 0; i < lDim1; i++)
            {
                for (long j = 0; j < lDim2; j++)
                {
                    for (long k = 0; k < lDim3; k++)
                    {
                        csRet[i, j, k] = GetInterpolatedCell(i, j, k);
                    }
                }
            }
            return csRet;
        }

        /// <summary>The cell at the given index of one record, by the number of indexes used.</summary>
        protected static HySCellData CellOf(HySCellArray csRecord, long l1, long l2, long l3, int iIdxNum)
        {
            if (csRecord == null)
            {
                return null;
            }
            if (iIdxNum == 1)
            {
                return csRecord.GetCell(l1);
            }
            if (iIdxNum == 2)
            {
                return csRecord.GetCell(l1, l2);
            }
            return csRecord.GetCell(l1, l2, l3);
        }

        /// <summary>The cell interpolated to the current time (a new cell for a time series; null without data).</summary>
        protected virtual HySCellData GetCell(long l1, long l2, long l3, int iIdxNum)
        {
            HySTimeSeriesBase csSeries = m_csTranInfo as HySTimeSeriesBase;
            if (csSeries == null)
            {
                return CellOf(m_csTranInfo as HySCellArray, l1, l2, l3, iIdxNum);
            }
            HySCellArray csBefore = null;
            HySCellArray csAfter = null;
            long lCnt = csSeries.GetCount();
            for (long i = 0; i < lCnt; i++)
            {
                // a GIS mesh record's cells stand at the mesh's time
                HySTimeRecordIF csData = csSeries.GetData(i);
                HySCellArray csRecord = (csData is HySGeoMesh) ? ((HySGeoMesh)csData).GetCellArray() : csData as HySCellArray;
                if (csRecord == null)
                {
                    continue;
                }
                if (!csRecord.After(m_csCurrentTime))
                {
                    csBefore = csRecord;
                }
                if (!csRecord.Before(m_csCurrentTime))
                {
                    csAfter = csRecord;
                    break;
                }
            }
            HySCellArray csTaken;
            if (csBefore == null || csAfter == null)
            {
                csTaken = (csBefore != null) ? csBefore : csAfter;
            }
            else if (m_eInterpolateType == HySDefine.InterpolateType.NextInterpolate)
            {
                csTaken = csAfter;
            }
            else if (m_eInterpolateType == HySDefine.InterpolateType.Non || ReferenceEquals(csBefore, csAfter))
            {
                csTaken = csBefore;
            }
            else
            {
                HySCellData csB = CellOf(csBefore, l1, l2, l3, iIdxNum);
                HySCellData csA = CellOf(csAfter, l1, l2, l3, iIdxNum);
                if (csB == null || csA == null)
                {
                    return null;
                }
                double dTb = csBefore.GetLastTime().GetTime();
                double dTa = csAfter.GetLastTime().GetTime();
                double dRate = (m_csCurrentTime.GetTime() - dTb) / (dTa - dTb);
                long lNum = Math.Min(csB.GetDataDim(), csA.GetDataDim());
                HySCellData csRet = new HySCellData(lNum);
                for (long n = 0; n < lNum; n++)
                {
                    csRet.m_dData[n] = csB.m_dData[n] + (csA.m_dData[n] - csB.m_dData[n]) * dRate;
                }
                return csRet;
            }
            HySCellData csCell = CellOf(csTaken, l1, l2, l3, iIdxNum);
            return (csCell == null) ? null : csCell.Clone();
        }

        /// <summary>Value lDataNo of csCell as this model receives it (through the cell data getter when one is set).</summary>
        public virtual double Data(HySCellData csCell, long lDataNo)
        {
            if (csCell == null)
            {
                return 0;
            }
            if (m_csCellDataGetter != null)
            {
                return m_csCellDataGetter.Data(csCell, lDataNo);
            }
            return csCell.m_dData[lDataNo];
        }

        public virtual McTranInfoPatternPropertyIF GetReceiveTranInfoPattern()
        {
            return m_csPattern;
        }

        public virtual HySObjectKind GetTranInfoKind()
        {
            return (m_csTranInfo == null) ? null : m_csTranInfo.GetTranInfoKind();
        }

        /// <summary>ID of the receive pattern (null without one).</summary>
        public virtual HySID GetReceivePatternID()
        {
            return (m_csPattern == null) ? null : m_csPattern.GetPatternID();
        }

        public virtual HySID GetUpperElementID()
        {
            return m_csUpperElementID;
        }

        /// <summary>Cell counts of the transfer data and values in a cell; returns the number of dimensions (0 without cell data).</summary>
        public virtual long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3, ref long lDataDimInCell)
        {
            McTranInfoIFCellType csCellType = m_csTranInfo as McTranInfoIFCellType;
            if (csCellType == null)
            {
                return 0;
            }
            lDataDimInCell = GetCellDimention();
            return csCellType.GetDimension(ref lDim1, ref lDim2, ref lDim3);
        }

        /// <summary>Values in a cell of the transfer data (0 without cell data).</summary>
        public virtual long GetCellDimention()
        {
            HySCellArray csArray = m_csTranInfo as HySCellArray;
            if (csArray != null)
            {
                return csArray.GetDataDimentionInCell();
            }
            HySTimeSeriesCellArray csSeries = m_csTranInfo as HySTimeSeriesCellArray;
            if (csSeries != null)
            {
                return csSeries.GetDataDimentionInCell();
            }
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            return (csMeshes != null) ? csMeshes.GetCellDataCharacteristic().GetDataNumber() : 0;
        }

        /// <summary>Mesh kind, sizes and values in a cell of a GIS mesh series (2 or 3 dimensions); cell transfer data have none: returns 0 and leaves the refs.</summary>
        public virtual long GetGISMeshDimension(ref long lKind, ref long lDimLon, ref long lDimLat, ref long lDimAlt, ref long lDataDimInCell)
        {
            return MeshDimension(m_csTranInfo as HySGeoMeshSerial, ref lKind, ref lDimLon, ref lDimLat, ref lDimAlt, ref lDataDimInCell);
        }

        /// <summary>The GIS mesh dimensions of csMeshes (0 and the refs left when it is null).</summary>
        internal static long MeshDimension(HySGeoMeshSerial csMeshes, ref long lKind, ref long lDimLon, ref long lDimLat, ref long lDimAlt, ref long lDataDimInCell)
        {
            if (csMeshes == null)
            {
                return 0;
            }
            lKind = (long)csMeshes.GetDataMeshKind();
            lDimLon = csMeshes.GetLonDimension();
            lDimLat = csMeshes.GetLatDimension();
            lDimAlt = csMeshes.GetAltDimension();
            lDataDimInCell = csMeshes.GetCellDataCharacteristic().GetDataNumber();
            return (lDimAlt > 0) ? 3 : 2;
        }

        /// <summary>The area of a GIS mesh series; cell transfer data have no location: the refs are left as they are.</summary>
        public virtual void GetLocation(ref double dSWLat, ref double dSWLon, ref double dNELat, ref double dNELon)
        {
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            if (csMeshes != null)
            {
                csMeshes.GetLocation(ref dSWLon, ref dNELon, ref dSWLat, ref dNELat);
            }
        }

        /// <summary>The altitude range of a GIS mesh series; cell transfer data have no altitude: the refs are left as they are.</summary>
        public virtual void GetAltitude(ref double dUpAlt, ref double dLwAlt)
        {
            HySGeoMeshSerial csMeshes = m_csTranInfo as HySGeoMeshSerial;
            if (csMeshes != null)
            {
                csMeshes.GetAltitude(ref dLwAlt, ref dUpAlt);
            }
        }

        /// <summary>The cell ID management data of the transfer data (null when none).</summary>
        public virtual object GetCellIDData()
        {
            McTranInfoIFCellType csCellType = m_csTranInfo as McTranInfoIFCellType;
            return (csCellType == null) ? null : csCellType.GetCellIDMngData();
        }

        /// <summary>A copy reading the same transfer data.</summary>
        public virtual McReceiveCellData Clone()
        {
            McReceiveCellData csRet = (McReceiveCellData)MemberwiseClone();
            csRet.m_csCurrentTime = m_csCurrentTime.Clone();
            return csRet;
        }
    }
}
