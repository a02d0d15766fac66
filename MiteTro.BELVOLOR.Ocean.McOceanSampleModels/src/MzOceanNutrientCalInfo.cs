/*
 * Holds the per-layer nutrient state used by the nutrient model: requests, grants, and particulate
 * Fe and Si mass per size class, together with the size table and dissolution weights. The
 * constructor builds the size classes and weights. SetLayerNum allocates and seeds the per-layer
 * arrays, Clear reseeds them with smaller defaults, and CopyInfo copies values into an instance
 * that is already sized. AddIOPMass turns a single particle input into a spread over neighbouring
 * size classes.
 */
using System;

using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
	[Serializable]
	public class MzOceanNutrientCalInfo : MzOceanModelElementCalInfo
	{
		public double[] m_ReqN;
		public double[] m_ReqP;
		public double[] m_ReqSi;
		public double[] m_ReqFe;

		public double[] m_AvailableN;
		public double[] m_AvailableP;
		public double[] m_AvailableSi;
		public double[] m_AvailableFe;
		public double[] mDOM;

		/// <summary>
		/// Kind codes for AddIOPMass. Any other value adds nothing to either mass array.
		/// </summary>
		public readonly static int Fe = 1;
		public readonly static int Si = 2;

		/// <summary>
		/// Number of particle size classes. m_Mass_Fe and m_Mass_Si are indexed [layer][size
		/// class].
		/// </summary>
		public int m_iIOPSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM;
		public double[] m_IOPSize;
		public double[][] m_Mass_Fe;
		public double[][] m_Mass_Si;
		public double[] m_SpdDetritusDISSOLVE = new double[MzOceanBaseDefine.iPARTICLE_SIZE_NUM];
		public double m_Dissolve_Si = 0.03;
		public double m_Dissolve_Fe = 0.03;
		public double m_Density_Si = 2.65;//g/cm3
		public double m_Density_Fe = 5.24;//g/cm3


		public MzOceanNutrientCalInfo() : base()
		{

			for (int ss1 = 0; ss1 < MzOceanBaseDefine.iPARTICLE_SIZE_NUM; ss1++)
			{
				// This uniform fill is replaced below by size-based weights.
				m_SpdDetritusDISSOLVE[ss1] = 1.0 / MzOceanBaseDefine.iPARTICLE_SIZE_NUM;
			}

			m_IOPSize = new double[MzOceanBaseDefine.iPARTICLE_SIZE_NUM];

			for (int ii = 0; ii < m_lLayerNumber; ii++)
			{
				m_TotalSelfMass[ii] = 0.0;
			}

			// Sizes follow a 1-2-5 series per decade starting at 0.0001: 0.0001, 0.0002, 0.0005,
			// 0.001, 0.002 and so on.
			double dDecadeSize = 0.0001;
			for (int ii = 0; ii < m_iIOPSizeNum; ii++)
			{
				if ((ii % 3) == 0)
				{
					m_IOPSize[ii] = dDecadeSize * 1.0;
				}
				else if ((ii % 3) == 1)
				{
					m_IOPSize[ii] = dDecadeSize * 2.0;
				}
				else if ((ii % 3) == 2)
				{
					m_IOPSize[ii] = dDecadeSize * 5.0;
					dDecadeSize *= 10;
				}
			}
			double ss = 0.0;

			// Weights are proportional to 1 / size and normalised to sum to 1, so smaller
			// particles weigh more. Example: the first three sizes give 10000, 5000 and 2000, a
			// ratio of 10:5:2.
			for (int ss0 = 0; ss0 < m_iIOPSizeNum; ss0++)
			{
				m_SpdDetritusDISSOLVE[ss0] = (1.0 / m_IOPSize[ss0]);
				ss += m_SpdDetritusDISSOLVE[ss0];
			}

			for (int ss0 = 0; ss0 < m_iIOPSizeNum; ss0++)
			{
				m_SpdDetritusDISSOLVE[ss0] = m_SpdDetritusDISSOLVE[ss0] / ss;
			}
		}
		public override void SetLayerNum(long iLayerNum)
		{
			base.SetLayerNum(iLayerNum);
			// Must run before Clear or CopyInfo, which index these arrays without allocating them.
			m_ReqN = new double[m_lLayerNumber];
			m_ReqP = new double[m_lLayerNumber];
			m_ReqSi = new double[m_lLayerNumber];
			m_ReqFe = new double[m_lLayerNumber];
			m_AvailableN = new double[m_lLayerNumber];
			m_AvailableP = new double[m_lLayerNumber];
			m_AvailableSi = new double[m_lLayerNumber];
			m_AvailableFe = new double[m_lLayerNumber];
			mDOM = new double[m_lLayerNumber];
			m_Mass_Fe = new double[m_lLayerNumber][];
			m_Mass_Si = new double[m_lLayerNumber][];

			for (int ii = 0; ii < m_lLayerNumber; ii++)
			{
				m_ReqN[ii] = m_N[ii] = 0.04;
				m_ReqP[ii] = m_P[ii] = 0.004;
				m_ReqSi[ii] = m_Si[ii] = 0.004;
				m_ReqFe[ii] = m_Fe[ii] = 0.004;
				m_AvailableN[ii] = m_N[ii];
				m_AvailableP[ii] = m_P[ii];
				m_AvailableSi[ii] = m_Si[ii];
				m_AvailableFe[ii] = m_Fe[ii];
				mDOM[ii] = 0.0;
				m_Mass_Fe[ii] = new double[m_iIOPSizeNum];
				m_Mass_Si[ii] = new double[m_iIOPSizeNum];

				for (int ws = 0; ws < m_iIOPSizeNum; ws++)
				{
					m_Mass_Fe[ii][ws] = 0.0;
					m_Mass_Si[ii][ws] = 0.0;
				}
			}
		}
		public override void Clear()
		{
			base.Clear();
			for (int ii = 0; ii < m_lLayerNumber; ii++)
			{
				// Same shape as SetLayerNum but with smaller default pools. Requests and grants
				// start equal to the pools, and particle masses are reset to zero.
				m_ReqN[ii] = m_N[ii] = 0.0000482;
				m_ReqP[ii] = m_P[ii] = 0.00000348;
				m_ReqSi[ii] = m_Si[ii] = 0.00000348;
				m_ReqFe[ii] = m_Fe[ii] = 0.00000348;
				m_AvailableN[ii] = m_N[ii];
				m_AvailableP[ii] = m_P[ii];
				m_AvailableSi[ii] = m_Si[ii];
				m_AvailableFe[ii] = m_Fe[ii];
				mDOM[ii] = 0.0;
				for (int ws = 0; ws < m_iIOPSizeNum; ws++)
				{
					m_Mass_Fe[ii][ws] = 0.0;
					m_Mass_Si[ii][ws] = 0.0;
				}
			}
		}
		public override McCalInfo Clone()
		{
			MzOceanNutrientCalInfo csLcCalInfo = new MzOceanNutrientCalInfo();
			csLcCalInfo.CopyInfo(this);
			return csLcCalInfo;
		}

		public override bool CopyInfo(McCalInfo csOrgInfo)
		{
			base.CopyInfo(csOrgInfo);
			MzOceanNutrientCalInfo csLcCalInfo = (MzOceanNutrientCalInfo)csOrgInfo;
			// Loops use this object's layer count and the source's size-class count, so both
			// objects need arrays at least that large.
			for (int ii = 0; ii < m_lLayerNumber; ii++)
			{
				m_ReqN[ii] = csLcCalInfo.m_ReqN[ii];
				m_ReqP[ii] = csLcCalInfo.m_ReqP[ii];
				m_ReqSi[ii] = csLcCalInfo.m_ReqSi[ii];
				m_ReqFe[ii] = csLcCalInfo.m_ReqFe[ii];
				m_AvailableN[ii] = csLcCalInfo.m_AvailableN[ii];
				m_AvailableP[ii] = csLcCalInfo.m_AvailableP[ii];
				m_AvailableSi[ii] = csLcCalInfo.m_AvailableSi[ii];
				m_AvailableFe[ii] = csLcCalInfo.m_AvailableFe[ii];
				mDOM[ii] = csLcCalInfo.mDOM[ii];
				for (int ws = 0; ws < csLcCalInfo.m_iIOPSizeNum; ws++)
				{
					m_Mass_Fe[ii][ws] = csLcCalInfo.m_Mass_Fe[ii][ws];
					m_Mass_Si[ii][ws] = csLcCalInfo.m_Mass_Si[ii][ws];
				}
			}
			return true;
		}

		public virtual void AddIOPMass(int iKind, int LyrNo, double dTotalMass, double dSize, double dDcty)
		{
			if(dTotalMass <= 0)
			{
				return;
			}

			// Tracks mass not yet placed. Any rounding residue goes into the chosen class at the
			// end.
			double dRest = dTotalMass;

			int sizecnt = 11;
			for (int ii = 0; ii < m_iIOPSizeNum; ii++)
			{
				// Picks the first class whose size is at least the diameter / 0.9, or the last
				// class if none is.
				if (dSize <= 0.9 * m_IOPSize[ii] || ii == (m_iIOPSizeNum - 1))
				{
					// Classes ii-5 to ii-1 get 0, 5, 10, 15 and 20 percent. Shares for indices
					// below 0 pile up into the first valid index. Example: ii of 2 puts 30 percent
					// in class 0 and 20 in class 1.
					double dd1 = dTotalMass * 0.5 * 0.1;
					double dd2 = 0;
					for (int sizecont = 0; sizecont < 5; sizecont++)
					{
						dd2 += dd1 * sizecont;
						if ((ii - 5 + sizecont) >= 0)
						{
							if (iKind == MzOceanNutrientCalInfo.Fe)
							{
								m_Mass_Fe[LyrNo][ii - 5 + sizecont] += dd2;
							}
							else if (iKind == MzOceanNutrientCalInfo.Si)
							{
								m_Mass_Si[LyrNo][ii - 5 + sizecont] += dd2;
							}
							dRest -= dd2;
							dd2 = 0;
						}
					}

					// The other half goes to class ii and upward as 20, 15, 10 and 5 percent. Once
					// a step would reach the last class, everything still left goes into that
					// class. Example: when ii is the last class, it receives the whole half.
					dd2 = dTotalMass * 0.5;
					for (int sizecont = 0; sizecont < 5; sizecont++)
					{
						if ((ii + sizecont) >= (m_iIOPSizeNum - 1))
						{
							if (iKind == MzOceanNutrientCalInfo.Fe)
							{
								m_Mass_Fe[LyrNo][m_iIOPSizeNum - 1] += dd2;
							}
							else if (iKind == MzOceanNutrientCalInfo.Si)
							{
								m_Mass_Si[LyrNo][m_iIOPSizeNum - 1] += dd2;
							}
							dRest -= dd2;
							dd2 = 0;
							break;
						}
						else
						{
							if (iKind == MzOceanNutrientCalInfo.Fe)
							{
								m_Mass_Fe[LyrNo][ii + sizecont] += dd1 * (4 - sizecont);
							}
							else if (iKind == MzOceanNutrientCalInfo.Si)
							{
								m_Mass_Si[LyrNo][ii + sizecont] += dd1 * (4 - sizecont);
							}
							dd2 -= (dd1 * (4 - sizecont));
							dRest -= (dd1 * (4 - sizecont));
						}
						if (dd2 <= 0)
						{
							break;
						}
					}
					sizecnt = ii;
					break;

				}
			}
			if (dRest > 0.0)
			{
				if (iKind == MzOceanNutrientCalInfo.Fe)
				{
					m_Mass_Fe[LyrNo][sizecnt] += dRest;
				}
				else if (iKind == MzOceanNutrientCalInfo.Si)
				{
					m_Mass_Si[LyrNo][sizecnt] += dRest;
				}
			}
		}

	}
}
