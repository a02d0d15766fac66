/*
 * A human fishing cell that asks for fish by predation and passes the catch to buyers on the
 * fish-product link in proportion to their cash offers. Each step, ReceiveData takes in predation
 * results, buyers' offers and O2. Calculate turns next-deal cash into a required fish mass, splits
 * it over the top three layers, books the catch and charges its cost against that cash. SendData
 * then requests the new mass, sells the catch, emits CO2 and writes debug values.
 * FishSellerReceive must run before FishSellerSend, because it sets the sale ratios.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

public class MzOceanHmnFishing : MzOceanHumanAct
{
	/// <summary>
	/// Typed view of m_csCalInfo, bound in SetProperty.
	/// </summary>
	protected MzOceanHmnFishingCalInfo m_HmnFishInf;

	protected McPatternRdvSndTranInfoPair m_csRcvDmyBuyFishCnnct = new McPatternRdvSndTranInfoPair();

	/// <summary>
	/// Buyer link: its receive side carries the offers and its send side carries the catch.
	/// </summary>
	protected McPatternRdvSndTranInfoPair m_csSndSellFishCnnct = new McPatternRdvSndTranInfoPair();

	protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
	{
		bool bRet = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);
		(McPatternRdvSndTranInfoPair, McPatternRdvSndTranInfoPair) csFishPatterns = PrepareRcvSndPattern(MzOceanBaseDefine.PRODUCT_FISH);
		m_csRcvDmyBuyFishCnnct = csFishPatterns.Item1;
		m_csSndSellFishCnnct = csFishPatterns.Item2;
		return bRet;
	}

	protected override void ReceiveData()
	{
		ReceivePREDATION();
		FishSellerReceive();
		ReceiveO2Consumption();
	}

	protected override void SendData()
	{
		SendReqPREDATION(m_HmnFishInf.m_ReqFoodMass);
		FishSellerSend();
		SendCO2Emission();
		SendDEBUG();
	}

	protected virtual void FishSellerReceive()
	{
		// Starts at 1e-8 rather than zero so that the ratio division stays finite when no buyer
		// offers anything; the ratios then sum to just under one.
		double dTotalNextCash = 1E-08;
		for (int i = 0; i < m_csSndSellFishCnnct.m_RcvInfNum; i++)
		{
			HySCellData[] csCellData = m_csSndSellFishCnnct.m_csRcvInfArry[i].GetInterpolatedCellD1();
			if (csCellData != null)
			{
				m_HmnFishInf.m_dNowDealingChash += csCellData[0].m_dData[0];
				m_HmnFishInf.m_dNextDealingChash += csCellData[0].m_dData[1];
				dTotalNextCash += csCellData[0].m_dData[1];
				// The raw offer is stored for each buyer and normalised below; for example, offers
				// of 30 and 10 give ratios of about 0.75 and 0.25.
				m_csSndSellFishCnnct.m_dRcvRatioData[i][0] = csCellData[0].m_dData[1];
			}
		}
		for (int j = 0; j < m_csSndSellFishCnnct.m_RcvInfNum; j++)
		{
			m_csSndSellFishCnnct.m_dSendRatioData[j][0] = m_csSndSellFishCnnct.m_dRcvRatioData[j][0] / dTotalNextCash;
		}
	}

	protected virtual void FishSellerSend()
	{
		double dTotalFoodMass = 0.0;
		// Only layers 0 to 2 count toward food mass, matching the layers Calculate requests.
		for (int i = 0; i < 3; i++)
		{
			dTotalFoodMass += m_HmnFishInf.m_TotalFoodMass[i];
		}
		for (int j = 0; j < m_csSndSellFishCnnct.m_RcvInfNum; j++)
		{
			HySCellData[] csCellData = m_csSndSellFishCnnct.m_csSndInfArry[j].PrepareSendCellD1();
			if (csCellData == null)
			{
				break;
			}
			csCellData[0].m_dData[0] = m_HmnFishInf.m_CatchFishMass[0] * m_csSndSellFishCnnct.m_dSendRatioData[j][0];
			csCellData[0].m_dData[1] = m_HmnFishInf.m_CatchFishMass[1] * m_csSndSellFishCnnct.m_dSendRatioData[j][0];
			csCellData[0].m_dData[2] = m_HmnFishInf.m_CatchFishMass[2] * m_csSndSellFishCnnct.m_dSendRatioData[j][0];
			csCellData[0].m_dData[3] = m_HmnFishInf.m_dNowUnitCost;
			csCellData[0].m_dData[4] = m_HmnFishInf.m_dFeedCapability;
			// Feed capability is capped at a thousandth of the total food mass: with a total of
			// 5000 and a capability of 8, slot 4 carries 5.
			if (dTotalFoodMass * 0.001 < m_HmnFishInf.m_dFeedCapability)
			{
				csCellData[0].m_dData[4] = dTotalFoodMass * 0.001;
			}
		}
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
			csCellData[0].m_dData[0] = m_HmnFishInf.m_CatchFishMass[0];
			csCellData[0].m_dData[1] = m_HmnFishInf.m_CatchFishMass[1];
			csCellData[0].m_dData[2] = m_HmnFishInf.m_CatchFishMass[2];
			csCellData[0].m_dData[3] = m_HmnFishInf.m_dFeedCapability;
			csCellData[0].m_dData[4] = m_HmnFishInf.m_TotalReqFishMass;
			csCellData[0].m_dData[5] = m_HmnFishInf.m_dNextDealingChash;
		}
	}

	protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
	{
		if (csInitialData is McInitialInfo)
		{
			// Turns the daily CO2 figure from SetProperty into per-step CO2 and O2 amounts.
			double dStepDays = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
			m_HmnFishInf.m_HmnCO2Emission = m_HmnFishInf.m_HmnCO2EmissionDay * dStepDays;
			m_HmnFishInf.m_HmnReqO2 = MzOceanBaseDefine.HMN_O2_REQ * m_HmnFishInf.m_HmnCO2EmissionDay * dStepDays;
		}
		return true;
	}

	protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
	{
		double dStepDays = m_csDltTime.GetTime() / MzOceanBaseDefine.ONEDAY_SEC;
		// Example: cash of 2 at a unit cost of 0.001 buys 2000 units; times 10000, divided by an
		// m_dFace of 1e7, over a one-day step, the need is 2, split below as 0.8, 1.0 and 0.2. The
		// unit cost must be nonzero.
		m_HmnFishInf.m_TotalReqFishMass = 10000.0 * (m_HmnFishInf.m_dNextDealingChash / m_HmnFishInf.m_dNowUnitCost) * (1.0 / MzOceanModelElementCalInfo.m_dFace) * dStepDays;
		m_HmnFishInf.m_ReqFoodMass[0] = m_HmnFishInf.m_TotalReqFishMass * 0.4;
		m_HmnFishInf.m_ReqFoodMass[1] = m_HmnFishInf.m_TotalReqFishMass * 0.5;
		m_HmnFishInf.m_ReqFoodMass[2] = m_HmnFishInf.m_TotalReqFishMass * 0.1;
		// Indices 0 to 2 are written unconditionally, so the arrays need at least three layers;
		// deeper layers get no request.
		for (int i = 3; i < m_HmnFishInf.m_lLayerNumber; i++)
		{
			m_HmnFishInf.m_ReqFoodMass[i] = 0.0;
		}
		double dTotalCatch = 0.0;
		for (int j = 0; j < m_HmnFishInf.m_lLayerNumber; j++)
		{
			// Eaten mass is scaled by 1e-6 and m_dFace to give the catch that is booked and sold
			// this step.
			m_HmnFishInf.m_CatchFishMass[j] = m_csOcnBacedlInf.m_EatenMass[j] * 1E-06 * MzOceanModelElementCalInfo.m_dFace;
			dTotalCatch += m_HmnFishInf.m_CatchFishMass[j];
		}
		m_HmnFishInf.m_TotalReqFishMass -= dTotalCatch;
		// The catch is charged at the current unit cost against next-deal cash, after being taken
		// off the remaining need.
		m_HmnFishInf.m_dNextDealingChash -= m_HmnFishInf.m_dNowUnitCost * dTotalCatch;
		m_HmnFishInf.m_HmnRcvO2 -= m_HmnFishInf.m_HmnReqO2;
		return 0L;
	}

	public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
	{
		base.SetProperty(csCellMdlPropertyInfo);
		m_HmnFishInf = (MzOceanHmnFishingCalInfo)m_csCalInfo;
		if (csCellMdlPropertyInfo is McCellModelPropertyInfo mcCellModelPropertyInfo)
		{
			SetHumanActionSpanTime(ref mcCellModelPropertyInfo);
			m_HmnFishInf.m_HmnCO2EmissionDay = GetHumanActionCO2Emission(ref mcCellModelPropertyInfo);
			// Reads the starting unit cost from the cell property named m_dNowUnitCost.
			mcCellModelPropertyInfo.GetInfo("m_dNowUnitCost", ref m_HmnFishInf.m_dNowUnitCost);
		}
		return true;
	}
}
