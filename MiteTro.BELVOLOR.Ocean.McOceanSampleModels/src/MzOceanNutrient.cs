/*
 * Tracks the dissolved N, P, Si and Fe of each water layer, plus the Fe and Si particles that sink
 * through the layers. ReceiveData adds fertilizer inputs and sums what each photosynthesis
 * connection requests per layer. Calculate grants each layer the smaller of its pool and the total
 * request, takes the grant from the pool, then sinks particles and dissolves some of them.
 * SendData splits each grant among the connections in proportion to their requests and reports the
 * pools. All of this state lives in the calculation object attached by SetProperty, and
 * SetProperty must run before CheckReceiveDataConnection because the latter fills arrays the
 * former creates.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
	public class MzOceanNutrient : MzOceanModelElement
	{
		/// <summary>
		/// Calculation object taken from the base class in SetProperty. It holds every pool,
		/// request, grant and particle array read or written here.
		/// </summary>
		private MzOceanNutrientCalInfo m_OcLyrMdlInf;

		/// <summary>
		/// Filled in CheckReceiveDataConnection. The photosynthesis send pair serves both to read
		/// requests and to send grants.
		/// </summary>
		protected McPatternRdvSndTranInfoPair m_csRcvFertilizerCnnct = new McPatternRdvSndTranInfoPair();
		protected McPatternRdvSndTranInfoPair m_csRcvPhytoCnnct = new McPatternRdvSndTranInfoPair();
		protected McPatternRdvSndTranInfoPair m_csSndPhytoCnnct = new McPatternRdvSndTranInfoPair();

		protected McPatternRdvSndTranInfoPair m_csRcvHmnFertilizerCnnct = new McPatternRdvSndTranInfoPair();

		/// <summary>
		/// Latest request from each photosynthesis connection, indexed [layer][connection].
		/// SendPhotosynthesis divides these by the per-layer totals to get each connection's share.
		/// </summary>
		private double[][] m_CnctReqN;
		private double[][] m_CnctReqP;
		private double[][] m_CnctReqSi;
		private double[][] m_CnctReqFe;

		protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
		{
			bool bRtn = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
			(m_csRcvPhytoCnnct, m_csSndPhytoCnnct) = PrepareRcvSndPattern(MzOceanBaseDefine.PHOTOSYNTHESIS);
			m_csRcvFertilizerCnnct = PrepareRcvPattern(MzOceanBaseDefine.BCT_FERTILIZER);
			m_csRcvHmnFertilizerCnnct = PrepareRcvPattern(MzOceanBaseDefine.HUMAN_FERTILIZER);
			// The inner arrays get one slot per photosynthesis connection, starting at zero. The
			// outer arrays come from SetProperty, so it has to run before this.
			for (int lyrCnt = 0; lyrCnt < m_csOcnBacedlInf.m_lLayerNumber; lyrCnt++)
			{
				m_CnctReqN[lyrCnt] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
				m_CnctReqP[lyrCnt] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
				m_CnctReqSi[lyrCnt] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
				m_CnctReqFe[lyrCnt] = new double[m_csSndPhytoCnnct.m_RcvInfNum];
				for (int ii = 0; ii < m_csSndPhytoCnnct.m_RcvInfNum; ii++)
				{
					m_CnctReqN[lyrCnt][ii] = 0;
					m_CnctReqP[lyrCnt][ii] = 0;
					m_CnctReqSi[lyrCnt][ii] = 0;
					m_CnctReqFe[lyrCnt][ii] = 0;
				}
			}

			return bRtn;
		}

		protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
		{
			// Clear reseeds every layer with defaults before the configured initial masses
			// overwrite layers 0 and 1.
			m_OcLyrMdlInf.Clear();
			bool bRing = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

			if (csInitialData is McInitialInfo)
			{
				McInitialInfo csLcInitialInf = (McInitialInfo)csInitialData;
				// Keys exist only for layers 0 and 1, so at least two layers are needed. Deeper
				// layers keep the values Clear set.
				csLcInitialInf.GetInfo("N_TotalMass_L0", ref m_OcLyrMdlInf.m_N[0]);
				csLcInitialInf.GetInfo("N_TotalMass_L1", ref m_OcLyrMdlInf.m_N[1]);
				csLcInitialInf.GetInfo("P_TotalMass_L0", ref m_OcLyrMdlInf.m_P[0]);
				csLcInitialInf.GetInfo("P_TotalMass_L1", ref m_OcLyrMdlInf.m_P[1]);
				csLcInitialInf.GetInfo("Si_TotalMass_L0", ref m_OcLyrMdlInf.m_Si[0]);
				csLcInitialInf.GetInfo("Si_TotalMass_L1", ref m_OcLyrMdlInf.m_Si[1]);
				csLcInitialInf.GetInfo("Fe_TotalMass_L0", ref m_OcLyrMdlInf.m_Fe[0]);
				csLcInitialInf.GetInfo("Fe_TotalMass_L1", ref m_OcLyrMdlInf.m_Fe[1]);
				// The whole initial pool counts as available, so a send before any Calculate hands
				// out the initial pools.
				for (int ii = 0; ii < m_csOcnBacedlInf.m_lLayerNumber; ii++)
				{
					m_OcLyrMdlInf.m_AvailableN[ii] = m_OcLyrMdlInf.m_N[ii];
					m_OcLyrMdlInf.m_AvailableP[ii] = m_OcLyrMdlInf.m_P[ii];
					m_OcLyrMdlInf.m_AvailableSi[ii] = m_OcLyrMdlInf.m_Si[ii];
					m_OcLyrMdlInf.m_AvailableFe[ii] = m_OcLyrMdlInf.m_Fe[ii];
				}
			}

			return bRing;
		}

		protected override void ReceiveData()
		{
			ClearAllCalValue();
			ReceiveHmnFertilize();
			ReceiveFertilizer();
			// Requests are summed into arrays separate from the pools, so Calculate sees both this
			// step's fertilized pools and this step's requests.
			ReceivePhotosynthesis();
		}

		protected override void SendData()
		{

			// Relies on the request totals from ReceivePhotosynthesis and the grants set in
			// Calculate.
			SendPhotosynthesis();
			SendDEBUG();
		}

		protected virtual void ReceiveFertilizer()
		{
			// Each connection supplies one cell per layer with N, P, Si and Fe at data indices 0
			// to 3. Inputs from all connections add up.
			for (int ii = 0; ii < m_csRcvFertilizerCnnct.m_RcvInfNum; ii++)
			{
				HySCellData[] d1 = m_csRcvFertilizerCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();
				if (d1 != null)
				{
					for (int lyr = 0; lyr < m_csOcnBacedlInf.m_lLayerNumber; lyr++)
					{
						m_OcLyrMdlInf.m_N[lyr] += d1[lyr].m_dData[0];
						m_OcLyrMdlInf.m_P[lyr] += d1[lyr].m_dData[1];
						m_OcLyrMdlInf.m_Si[lyr] += d1[lyr].m_dData[2];
						m_OcLyrMdlInf.m_Fe[lyr] += d1[lyr].m_dData[3];
					}
				}
			}
		}
		protected virtual void ReceiveHmnFertilize()
		{
			for (int ii = 0; ii < m_csRcvHmnFertilizerCnnct.m_RcvInfNum; ii++)
			{
				HySCellData[] d1 = m_csRcvHmnFertilizerCnnct.m_csRcvInfArry[ii].GetInterpolatedCellD1();
				if (d1 != null)
				{
					// 深さはとりあえず最上段固定
					m_OcLyrMdlInf.m_N[0] += d1[0].m_dData[0];
					m_OcLyrMdlInf.m_P[0] += d1[0].m_dData[1];

					// Indices 2 and 3 carry Si particle mass and diameter, and indices 4 and 5 do
					// the same for Fe. A diameter of zero or less drops that particle input.
					// Otherwise AddIOPMass spreads the mass over the size classes around the
					// diameter.
					double dMass = d1[0].m_dData[2];
					double dDiam = d1[0].m_dData[3];
					if (dDiam > 0)
					{
						m_OcLyrMdlInf.AddIOPMass(MzOceanNutrientCalInfo.Si, 0, dMass, dDiam, m_OcLyrMdlInf.m_Density_Si);
					}

					dMass = d1[0].m_dData[4];
					dDiam = d1[0].m_dData[5];
					if (dDiam > 0)
					{
						m_OcLyrMdlInf.AddIOPMass(MzOceanNutrientCalInfo.Fe, 0, dMass, dDiam, m_OcLyrMdlInf.m_Density_Fe);
					}
				}
			}
		}
		protected virtual void ReceivePhotosynthesis()
		{
			for (int lyrCnt = 0; lyrCnt < m_csOcnBacedlInf.m_lLayerNumber; lyrCnt++)
			{
				// Seeding each total with 1e-8 keeps the divisions in SendPhotosynthesis finite
				// when nothing is requested. It also makes the shares sum to slightly under one.
				m_OcLyrMdlInf.m_ReqN[lyrCnt] = 0.00000001;
				m_OcLyrMdlInf.m_ReqP[lyrCnt] = 0.00000001;
				m_OcLyrMdlInf.m_ReqSi[lyrCnt] = 0.00000001;
				m_OcLyrMdlInf.m_ReqFe[lyrCnt] = 0.00000001;
			}
			for (int cnct = 0; cnct < m_csSndPhytoCnnct.m_RcvInfNum; cnct++)
			{
				HySCellData[] d1 = m_csSndPhytoCnnct.m_csRcvInfArry[cnct].GetInterpolatedCellD1();
				if (d1 != null)
				{
					for (int LayerNumber = 0; LayerNumber < m_csOcnBacedlInf.m_lLayerNumber; LayerNumber++)
					{
						m_OcLyrMdlInf.m_ReqN[LayerNumber] += d1[LayerNumber].m_dData[0];
						m_OcLyrMdlInf.m_ReqP[LayerNumber] += d1[LayerNumber].m_dData[1];
						m_OcLyrMdlInf.m_ReqSi[LayerNumber] += d1[LayerNumber].m_dData[2];
						m_OcLyrMdlInf.m_ReqFe[LayerNumber] += d1[LayerNumber].m_dData[3];
						// Each connection's value is kept beside the totals so its share can be
						// worked out at send time.
						m_CnctReqN[LayerNumber][cnct] = d1[LayerNumber].m_dData[0];
						m_CnctReqP[LayerNumber][cnct] = d1[LayerNumber].m_dData[1];
						m_CnctReqSi[LayerNumber][cnct] = d1[LayerNumber].m_dData[2];
						m_CnctReqFe[LayerNumber][cnct] = d1[LayerNumber].m_dData[3];
					}
				}
			}
		}

		protected virtual void SendPhotosynthesis()
		{
			// Each connection receives Available × its request ÷ total request. Example: with
			// Available N 0.5, requests 0.2 and 0.3, and a total of 0.5 + 1e-8, the connections
			// get about 0.2 and 0.3.
			for (int cnct = 0; cnct < m_csSndPhytoCnnct.m_RcvInfNum; cnct++)
			{
				HySCellData[] d1 = m_csSndPhytoCnnct.m_csSndInfArry[cnct].PrepareSendCellD1();
				if (d1 == null)
				{
					// A null buffer stops sending to this connection and to all later ones.
					break;
				}
				for (int LayerNumber = 0; LayerNumber < m_csOcnBacedlInf.m_lLayerNumber; LayerNumber++)
				{
					d1[LayerNumber].m_dData[0] = m_OcLyrMdlInf.m_AvailableN[LayerNumber]
						 * m_CnctReqN[LayerNumber][cnct] / m_OcLyrMdlInf.m_ReqN[LayerNumber];
					d1[LayerNumber].m_dData[1] = m_OcLyrMdlInf.m_AvailableP[LayerNumber]
						 * m_CnctReqP[LayerNumber][cnct] / m_OcLyrMdlInf.m_ReqP[LayerNumber];
					d1[LayerNumber].m_dData[2] = m_OcLyrMdlInf.m_AvailableSi[LayerNumber]
						 * m_CnctReqSi[LayerNumber][cnct] / m_OcLyrMdlInf.m_ReqSi[LayerNumber];
					d1[LayerNumber].m_dData[3] = m_OcLyrMdlInf.m_AvailableFe[LayerNumber]
						 * m_CnctReqFe[LayerNumber][cnct] / m_OcLyrMdlInf.m_ReqFe[LayerNumber];
				}
			}
		}

		protected virtual void SendDEBUG()
		{
			//通知先情報の作成
			for (int ii = 0; ii < m_csDebugSendCnnct.m_RcvInfNum; ii++)
			{
				HySCellData[] sendData1_1 = m_csDebugSendCnnct.m_csSndInfArry[ii].PrepareSendCellD1();
				if (sendData1_1 == null)
				{
					break;
				}
				// Reports the current dissolved pools, one cell per layer, in N, P, Si, Fe order.
				for (int jj = 0; jj < m_OcLyrMdlInf.m_lLayerNumber; jj++)
				{
					sendData1_1[jj].m_dData[0] = m_OcLyrMdlInf.m_N[jj];
					sendData1_1[jj].m_dData[1] = m_OcLyrMdlInf.m_P[jj];
					sendData1_1[jj].m_dData[2] = m_OcLyrMdlInf.m_Si[jj];
					sendData1_1[jj].m_dData[3] = m_OcLyrMdlInf.m_Fe[jj];
				}
			}
		}

		protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
		{
			double dDelTime = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;//秒から日にち変換

			for (int ii = 0; ii < m_csOcnBacedlInf.m_lLayerNumber; ii++)
			{
				// The grant is the smaller of pool and total request, so the subtraction below
				// cannot make the pool negative. Example: N 0.03 with a request of 0.05 grants
				// 0.03 and leaves 0; N 0.08 grants 0.05 and leaves 0.03.
				if (m_OcLyrMdlInf.m_N[ii] > m_OcLyrMdlInf.m_ReqN[ii])
				{
					m_OcLyrMdlInf.m_AvailableN[ii] = m_OcLyrMdlInf.m_ReqN[ii];
				}
				else
				{
					m_OcLyrMdlInf.m_AvailableN[ii] = m_OcLyrMdlInf.m_N[ii];
				}
				if (m_OcLyrMdlInf.m_P[ii] > m_OcLyrMdlInf.m_ReqP[ii])
				{
					m_OcLyrMdlInf.m_AvailableP[ii] = m_OcLyrMdlInf.m_ReqP[ii];
				}
				else
				{
					m_OcLyrMdlInf.m_AvailableP[ii] = m_OcLyrMdlInf.m_P[ii];
				}
				if (m_OcLyrMdlInf.m_Si[ii] > m_OcLyrMdlInf.m_ReqSi[ii])
				{
					m_OcLyrMdlInf.m_AvailableSi[ii] = m_OcLyrMdlInf.m_ReqSi[ii];
				}
				else
				{
					m_OcLyrMdlInf.m_AvailableSi[ii] = m_OcLyrMdlInf.m_Si[ii];
				}
				if (m_OcLyrMdlInf.m_Fe[ii] > m_OcLyrMdlInf.m_ReqFe[ii])
				{
					m_OcLyrMdlInf.m_AvailableFe[ii] = m_OcLyrMdlInf.m_ReqFe[ii];
				}
				else
				{
					m_OcLyrMdlInf.m_AvailableFe[ii] = m_OcLyrMdlInf.m_Fe[ii];
				}
			}

			for (int ii = 0; ii < m_csOcnBacedlInf.m_lLayerNumber; ii++)
			{
				// The granted amount leaves the dissolved pool here and is handed out later in
				// SendPhotosynthesis.
				m_OcLyrMdlInf.m_N[ii] -= m_OcLyrMdlInf.m_AvailableN[ii];
				m_OcLyrMdlInf.m_P[ii] -= m_OcLyrMdlInf.m_AvailableP[ii];
				m_OcLyrMdlInf.m_Si[ii] -= m_OcLyrMdlInf.m_AvailableSi[ii];
				m_OcLyrMdlInf.m_Fe[ii] -= m_OcLyrMdlInf.m_AvailableFe[ii];
			}
			// Sinking and dissolution run after the grants are fixed, so mass dissolved now can
			// only be granted in the next step.
			SinkingParticle();
			return 0;
		}


		/// <summary>
		/// Moves particulate Fe and Si down one layer, then returns part of each layer's particles
		/// to the dissolved pools. Always returns 0.
		/// </summary>
		protected int SinkingParticle()
		{
			double dLcDelTime = this.GetDeltaTime().GetTime();
			double v1 = 0, v2 = 0;
			// Depth of the lower edge of the second-deepest layer. DroppingV is given each layer's
			// mid-depth.
			double dLcHeight = m_OcLyrMdlInf.m_dDepth - m_OcLyrMdlInf.m_dLayerLength[m_OcLyrMdlInf.m_lLayerNumber - 1];
			// Layers are walked from the second-deepest up to the top, so mass pushed into a lower
			// layer is not moved again in the same step. The deepest layer has nowhere to send its
			// mass and keeps whatever reaches it.
			for (long lCnt = m_OcLyrMdlInf.m_lLayerNumber - 2; lCnt >= 0; lCnt--)
			{
				for (int sz = 0; sz < m_OcLyrMdlInf.m_iIOPSizeNum; sz++)
				{
					if (m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz] > 0.0)
					{
						// v1 is this step's fall distance, from DroppingV at the layer's
						// mid-depth. That distance as a fraction of the layer length is the share
						// of mass moved down, capped at all of it. Example: a 10 m layer, v1 of 2
						// m and mass 5 move 1 down.
						v1 = dLcDelTime * DroppingV(dLcHeight - (m_OcLyrMdlInf.m_dLayerLength[lCnt] / 2), m_OcLyrMdlInf.m_IOPSize[sz], m_OcLyrMdlInf.m_Density_Fe);
						if (v1 >= 0.0)
						{
							v2 = m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz] * (v1 / m_OcLyrMdlInf.m_dLayerLength[lCnt]);
							if (v2 > m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz])
							{
								v2 = m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz];
							}
							m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz] -= v2;
							m_OcLyrMdlInf.m_Mass_Fe[lCnt + 1][sz] += v2;
						}
					}
				}
				for (int sz = 0; sz < m_OcLyrMdlInf.m_iIOPSizeNum; sz++)
				{
					if (m_OcLyrMdlInf.m_Mass_Si[lCnt][sz] > 0.0)
					{
						// Same transfer for Si, using its own density.
						v1 = dLcDelTime * DroppingV(dLcHeight - (m_OcLyrMdlInf.m_dLayerLength[lCnt] / 2), m_OcLyrMdlInf.m_IOPSize[sz], m_OcLyrMdlInf.m_Density_Si);
						if (v1 >= 0.0)
						{
							v2 = m_OcLyrMdlInf.m_Mass_Si[lCnt][sz] * (v1 / m_OcLyrMdlInf.m_dLayerLength[lCnt]);
							if (v2 > m_OcLyrMdlInf.m_Mass_Si[lCnt][sz])
							{
								v2 = m_OcLyrMdlInf.m_Mass_Si[lCnt][sz];
							}
							m_OcLyrMdlInf.m_Mass_Si[lCnt][sz] -= v2;
							m_OcLyrMdlInf.m_Mass_Si[lCnt + 1][sz] += v2;
						}
					}
				}
				// Shifts the reference depth up to the bottom edge of the next layer.
				dLcHeight -= m_OcLyrMdlInf.m_dLayerLength[lCnt];
			}


			// Dissolve
			double dLcHgt = 0.0;
			double Temporary;
			for (long lCnt = 0; lCnt < m_OcLyrMdlInf.m_lLayerNumber; lCnt++)
			{
				// Dissolution scales with (temperature at the layer's mid-depth + 0.1) / 24.
				// dLcHgt holds the top depth of the current layer, counted from the surface.
				double TPW = (MzOceanModelElement.Temperature(dLcHgt + (m_csOcnBacedlInf.m_dLayerLength[lCnt] / 2)) + 0.1) / 24.0;
				for (int sz = 0; sz < m_OcLyrMdlInf.m_iIOPSizeNum; sz++)
				{
					// The same amount leaves the particle mass and enters the dissolved pool, so
					// the Fe and Si totals are kept.
					Temporary = TPW * m_OcLyrMdlInf.m_SpdDetritusDISSOLVE[lCnt] * m_OcLyrMdlInf.m_Dissolve_Fe * m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz];
					m_OcLyrMdlInf.m_Fe[lCnt] += Temporary;
					m_OcLyrMdlInf.m_Mass_Fe[lCnt][sz] -= Temporary;
					Temporary = TPW * m_OcLyrMdlInf.m_SpdDetritusDISSOLVE[lCnt] * m_OcLyrMdlInf.m_Dissolve_Si * m_OcLyrMdlInf.m_Mass_Si[lCnt][sz];
					m_OcLyrMdlInf.m_Si[lCnt] += Temporary;
					m_OcLyrMdlInf.m_Mass_Si[lCnt][sz] -= Temporary;
				}
				dLcHgt += m_csOcnBacedlInf.m_dLayerLength[lCnt];
			}
			return 0;
		}

		public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
		{
			base.SetProperty(csCellMdlPropertyInfo);
			//計算結果格納情報の取得(共通用)
			m_OcLyrMdlInf = (MzOceanNutrientCalInfo)m_csCalInfo;
			// Only the per-layer outer arrays are made here. CheckReceiveDataConnection sizes the
			// inner arrays once the connection count is known.
			m_CnctReqN = new double[m_OcLyrMdlInf.m_lLayerNumber][];
			m_CnctReqP = new double[m_OcLyrMdlInf.m_lLayerNumber][];
			m_CnctReqSi = new double[m_OcLyrMdlInf.m_lLayerNumber][];
			m_CnctReqFe = new double[m_OcLyrMdlInf.m_lLayerNumber][];

			if (csCellMdlPropertyInfo is McCellModelPropertyInfo)
			{
				McCellModelPropertyInfo csLcCellMdlPropertyInfo = (McCellModelPropertyInfo)csCellMdlPropertyInfo;
				// The densities set sinking speed in SinkingParticle, and the dissolve rates scale
				// dissolution there.
				csLcCellMdlPropertyInfo.GetInfo("m_Density_Si", ref m_OcLyrMdlInf.m_Density_Si);
				csLcCellMdlPropertyInfo.GetInfo("m_Dissolve_Si", ref m_OcLyrMdlInf.m_Dissolve_Si);
				csLcCellMdlPropertyInfo.GetInfo("m_Density_Fe", ref m_OcLyrMdlInf.m_Density_Fe);
				csLcCellMdlPropertyInfo.GetInfo("m_Dissolve_Fe", ref m_OcLyrMdlInf.m_Dissolve_Fe);
			}
			// Returns true even when the property object is of another type and nothing was read.
			return true;
		}
	}
}
