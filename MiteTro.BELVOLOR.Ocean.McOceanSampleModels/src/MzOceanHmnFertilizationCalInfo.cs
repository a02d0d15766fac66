/*
 * Calculation record for the fertilization actor: running nitrogen, phosphorus, silicon and iron
 * masses, plus the particle sizes sent with silicon and iron. Clear restores default values, and
 * CopyInfo and Clone duplicate them.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using System;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

[Serializable]
public class MzOceanHmnFertilizationCalInfo : MzOceanHumanActCalInfo
{
	public double m_Si_Size = 2.0;

	public double m_Fe_Size = 2.0;

	public double m_IOPMass_Si = 0.01;

	public double m_IOPMass_Fe = 0.01;

	public double m_N_Fertilize = 0.0001;

	public double m_P_Fertilize = 0.0015;

	public override void SetLayerNum(long iLayerNum)
	{
		base.SetLayerNum(iLayerNum);
	}

	public override void Clear()
	{
		// Clear puts back the starting masses but keeps the sizes; SendFertilizer, by contrast,
		// sets the masses to zero.
		base.Clear();
		m_IOPMass_Si = 0.01;
		m_IOPMass_Fe = 0.01;
		m_N_Fertilize = 0.0001;
		m_P_Fertilize = 0.0015;
	}

	public override McCalInfo Clone()
	{
		MzOceanHmnFertilizationCalInfo mzOceanHmnFertilizationCalInfo = new MzOceanHmnFertilizationCalInfo();
		mzOceanHmnFertilizationCalInfo.CopyInfo(this);
		return mzOceanHmnFertilizationCalInfo;
	}

	public override bool CopyInfo(McCalInfo csOrgInfo)
	{
		base.CopyInfo(csOrgInfo);
		// The cast throws InvalidCastException unless the source is this type; Clone relies on it
		// to copy all six values.
		MzOceanHmnFertilizationCalInfo mzOceanHmnFertilizationCalInfo = (MzOceanHmnFertilizationCalInfo)csOrgInfo;
		m_Si_Size = mzOceanHmnFertilizationCalInfo.m_Si_Size;
		m_Fe_Size = mzOceanHmnFertilizationCalInfo.m_Fe_Size;
		m_IOPMass_Fe = mzOceanHmnFertilizationCalInfo.m_IOPMass_Fe;
		m_IOPMass_Si = mzOceanHmnFertilizationCalInfo.m_IOPMass_Si;
		m_N_Fertilize = mzOceanHmnFertilizationCalInfo.m_N_Fertilize;
		m_P_Fertilize = mzOceanHmnFertilizationCalInfo.m_P_Fertilize;
		return true;
	}
}
