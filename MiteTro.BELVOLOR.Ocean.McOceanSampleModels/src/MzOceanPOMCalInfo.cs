/*
 * Calculation info for POM that relies on the implicit default constructor. Clone makes a new
 * object and fills it through CopyInfo, which copies only the base-class state.
 */
using System;



using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  [Serializable]
  public class MzOceanPOMCalInfo : MzOceanModelElementCalInfo
  {
    public override McCalInfo Clone()
    {
      MzOceanPOMCalInfo obj = new MzOceanPOMCalInfo();
      obj.CopyInfo(this);

      return obj;
    }
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);

      return true;
    }
  }
}
