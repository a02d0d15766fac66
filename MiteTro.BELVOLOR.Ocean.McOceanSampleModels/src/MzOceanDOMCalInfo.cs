/*
 * Calculation info for the DOM element with no fields of its own; Clear, Clone and CopyInfo all
 * defer to MzOceanModelElementCalInfo. Clone creates an empty instance and fills it through
 * CopyInfo(this), so a field added here must also be copied in CopyInfo to survive cloning.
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
  public class MzOceanDOMCalInfo : MzOceanModelElementCalInfo
  {
    public MzOceanDOMCalInfo()
    {
    }

    public override void Clear()
    {
      base.Clear();
    }

    public override McCalInfo Clone()
    {
      MzOceanDOMCalInfo obj = new MzOceanDOMCalInfo();
      obj.CopyInfo(this);

      return obj;
    }
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);

      // Returns true even if the base copy reports failure.
      return true;
    }
  }
}
