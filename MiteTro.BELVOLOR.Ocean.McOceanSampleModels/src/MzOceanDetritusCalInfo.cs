using System;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Per-layer state of the detritus: particle size and density per layer, the mass sunk in
    /// the step, and the totals of the mass-balance check.
    /// </summary>
    [Serializable]
    public class MzOceanDetritusCalInfo : MzOceanModelElementCalInfo
    {
        /// <summary>particle size [mm] of new detritus (initial info)</summary>
        public double m_dDtrtsSize = 0.03;
        /// <summary>density of new detritus (initial info)</summary>
        public double m_dDcty = 1.2;
        /// <summary>aggregation share per step, particles below 10 μm</summary>
        public double m_AggregationRatio10 = 0.0;
        /// <summary>aggregation share per step, particles below 100 μm</summary>
        public double m_AggregationRatio100 = 0.0;
        /// <summary>aggregation share per step, particles below 1 mm</summary>
        public double m_AggregationRatio1000 = 0.0;
        /// <summary>mean particle size [mm] per layer</summary>
        public double[] m_dLayerSize;
        /// <summary>mean particle density per layer</summary>
        public double[] m_dLayerDcty;
        /// <summary>mass sunk to the layer below in the step</summary>
        public double[] m_dSinkMass;

        /// <summary>mass received in the step</summary>
        public double d_TotalIN;
        /// <summary>mass eaten in the step</summary>
        public double d_TotalOUT;
        /// <summary>total mass before the step</summary>
        public double d_PreTotalMass;
        /// <summary>total mass after the step</summary>
        public double d_NowTotalMass;

        /// <summary>7 layers (the base constructor sizes the arrays)</summary>
        public MzOceanDetritusCalInfo()
        {
        }

        /// <summary>Sizes the per-layer arrays (values reset to the initial size and density).</summary>
        public override void SetLayerNum(long iLayerNum)
        {
            base.SetLayerNum(iLayerNum);
            m_dLayerSize = new double[iLayerNum];
            m_dLayerDcty = new double[iLayerNum];
            m_dSinkMass = new double[iLayerNum];
            ResetParticles();
        }

        /// <summary>Clears the layers (base) and sets every layer's particles to the initial size and density.</summary>
        public override void Clear()
        {
            base.Clear();
            ResetParticles();
        }

        /// <summary>Every layer's particles get the initial size and density.</summary>
        protected void ResetParticles()
        {
            if (m_dLayerSize == null) return;
            for (int i = 0; i < m_dLayerSize.Length; i++)
            {
                m_dLayerSize[i] = m_dDtrtsSize;
                m_dLayerDcty[i] = m_dDcty;
                m_dSinkMass[i] = 0.0;
            }
        }

        /// <summary>copy</summary>
        public override McCalInfo Clone()
        {
            MzOceanDetritusCalInfo csRet = new MzOceanDetritusCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }

        /// <summary>Copies the base values and the detritus values.</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            MzOceanDetritusCalInfo csOrg = (MzOceanDetritusCalInfo)csOrgInfo;
            m_dDtrtsSize = csOrg.m_dDtrtsSize;
            m_dDcty = csOrg.m_dDcty;
            base.CopyInfo(csOrgInfo);
            m_CapturedRatio = csOrg.m_CapturedRatio;
            m_AggregationRatio10 = csOrg.m_AggregationRatio10;
            m_AggregationRatio100 = csOrg.m_AggregationRatio100;
            m_AggregationRatio1000 = csOrg.m_AggregationRatio1000;
            for (int i = 0; i < m_lLayerNumber; i++)
            {
                m_dLayerSize[i] = csOrg.m_dLayerSize[i];
                m_dLayerDcty[i] = csOrg.m_dLayerDcty[i];
                m_dSinkMass[i] = csOrg.m_dSinkMass[i];
            }
            d_TotalIN = csOrg.d_TotalIN;
            d_TotalOUT = csOrg.d_TotalOUT;
            d_PreTotalMass = csOrg.d_PreTotalMass;
            d_NowTotalMass = csOrg.d_NowTotalMass;
            return true;
        }
    }
}
