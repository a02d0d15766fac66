/*
 * Nekton calculation record: the zooplankton record with a different default maximum
 * proliferation.
 */
using MiteTro.BELVOLOR.Interface.Data;
using System;
namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

[Serializable]
public class MzOceanNektonsCalInfo : MzOceanZpoplanktonsCalInfo
{
	public MzOceanNektonsCalInfo()
	{
		// Replaces the inherited default for every new instance, including those made by Clone.
		m_dMaxProliferation = 0.01;
	}

	public override void Clear()
	{
		base.Clear();
	}

	public override void SetLayerNum(long iLayerNum)
	{
		base.SetLayerNum(iLayerNum);
	}

	public override McCalInfo Clone()
	{
		MzOceanNektonsCalInfo mzOceanNektonsCalInfo = new MzOceanNektonsCalInfo();
		mzOceanNektonsCalInfo.CopyInfo(this);
		return mzOceanNektonsCalInfo;
	}

	public override bool CopyInfo(McCalInfo csOrgInfo)
	{
		base.CopyInfo(csOrgInfo);
		// The cast only checks the source type and throws InvalidCastException on a mismatch.
		_ = (MzOceanNektonsCalInfo)csOrgInfo;
		return true;
	}
}
