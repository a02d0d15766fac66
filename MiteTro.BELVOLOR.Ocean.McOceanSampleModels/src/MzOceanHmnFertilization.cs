/*
 * A human-activity cell that collects fertilizer from its inputs, holds it between steps and
 * passes it on once enough time has built up, while it also emits CO2 and uses O2 every step.
 * SetProperty binds the typed calculation record and reads the activity span and the daily CO2
 * figure. Initialize turns that daily figure into per-step amounts, and CheckReceiveDataConnection
 * wires the fertilizer and CO2 links. Each step, ReceiveData adds incoming fertilizer to the
 * running totals, Calculate deducts the O2 need, and SendData releases and zeroes the totals only
 * when the span has elapsed.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

public class MzOceanHmnFertilization : MzOceanHumanAct
{
	/// <summary>
	/// Typed view of m_csCalInfo, bound in SetProperty; it holds the fertilizer totals that carry
	/// over between steps.
	/// </summary>
	protected MzOceanHmnFertilizationCalInfo m_HmnFrtInf;

	/// <summary>
	/// Input links read by ReceiveFertilize; the values from every connection are summed.
	/// </summary>
	protected McPatternRdvSndTranInfoPair m_csRcvHmnFertilizerCnnct = new McPatternRdvSndTranInfoPair();

	/// <summary>
	/// Receivers of the released fertilizer; SendFertilizer splits the totals equally among them.
	/// </summary>
	protected McPatternRdvSndTranInfoPair m_csSndHmnFertilizerCnnct = new McPatternRdvSndTranInfoPair();

	/// <summary>
	/// Seconds counted toward the next release; SendData keeps any remainder past the span so that
	/// later releases do not drift.
	/// </summary>
	protected double m_WorkTime;

	protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
	{
		bool bRet = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
		m_csRcvHmnFertilizerCnnct = PrepareRcvPattern(MzOceanBaseDefine.EC_HUMAN_FERTILIZER);
		m_csSndHmnFertilizerCnnct = PrepareSndPattern(MzOceanBaseDefine.HUMAN_FERTILIZER);
		(McPatternRdvSndTranInfoPair, McPatternRdvSndTranInfoPair) csCO2Patterns = PrepareRcvSndPattern(MzOceanBaseDefine.CO2_EMISSION);
		m_csRcvCO2DmyCnnct = csCO2Patterns.Item1;
		m_csSndCO2EmissionCnnct = csCO2Patterns.Item2;
		return bRet;
	}

	protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
	{
		base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);
		if (csInitialData is McInitialInfo)
		{
			// Example: a step a quarter of ONEDAY_SEC long gives dStepDays 0.25, so the per-step
			// emission and O2 need are a quarter of the daily figure read in SetProperty.
			double dStepDays = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
			base.m_HmnActInf.m_HmnCO2Emission = base.m_HmnActInf.m_HmnCO2EmissionDay * dStepDays;
			base.m_HmnActInf.m_HmnReqO2 = MzOceanBaseDefine.HMN_O2_REQ * base.m_HmnActInf.m_HmnCO2EmissionDay * dStepDays;
		}
		// Returns true whatever the base call reported.
		return true;
	}

	protected override void ReceiveData()
	{
		// ClearAllCalValue clears only the deaths; the fertilizer masses build up until they
		// are released.
		ClearAllCalValue();
		ReceiveFertilize();
		ReceiveO2Consumption();
	}

	protected override void SendData()
	{
		// Example: with a span three steps long, fertilizer goes out on every third step, while
		// CO2 goes out on every step.
		m_WorkTime += m_csDltTime.TotalSec();
		if (m_WorkTime >= base.m_HmnActInf.m_HmnActTimeSpan)
		{
			m_WorkTime -= base.m_HmnActInf.m_HmnActTimeSpan;
			// Debug goes first because SendFertilizer zeroes the masses, so debug reports the
			// totals being released.
			SendDEBUG();
			SendFertilizer();
		}
		SendCO2Emission();
	}

	protected virtual void ReceiveFertilize()
	{
		double dFace = MzOceanModelElementCalInfo.m_dFace;
		// Each incoming mass is multiplied by 1e6 and divided by the static m_dFace before it is
		// added; for example, 0.5 with an m_dFace of 1e6 adds 0.5.
		double dScale = 1000000.0;
		for (int i = 0; i < m_csRcvHmnFertilizerCnnct.m_RcvInfNum; i++)
		{
			HySCellData[] csCellData = m_csRcvHmnFertilizerCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
			if (csCellData != null)
			{
				m_HmnFrtInf.m_N_Fertilize += csCellData[0].m_dData[0] * dScale / dFace;
				m_HmnFrtInf.m_P_Fertilize += csCellData[0].m_dData[1] * dScale / dFace;
				m_HmnFrtInf.m_IOPMass_Si += csCellData[0].m_dData[2] * dScale / dFace;
				// Sizes are not summed: a positive value replaces the stored size, and zero or a
				// negative value keeps the old one, so the last positive sender wins.
				if (csCellData[0].m_dData[3] > 0.0)
				{
					m_HmnFrtInf.m_Si_Size = csCellData[0].m_dData[3];
				}
				m_HmnFrtInf.m_IOPMass_Fe += csCellData[0].m_dData[4] * dScale / dFace;
				if (csCellData[0].m_dData[5] > 0.0)
				{
					m_HmnFrtInf.m_Fe_Size = csCellData[0].m_dData[5];
				}
			}
		}
	}

	protected virtual void SendFertilizer()
	{
		// With no receivers the method returns before the reset, so the totals keep building up.
		if (m_csSndHmnFertilizerCnnct.m_RcvInfNum <= 0)
		{
			return;
		}
		// Example: with four receivers, each gets a quarter of every mass, while the sizes go out
		// whole.
		double dShare = 1.0 / m_csSndHmnFertilizerCnnct.m_RcvInfNum;
		for (int i = 0; i < m_csSndHmnFertilizerCnnct.m_RcvInfNum; i++)
		{
			HySCellData[] csCellData = m_csSndHmnFertilizerCnnct.m_csSndInfArry[i].PrepareSendCellD1();
			if (csCellData == null)
			{
				break;
			}
			csCellData[0].m_dData[0] = dShare * m_HmnFrtInf.m_N_Fertilize;
			csCellData[0].m_dData[1] = dShare * m_HmnFrtInf.m_P_Fertilize;
			csCellData[0].m_dData[2] = dShare * m_HmnFrtInf.m_IOPMass_Si;
			csCellData[0].m_dData[3] = m_HmnFrtInf.m_Si_Size;
			csCellData[0].m_dData[4] = dShare * m_HmnFrtInf.m_IOPMass_Fe;
			csCellData[0].m_dData[5] = m_HmnFrtInf.m_Fe_Size;
		}
		// Only the masses are zeroed; the sizes carry over to the next release.
		m_HmnFrtInf.m_N_Fertilize = 0.0;
		m_HmnFrtInf.m_P_Fertilize = 0.0;
		m_HmnFrtInf.m_IOPMass_Si = 0.0;
		m_HmnFrtInf.m_IOPMass_Fe = 0.0;
	}

	protected virtual void SendDEBUG()
	{
		for (int i = 0; i < m_csDebugSendCnnct.m_RcvInfNum; i++)
		{
			HySCellData[] csCellData = m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();
			if (csCellData == null)
			{
				break;
			}
			csCellData[0].m_dData[0] = m_HmnFrtInf.m_N_Fertilize;
			csCellData[0].m_dData[1] = m_HmnFrtInf.m_P_Fertilize;
			csCellData[0].m_dData[2] = m_HmnFrtInf.m_IOPMass_Si;
			csCellData[0].m_dData[3] = m_HmnFrtInf.m_IOPMass_Fe;
		}
	}

	protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
	{
		// Deducts the per-step O2 need worked out in Initialize from m_HmnRcvO2.
		base.m_HmnActInf.m_HmnRcvO2 -= base.m_HmnActInf.m_HmnReqO2;
		return 0L;
	}

	public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
	{
		base.SetProperty(csCellMdlPropertyInfo);
		// The cast requires m_csCalInfo to be a MzOceanHmnFertilizationCalInfo; otherwise it
		// throws InvalidCastException.
		m_HmnFrtInf = (MzOceanHmnFertilizationCalInfo)m_csCalInfo;
		if (csCellMdlPropertyInfo is McCellModelPropertyInfo mcCellModelPropertyInfo)
		{
			SetHumanActionSpanTime(ref mcCellModelPropertyInfo);
			// Initialize derives the per-step CO2 and O2 amounts from this daily value.
			m_HmnFrtInf.m_HmnCO2EmissionDay = GetHumanActionCO2Emission(ref mcCellModelPropertyInfo);
		}
		return true;
	}
}
