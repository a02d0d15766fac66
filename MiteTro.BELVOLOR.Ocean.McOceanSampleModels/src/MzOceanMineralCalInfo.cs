/*
 * Calculation info for the mineral element with no extra state. Clone constructs an empty instance
 * and copies this one into it through CopyInfo.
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
  public class MzOceanMineralCalInfo : MzOceanModelElementCalInfo
  {
    public MzOceanMineralCalInfo()
    {
    }

    public override McCalInfo Clone()
    {
      MzOceanMineralCalInfo obj = new MzOceanMineralCalInfo();
      obj.CopyInfo(this);

      return obj;
    }
    /// <summary>
    /// Unlike its sibling CalInfo classes, this passes on the base CopyInfo result instead of
    /// always returning true.
    /// </summary>
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      // No extra fields; copies base state only.
      return base.CopyInfo(csOrgInfo);
    }
  }
}
