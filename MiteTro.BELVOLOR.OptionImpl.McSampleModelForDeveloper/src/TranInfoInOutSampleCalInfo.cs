using System;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the transfer-data sample (TranInfoInOutSampleModel): the shape of the
    /// last connection checked, the mesh bounds and the count of data fusions.
    /// </summary>
    [Serializable]
    public class TranInfoInOutSampleCalInfo : McCalInfo
    {
        /// <summary>Number of DataFusion calls so far (the value sent on every pattern).</summary>
        public double dTtlCnt = 0;

        /// <summary>Dimension count of the last connection checked.</summary>
        public long m_lDimNum = 0;
        /// <summary>First array size.</summary>
        public long m_lDim1 = 0;
        /// <summary>Second array size.</summary>
        public long m_lDim2 = 0;
        /// <summary>Third array size.</summary>
        public long m_lDim3 = 0;
        /// <summary>Number of values in a cell.</summary>
        public long m_lDataDimInCell = 0;
        /// <summary>GIS mesh kind.</summary>
        public long m_lKind = 0;
        /// <summary>GIS mesh size in longitude.</summary>
        public long m_lDimLon = 0;
        /// <summary>GIS mesh size in latitude.</summary>
        public long m_lDimLat = 0;
        /// <summary>GIS mesh size in altitude.</summary>
        public long m_lDimAlt = 0;

        /// <summary>Received mesh: south-west latitude.</summary>
        public double dRcvSWLat = 0;
        /// <summary>Received mesh: south-west longitude.</summary>
        public double dRcvSWLon = 0;
        /// <summary>Received mesh: north-east latitude.</summary>
        public double dRcvNELat = 0;
        /// <summary>Received mesh: north-east longitude.</summary>
        public double dRcvNELon = 0;
        /// <summary>Received mesh: upper altitude.</summary>
        public double dRcvUpAlt = 0;
        /// <summary>Received mesh: lower altitude.</summary>
        public double dRcvLwAlt = 0;
        /// <summary>Sent mesh: south-west latitude.</summary>
        public double dSndSWLat = 0;
        /// <summary>Sent mesh: south-west longitude.</summary>
        public double dSndSWLon = 0;
        /// <summary>Sent mesh: north-east latitude.</summary>
        public double dSndNELat = 0;
        /// <summary>Sent mesh: north-east longitude.</summary>
        public double dSndNELon = 0;
        /// <summary>Sent mesh: upper altitude.</summary>
        public double dSndUpAlt = 0;
        /// <summary>Sent mesh: lower altitude.</summary>
        public double dSndLwAlt = 0;

        /// <summary>Value of each cell of a 1-D GIS output.</summary>
        public double[] m_dDistance = new double[0];
        /// <summary>Cell edge latitudes of a 1-D GIS output.</summary>
        public double[] m_dCellLat = new double[0];
        /// <summary>Cell edge longitudes of a 1-D GIS output.</summary>
        public double[] m_dCellLon = new double[0];
        /// <summary>Latitude of each cell of a 1-D GIS output.</summary>
        public double[] m_dSpecificLat = new double[0];
        /// <summary>Longitude of each cell of a 1-D GIS output.</summary>
        public double[] m_dSpecificLon = new double[0];

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            TranInfoInOutSampleCalInfo csRet = new TranInfoInOutSampleCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo (arrays copied, not shared).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            TranInfoInOutSampleCalInfo csOrg = csOrgInfo as TranInfoInOutSampleCalInfo;
            if (csOrg == null)
            {
                return false;
            }
            dTtlCnt = csOrg.dTtlCnt;
            m_lDimNum = csOrg.m_lDimNum;
            m_lDim1 = csOrg.m_lDim1;
            m_lDim2 = csOrg.m_lDim2;
            m_lDim3 = csOrg.m_lDim3;
            m_lDataDimInCell = csOrg.m_lDataDimInCell;
            m_lKind = csOrg.m_lKind;
            m_lDimLon = csOrg.m_lDimLon;
            m_lDimLat = csOrg.m_lDimLat;
            m_lDimAlt = csOrg.m_lDimAlt;
            dRcvSWLat = csOrg.dRcvSWLat;
            dRcvSWLon = csOrg.dRcvSWLon;
            dRcvNELat = csOrg.dRcvNELat;
            dRcvNELon = csOrg.dRcvNELon;
            dRcvUpAlt = csOrg.dRcvUpAlt;
            dRcvLwAlt = csOrg.dRcvLwAlt;
            dSndSWLat = csOrg.dSndSWLat;
            dSndSWLon = csOrg.dSndSWLon;
            dSndNELat = csOrg.dSndNELat;
            dSndNELon = csOrg.dSndNELon;
            dSndUpAlt = csOrg.dSndUpAlt;
            dSndLwAlt = csOrg.dSndLwAlt;
            m_dDistance = (double[])csOrg.m_dDistance.Clone();
            m_dCellLat = (double[])csOrg.m_dCellLat.Clone();
            m_dCellLon = (double[])csOrg.m_dCellLon.Clone();
            m_dSpecificLat = (double[])csOrg.m_dSpecificLat.Clone();
            m_dSpecificLon = (double[])csOrg.m_dSpecificLon.Clone();
            return true;
        }
    }
}
