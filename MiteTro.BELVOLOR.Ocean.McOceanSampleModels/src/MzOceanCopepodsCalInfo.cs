/*
 * Calculation info for copepods that adds no state of its own. Clone builds a fresh instance and
 * fills it through CopyInfo, which copies only what the base class copies.
 */
using System;

using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  [Serializable]
  public class MzOceanCopepodsCalInfo : MzOceanZpoplanktonsCalInfo
  {
    public MzOceanCopepodsCalInfo()
    {
    }

    public override McCalInfo Clone()
    {
      MzOceanCopepodsCalInfo obj = new MzOceanCopepodsCalInfo();
      obj.CopyInfo(this);
      return obj;
    }

    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);

      // Reports success whatever the base CopyInfo did, so a failed base copy is not passed on to
      // the caller.
      return true;
    }
  }
}
