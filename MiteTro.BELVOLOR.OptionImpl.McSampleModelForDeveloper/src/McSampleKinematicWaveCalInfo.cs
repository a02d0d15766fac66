using System;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper
{
    /// <summary>
    /// Calculation state of the kinematic wave sample (McSampleKinematicWave): the channel cells and
    /// where each connection's data goes.
    /// </summary>
    [Serializable]
    public class McSampleKinematicWaveCalInfo : McCalInfo
    {
        /// <summary>Number of cells (property m_lCelNumber).</summary>
        public long m_lCelNumber = 0;
        /// <summary>Depth of each cell [m].</summary>
        public double[] m_dH = new double[0];
        /// <summary>Mean velocity of each cell [m/s].</summary>
        public double[] m_dV = new double[0];
        /// <summary>Flow of each cell [m3/s].</summary>
        public double[] m_dQ = new double[0];
        /// <summary>Roughness of each cell.</summary>
        public double[] m_dRough = new double[0];
        /// <summary>Bed slope of each cell.</summary>
        public double[] m_dSlope = new double[0];
        /// <summary>Lateral inflow into each cell per unit width in the current step.</summary>
        public double[] m_dInQ = new double[0];
        /// <summary>Channel length [m].</summary>
        public double m_dLength = 0;
        /// <summary>Cell length [m] (channel length / cell count).</summary>
        public double m_dCelLength = 0;
        /// <summary>Channel width [m].</summary>
        public double m_dWidth = 0;
        /// <summary>Cell that takes a lateral inflow with no cell mapping (property m_inLQ).</summary>
        public long m_lDefaultInLQ = 0;

        /// <summary>Number of upstream inputs.</summary>
        public long m_lTopInDataNum = 0;
        /// <summary>Number of lateral inputs.</summary>
        public long m_lSideInDataNum = 0;
        /// <summary>Input index of each upstream input.</summary>
        public long[] m_lTopInIdx = new long[0];
        /// <summary>Input index of each lateral input.</summary>
        public long[] m_lSideInIdx = new long[0];
        /// <summary>Cell that each lateral input flows into.</summary>
        public long[] m_lInQIdx = new long[0];
        /// <summary>Number of downstream-end outputs.</summary>
        public long m_lLastOutDataNum = 0;
        /// <summary>Number of all-cell outputs.</summary>
        public long m_lAllOutDataNum = 0;
        /// <summary>Output index of each downstream-end output.</summary>
        public long[] m_lLastOutIdx = new long[0];
        /// <summary>Output index of each all-cell output.</summary>
        public long[] m_lAllOutIdx = new long[0];

        /// <summary>A copy of this state.</summary>
        public override McCalInfo Clone()
        {
            McSampleKinematicWaveCalInfo csRet = new McSampleKinematicWaveCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the state of csOrgInfo (arrays copied, not shared).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            McSampleKinematicWaveCalInfo csOrg = csOrgInfo as McSampleKinematicWaveCalInfo;
            if (csOrg == null)
            {
                return false;
            }
            m_lCelNumber = csOrg.m_lCelNumber;
            m_dH = (double[])csOrg.m_dH.Clone();
            m_dV = (double[])csOrg.m_dV.Clone();
            m_dQ = (double[])csOrg.m_dQ.Clone();
            m_dRough = (double[])csOrg.m_dRough.Clone();
            m_dSlope = (double[])csOrg.m_dSlope.Clone();
            m_dInQ = (double[])csOrg.m_dInQ.Clone();
            m_dLength = csOrg.m_dLength;
            m_dCelLength = csOrg.m_dCelLength;
            m_dWidth = csOrg.m_dWidth;
            m_lDefaultInLQ = csOrg.m_lDefaultInLQ;
            m_lTopInDataNum = csOrg.m_lTopInDataNum;
            m_lSideInDataNum = csOrg.m_lSideInDataNum;
            m_lTopInIdx = (long[])csOrg.m_lTopInIdx.Clone();
            m_lSideInIdx = (long[])csOrg.m_lSideInIdx.Clone();
            m_lInQIdx = (long[])csOrg.m_lInQIdx.Clone();
            m_lLastOutDataNum = csOrg.m_lLastOutDataNum;
            m_lAllOutDataNum = csOrg.m_lAllOutDataNum;
            m_lLastOutIdx = (long[])csOrg.m_lLastOutIdx.Clone();
            m_lAllOutIdx = (long[])csOrg.m_lAllOutIdx.Clone();
            return true;
        }
    }
}
