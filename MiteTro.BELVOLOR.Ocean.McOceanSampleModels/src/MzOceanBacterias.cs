/*
 * Simulates one bacteria population per ocean layer. It moves per-layer state through a fixed step
 * cycle: SetProperty loads coefficients and converts daily rates to the step length, Initialize
 * sets starting demands, ReceiveData takes in food, oxygen and predation for the step, Calculate
 * works out decay, growth, excretion and death, and SendData passes the results on. Two
 * calculation objects carry the state. m_KBctInf holds this model's masses, nutrients and
 * mass-balance totals. m_csOcnBacedlInf is the base model's info and supplies layer lengths,
 * captured mass and death ratio.
 */
using System;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
	public class MzOceanBacterias : MzOceanModelElement
	{
		/// <summary>
		/// Set in SetProperty by casting the base calculation info, so it is null until SetProperty
		/// has run.
		/// </summary>
		private MzOceanBacteriasCalInfo m_KBctInf;
		/// <summary>
		/// Outgoing connection for nutrients; rebuilt on each connection check.
		/// </summary>
		protected MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McPatternRdvSndTranInfoPair m_csSndFertilizerCnnct = new MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McPatternRdvSndTranInfoPair();
		protected override bool CheckReceiveDataConnection(ref MiteTro.BELVOLOR.Interface.Data.McStructErrorInfo csErrorInf, long lInputDataNum, MiteTro.BELVOLOR.Interface.Data.McReceiveCellDataIF[] csInputCellData)
		{
			// The base result is returned unchanged, and the fertilizer pattern is prepared
			// whatever that result is.
			bool result = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
			m_csSndFertilizerCnnct = PrepareSndPattern(MzOceanBaseDefine.BCT_FERTILIZER);
			return result;
		}
		protected virtual void SendDEBUG()
		{
			// Writes mass, O2 and CO2 per layer to every debug receiver; a null cell array ends
			// the whole loop, skipping the remaining receivers.
			for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
			{
				MiteTro.HYSSOP.CoreImpl.HSData.HySCellData[] celldata = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
				if (celldata == null)
				{
					break;
				}
				for (int j = 0; j < m_KBctInf.m_lLayerNumber; j++)
				{
					celldata[j].m_dData[0] = m_KBctInf.m_TotalSelfMass[j];
					celldata[j].m_dData[1] = m_KBctInf.m_O2[j];
					celldata[j].m_dData[2] = m_KBctInf.m_CO2[j];
				}
			}
		}
		protected override void ClearAllCalValue()
		{
			// Zeros death and the N, P, Fe and Si values per layer; ReceiveData calls this first
			// each step.
			for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++)
			{
				m_csOcnBacedlInf.m_Death[i] = 0.0;
				m_csOcnBacedlInf.m_N[i] = 0.0;
				m_csOcnBacedlInf.m_P[i] = 0.0;
				m_csOcnBacedlInf.m_Fe[i] = 0.0;
				m_csOcnBacedlInf.m_Si[i] = 0.0;
			}
		}
		protected override void ReceiveData()
		{
			ClearAllCalValue();
			// Shifts the current total to the previous one before new inputs arrive, so the
			// balance check in SendData compares this step with the last.
			m_KBctInf.d_PreTotalMass = m_KBctInf.d_NowTotalMass;
			for (int i = 0; i < m_KBctInf.m_lLayerNumber; i++)
			{
				m_KBctInf.m_PrvTotalSelfMass[i] = m_KBctInf.m_TotalSelfMass[i];
			}
			// Breathing, predation requests and predation are received in this order; the eaten
			// mass then summed into d_TotalIN comes from these inputs.
			ReceiveBREATHING();
			ReceiveReqPREDATION();
			ReceivePREDATION();
			m_KBctInf.d_TotalIN = 0.0;
			for (int j = 0; j < m_KBctInf.m_lLayerNumber; j++)
			{
				m_KBctInf.d_TotalIN += m_KBctInf.m_EatenMass[j];
			}
		}
		protected override void SendData()
		{
			SendPREDATION(m_csOcnBacedlInf.m_dCapturedMass, 0.1, 0.005);
			SendReqPREDATION(m_csOcnBacedlInf.m_ReqFoodMass);
			SendBREATHING();
			SendEXCRETION_DEATH(m_csOcnBacedlInf.m_dExcretionDencity, m_csOcnBacedlInf.m_dBulkDensity);
			SendFertilizer();
			SendDEBUG();
			// Mass-balance residual: change in total mass minus (inflow − outflow − decomposed);
			// it is zero when every unit of mass is accounted for.
			double dchk = m_KBctInf.d_NowTotalMass - m_KBctInf.d_PreTotalMass - (m_KBctInf.d_TotalIN - m_KBctInf.d_TotalOUT - m_KBctInf.d_Discompose);
			MiteTro.BELVOLOR.CoreImpl.Tool.McLog.DebugOut("MzOceanBacterias", "SendData", "細菌総量チェック:" + dchk.ToString() + " = " + (m_KBctInf.d_NowTotalMass - m_KBctInf.d_PreTotalMass).ToString() + " - " + (m_KBctInf.d_TotalIN - m_KBctInf.d_TotalOUT - m_KBctInf.d_Discompose).ToString());
		}
		protected virtual void SendFertilizer()
		{
			for (int i = 0; i < m_csSndFertilizerCnnct.m_RcvInfNum; i++)
			{
				MiteTro.HYSSOP.CoreImpl.HSData.HySCellData[] celldata = m_csSndFertilizerCnnct.m_csSndInfArry[i].PrepareSendCellD1();
				if (celldata == null)
				{
					break;
				}
				// Slots 0 to 3 carry N, P, Si and Fe, in that order.
				for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
				{
					celldata[j].m_dData[0] = m_KBctInf.m_N[j];
					celldata[j].m_dData[1] = m_KBctInf.m_P[j];
					celldata[j].m_dData[2] = m_KBctInf.m_Si[j];
					celldata[j].m_dData[3] = m_KBctInf.m_Fe[j];
				}
			}
		}
		protected override bool Initialize(ref MiteTro.BELVOLOR.Interface.Data.McPropertyInfoRoot csInitialData, long lInputDataNum, ref MiteTro.BELVOLOR.Interface.Data.McReceiveCellDataIF[] csInputCellData)
		{
			base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
			MiteTro.BELVOLOR.CoreImpl.Data.McInitialInfo csPrpty;
			// Without McInitialInfo the per-layer demands are left as they are and initialization
			// still reports success.
			if ((csPrpty = (csInitialData as MiteTro.BELVOLOR.CoreImpl.Data.McInitialInfo)) == null)
			{
				return true;
			}
			InitMass(ref csPrpty);
			m_KBctInf.d_NowTotalMass = 0.0;
			for (int i = 0; i < m_KBctInf.m_lLayerNumber; i++)
			{
				// Starting food demand scales with mass divided by the excretion ratio, e.g. EatK
				// 0.2, mass 3, ratio 0.6 gives 1.0.
				m_KBctInf.m_ReqFoodMass[i] = m_KBctInf.m_dEatK * m_KBctInf.m_TotalSelfMass[i] / m_KBctInf.m_dEexcretionRatio;
				m_KBctInf.m_ReqO2[i] = 1.0 / m_KBctInf.m_O2AbsRatio * m_KBctInf.m_TotalSelfMass[i] / m_KBctInf.m_dEexcretionRatio;
				// The first step assumes demand was fully met, so Calculate sees no shortage.
				m_KBctInf.m_EatenMass[i] = m_KBctInf.m_ReqFoodMass[i];
				m_KBctInf.m_O2[i] = m_KBctInf.m_ReqO2[i];
				// Ten percent of each layer's mass starts as captured, is removed from the stock
				// and counted as outflow.
				m_csOcnBacedlInf.m_TotalReqedPredationMass[i] = m_csOcnBacedlInf.m_TotalSelfMass[i] * 0.1;
				m_csOcnBacedlInf.m_dCapturedMass[i] = m_csOcnBacedlInf.m_TotalSelfMass[i] * 0.1;
				m_csOcnBacedlInf.m_TotalSelfMass[i] -= m_csOcnBacedlInf.m_dCapturedMass[i];
				m_KBctInf.d_TotalOUT += m_csOcnBacedlInf.m_dCapturedMass[i];
				m_KBctInf.d_NowTotalMass += m_KBctInf.m_TotalSelfMass[i];
			}
			m_KBctInf.d_PreTotalMass = m_KBctInf.d_NowTotalMass;
			return true;
		}
		protected override long Calculate(long lOnlyReceveDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
		{
			m_KBctInf.d_Discompose = 0.0;
			// Step length in days.
			double dtime = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
			double dpth = 0.0;
			for (int i2 = 0; i2 < m_KBctInf.m_lLayerNumber; i2++)
			{
				// An empty layer is treated as 1E-08 so that growth and excretion can still be
				// computed.
				double dmass = 1E-08;
				double ddead_tmass = 0.0;
				double ddiscmp_tmass = 0.0;
				double ddisc_food_tmass = 0.0;
				double ddisc_o2_tmass = 0.0;
				// Temperature at the layer's mid-depth scales every rate; 22.9 degrees gives a
				// factor of 1.0.
				double drate = (Temperature(dpth + m_csOcnBacedlInf.m_dLayerLength[i2] / 2.0) + 0.1) / 23.0;
				double deat_food = m_KBctInf.m_EatenMass[i2];
				if (m_KBctInf.m_TotalSelfMass[i2] > 0.0)
				{
					dmass = m_KBctInf.m_TotalSelfMass[i2];
					double dreq_food = drate * dmass * m_KBctInf.m_dEatK;
					// Ratio of food eaten to food needed; the tiny addend avoids division by zero.
					double drate_foodhl = m_KBctInf.m_EatenMass[i2] / (dreq_food + 1E-08);
					if (drate_foodhl < 0.99999999)
					{
						// The ratio is floored at 0.001, so a shortage decomposes at most 99.9% of
						// the mass. For example, mass 10, factor 1, EatK 0.2 gives a need of 2;
						// eating 1 gives a ratio of 0.5, so 5 decomposes.
						if (drate_foodhl < 0.001)
						{
							drate_foodhl = 0.001;
						}
						ddisc_food_tmass = dmass * (1.0 - drate_foodhl);
					}
					double dreq_o2 = drate * dmass * m_KBctInf.m_O2AbsRatio;
					double drate_o2hl = m_KBctInf.m_O2[i2] / (dreq_o2 + 1E-09);
					if (drate_o2hl < 0.99999999)
					{
						if (drate_o2hl < 0.001)
						{
							drate_o2hl = 0.001;
						}
						ddisc_o2_tmass = dmass * (1.0 - drate_o2hl);
					}
					// Only the worse of the food and oxygen shortages is applied, not both.
					if (ddisc_food_tmass > ddisc_o2_tmass)
					{
						ddiscmp_tmass = ddisc_food_tmass;
					}
					else
					{
						ddiscmp_tmass = ddisc_o2_tmass;
					}
					dmass -= ddiscmp_tmass;
				}
				// Food and oxygen surpluses left after maintenance; they bound growth below.
				double dslfdemd = deat_food - drate * dmass * m_KBctInf.m_dEatK;
				double dslfdemo = m_KBctInf.m_O2[i2] - drate * dmass * m_KBctInf.m_O2AbsRatio;
				// Growth is the smallest of the maximum rate, the food surplus, the scaled food
				// surplus and the scaled oxygen surplus, and is never negative.
				double dprolife = drate * dmass * m_KBctInf.m_dMaxProliferation;
				if (dprolife > dslfdemd)
				{
					dprolife = dslfdemd;
				}
				double dsumprolifered = drate * dslfdemd;
				if (dsumprolifered < dprolife)
				{
					dprolife = dsumprolifered;
				}
				double dprolifero = drate * dslfdemo;
				if (dprolifero < dprolife)
				{
					dprolife = dprolifero;
				}
				if (dprolife < 0.0)
				{
					dprolife = 0.0;
				}
				// Excretion covers maintenance plus a share of new growth; it consumes O2 and
				// releases CO2 and N, P, Si and Fe in fixed proportions.
				double dexcrete = drate * dmass * m_KBctInf.m_dEatK * m_KBctInf.m_dEexcretionRatio;
				dexcrete += drate * dprolife * m_KBctInf.m_dEexcretionRatio;
				if (dexcrete < 0.0)
				{
					dexcrete = 0.0;
				}
				m_KBctInf.d_Discompose += dexcrete;
				m_KBctInf.m_O2[i2] -= m_KBctInf.m_O2AbsRatio * dexcrete;
				m_KBctInf.m_CO2[i2] += m_KBctInf.m_CO2GenRatio * dexcrete;
				m_KBctInf.m_N[i2] += dexcrete * m_KBctInf.m_DkK_N;
				m_KBctInf.m_P[i2] += dexcrete * m_KBctInf.m_DkK_P;
				m_KBctInf.m_Si[i2] += dexcrete * m_KBctInf.m_DkK_Si;
				m_KBctInf.m_Fe[i2] += dexcrete * m_KBctInf.m_DkK_Fe;
				// The death ratio is applied after growth; the survivors keep at least 1E-08 so
				// the layer never empties.
				m_KBctInf.m_TotalSelfMass[i2] = (dmass + dprolife) * (1.0 - m_csOcnBacedlInf.m_dDeathRatio);
				ddead_tmass += (dmass + dprolife) * m_csOcnBacedlInf.m_dDeathRatio;
				if (m_KBctInf.m_TotalSelfMass[i2] < 1E-08)
				{
					m_KBctInf.m_TotalSelfMass[i2] = 1E-08;
				}
				m_KBctInf.m_Death[i2] = ddead_tmass;
				// Whatever was eaten but not turned into growth, excretion or death is counted as
				// excreted mass.
				m_KBctInf.m_ExcretionMass[i2] = m_KBctInf.m_EatenMass[i2] - dprolife;
				m_KBctInf.m_ExcretionMass[i2] -= dexcrete;
				m_KBctInf.m_ExcretionMass[i2] -= m_KBctInf.m_Death[i2];
				// Advances the depth so the next layer's mid-depth is correct.
				dpth += m_csOcnBacedlInf.m_dLayerLength[i2];
			}
			// Captured mass from CalCapture is subtracted below, so the call must come before the
			// second loop.
			CalCapture();
			dpth = 0.0;
			MzOceanAreaColumnModelCalInfo oacalinfo = GetOceanAreaColumnCalInfo();
			m_KBctInf.d_NowTotalMass = 0.0;
			m_KBctInf.d_TotalOUT = 0.0;
			for (int j = 0; j < m_KBctInf.m_lLayerNumber; j++)
			{
				// Same temperature factor as above, recomputed from the top.
				double dtemp = (Temperature(dpth + m_csOcnBacedlInf.m_dLayerLength[j] / 2.0) + 0.1) / 23.0;
				m_KBctInf.m_ExcretionMass[j] -= m_KBctInf.m_dCapturedMass[j];
				if (m_KBctInf.m_ExcretionMass[j] < 0.0)
				{
					m_KBctInf.m_ExcretionMass[j] = 0.0;
				}
				// Next step's food and O2 requests assume the mass could grow by the full per-step
				// proliferation.
				double dtotal = m_KBctInf.m_TotalSelfMass[j] * (1.0 + m_KBctInf.m_dMaxProliferation);
				m_KBctInf.m_ReqFoodMass[j] = dtemp * m_KBctInf.m_dEatK * dtotal;
				m_KBctInf.m_ReqO2[j] = dtemp * m_KBctInf.m_O2AbsRatio * dtotal * m_KBctInf.m_dEexcretionRatio;
				// Adds this population's mass into the area column's per-layer total.
				oacalinfo.m_TotalSelfMass[j] += m_KBctInf.m_TotalSelfMass[j];
				m_KBctInf.d_NowTotalMass += m_KBctInf.m_TotalSelfMass[j];
				m_KBctInf.d_TotalOUT += m_csOcnBacedlInf.m_dCapturedMass[j] + m_csOcnBacedlInf.m_Death[j] + m_csOcnBacedlInf.m_ExcretionMass[j];
				dpth += m_csOcnBacedlInf.m_dLayerLength[j];
			}
			return 0L;
		}
		public override bool SetProperty(MiteTro.BELVOLOR.Interface.Data.McCellModelPropertyIF csCellMdlPropertyInfo)
		{
			base.SetProperty(csCellMdlPropertyInfo);
			m_KBctInf = (MzOceanBacteriasCalInfo)m_csCalInfo;
			MiteTro.BELVOLOR.CoreImpl.Data.McCellModelPropertyInfo csPrpty;
			if ((csPrpty = (csCellMdlPropertyInfo as MiteTro.BELVOLOR.CoreImpl.Data.McCellModelPropertyInfo)) == null)
			{
				return true;
			}
			// The step time must be set before the rates below are converted with it.
			m_csDltTime = new MiteTro.HYSSOP.CoreImpl.HSData.HySTime(csPrpty.GetStepTime());
			SetLayerProperty(ref csPrpty);
			SetMetabolism(ref csPrpty);
			SetMetabolism2(ref csPrpty);
			SetEexcretion(ref csPrpty);
			SetDeath(ref csPrpty);
			csPrpty.GetInfo("m_CapturedRatio", ref m_KBctInf.m_CapturedRatio);
			csPrpty.GetInfo("m_DkK_N", ref m_KBctInf.m_DkK_N);
			csPrpty.GetInfo("m_DkK_P", ref m_KBctInf.m_DkK_P);
			csPrpty.GetInfo("m_DkK_Si", ref m_KBctInf.m_DkK_Si);
			csPrpty.GetInfo("m_DkK_Fe", ref m_KBctInf.m_DkK_Fe);
			double dstep = m_csDltTime.TotalSec() / MzOceanBaseDefine.ONEDAY_SEC;
			// Daily fractions are converted to per-step ones by compounding survival: 0.19 per day
			// over half a day gives 1 − 0.81^0.5 = 0.1.
			m_KBctInf.m_CapturedRatio = 1.0 - Math.Pow(1.0 - m_KBctInf.m_CapturedRatio, dstep);
			m_KBctInf.m_dDeathRatio = 1.0 - Math.Pow(1.0 - m_KBctInf.m_dDeathRatio, dstep);
			// Proliferation is compounded as a gain, e.g. 8 per day over half a day gives 9^0.5 - 1
			// = 2.
			m_KBctInf.m_dMaxProliferation = Math.Pow(1.0 + m_KBctInf.m_dMaxProliferation, dstep) - 1.0;
			return true;
		}
	}
}
