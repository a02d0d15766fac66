/*
 * Calculation info for inorganic particulates that keeps only the base-class state. Clone depends
 * on CopyInfo: it constructs an empty object and copies this one into it, so any field added here
 * has to be handled in CopyInfo as well, or clones will keep only the constructor defaults.
 */
using System;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;


using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

using MiteTro.BELVOLOR.CoreImpl.Tool;

using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  [Serializable]
  public class MzOceanInorganicParticulatesCalInfo : MzOceanModelElementCalInfo
  {
    public MzOceanInorganicParticulatesCalInfo()
    {
    }

    public override void Clear()
    {
      base.Clear();
    }

    public override McCalInfo Clone()
    {
      MzOceanInorganicParticulatesCalInfo obj = new MzOceanInorganicParticulatesCalInfo();
      obj.CopyInfo(this);

      return obj;
    }
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);

      // The base CopyInfo result is dropped, so callers always see success.
      return true;
    }
  }
}
