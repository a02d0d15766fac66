/*
 * Calculation record for the fishing actor: the catch for each layer, the remaining required mass
 * and the trading values. SetLayerNum allocates the array sized by layer.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using System;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

[Serializable]
public class MzOceanHmnFishingCalInfo : MzOceanHumanActCalInfo
{
	public double m_TotalReqFishMass;

	public double[] m_CatchFishMass;

	public override void SetLayerNum(long iLayerNum)
	{
		base.SetLayerNum(iLayerNum);
		// The array is reallocated on each call, so earlier catch values are lost.
		m_CatchFishMass = new double[m_lLayerNumber];
		for (int i = 0; i < m_lLayerNumber; i++)
		{
			m_CatchFishMass[i] = 0.0;
		}
	}

	public override void Clear()
	{
		base.Clear();
		// Clear relies on SetLayerNum having allocated the array. It resets the unit cost to 0.001
		// and zeroes cash and feed capability, but leaves m_TotalReqFishMass as it is.
		for (int i = 0; i < m_lLayerNumber; i++)
		{
			m_CatchFishMass[i] = 0.0;
		}
		m_dNowUnitCost = 0.001;
		m_dNowDealingChash = 0.0;
		m_dNextDealingChash = 0.0;
		m_dFeedCapability = 0.0;
	}

	public override McCalInfo Clone()
	{
		MzOceanHmnFishingCalInfo mzOceanHmnFishingCalInfo = new MzOceanHmnFishingCalInfo();
		mzOceanHmnFishingCalInfo.CopyInfo(this);
		return mzOceanHmnFishingCalInfo;
	}

	public override bool CopyInfo(McCalInfo csOrgInfo)
	{
		base.CopyInfo(csOrgInfo);
		MzOceanHmnFishingCalInfo mzOceanHmnFishingCalInfo = (MzOceanHmnFishingCalInfo)csOrgInfo;
		// Allocates a fresh array sized by this object's m_lLayerNumber after base.CopyInfo, so
		// the source must hold at least that many entries.
		m_CatchFishMass = new double[m_lLayerNumber];
		for (int i = 0; i < m_lLayerNumber; i++)
		{
			m_CatchFishMass[i] = mzOceanHmnFishingCalInfo.m_CatchFishMass[i];
		}
		m_dNowUnitCost = mzOceanHmnFishingCalInfo.m_dNowUnitCost;
		m_dNowDealingChash = mzOceanHmnFishingCalInfo.m_dNowDealingChash;
		m_dNextDealingChash = mzOceanHmnFishingCalInfo.m_dNextDealingChash;
		m_dFeedCapability = mzOceanHmnFishingCalInfo.m_dFeedCapability;
		m_TotalReqFishMass = mzOceanHmnFishingCalInfo.m_TotalReqFishMass;
		return true;
	}
}
