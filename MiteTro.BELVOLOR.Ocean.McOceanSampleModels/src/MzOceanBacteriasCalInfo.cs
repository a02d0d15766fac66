/*
 * Holds the per-layer and whole-column state of the bacteria model. It stores the previous layer
 * masses, the in/out/decomposed totals used by the mass-balance check, and the nutrient yields
 * applied to excreted mass. Cloning and copying carry these values over on top of the base class
 * data.
 */
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
	[System.Serializable]
	public class MzOceanBacteriasCalInfo : MzOceanModelElementCalInfo
	{
		/// <summary>
		/// Each layer's mass before the current step; ReceiveData fills it.
		/// </summary>
		public double[] m_PrvTotalSelfMass;
		public double d_TotalIN;
		public double d_TotalOUT;
		public double d_Discompose;
		public double d_PreTotalMass;
		public double d_NowTotalMass;
		/// <summary>
		/// N, P, Si and Fe produced per unit of excreted mass in Calculate; SetProperty may replace
		/// these defaults.
		/// </summary>
		public double m_DkK_N = 1.6E-05;
		public double m_DkK_P = 3E-06;
		public double m_DkK_Si = 1E-08;
		public double m_DkK_Fe = 1E-08;
		public MzOceanBacteriasCalInfo()
		{
			m_dEexcretionSize = 0.5;
			m_dEatK = 0.4;
			m_dEexcretionRatio = 0.6;
			// Daily rate; SetProperty converts it to the step length.
			m_dMaxProliferation = 8.0;
			m_dEatK = 0.2;
		}
		public override void SetLayerNum(long iLayerNum)
		{
			base.SetLayerNum(iLayerNum);
			// Sized to the new layer count; CopyInfo later relies on both instances having this
			// length.
			m_PrvTotalSelfMass = new double[iLayerNum];
			for (int i1 = 0; i1 < m_lLayerNumber; i1++)
			{
				m_PrvTotalSelfMass[i1] = 0.0;
			}
		}
		public override void Clear()
		{
			base.Clear();
			for (int i1 = 0; i1 < m_lLayerNumber; i1++)
			{
				m_PrvTotalSelfMass[i1] = 0.0;
			}
		}
		public override MiteTro.BELVOLOR.Interface.Data.McCalInfo Clone()
		{
			MzOceanBacteriasCalInfo ret_inf = new MzOceanBacteriasCalInfo();
			ret_inf.CopyInfo(this);
			return ret_inf;
		}
		public override bool CopyInfo(MiteTro.BELVOLOR.Interface.Data.McCalInfo csOrgInfo)
		{
			base.CopyInfo(csOrgInfo);
			// The cast throws if the source is a different calculation info type.
			MzOceanBacteriasCalInfo oorginfo = (MzOceanBacteriasCalInfo)csOrgInfo;
			m_DkK_N = oorginfo.m_DkK_N;
			m_DkK_P = oorginfo.m_DkK_P;
			m_DkK_Si = oorginfo.m_DkK_Si;
			m_DkK_Fe = oorginfo.m_DkK_Fe;
			d_TotalIN = oorginfo.d_TotalIN;
			d_TotalOUT = oorginfo.d_TotalOUT;
			d_PreTotalMass = oorginfo.d_PreTotalMass;
			d_NowTotalMass = oorginfo.d_NowTotalMass;
			for (int j2 = 0; j2 < m_lLayerNumber; j2++)
			{
				m_PrvTotalSelfMass[j2] = oorginfo.m_PrvTotalSelfMass[j2];
			}
			return true;
		}
	}
}
