/*
 * Zooplankton calculation info. It adds the mass-balance totals (inflow, outflow, growth, and
 * previous and current stock) that the zooplankton model fills each step and logs in SendData.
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
  public class MzOceanZpoplanktonsCalInfo : MzOceanModelElementCalInfo
  {
    public double d_TotalIN = 0;
    public double d_TotalOUT = 0;
    /// <summary>
    /// Sum of this step's growth over all layers.
    /// </summary>
    public double d_dltMass = 0;
    public double d_PreTotalMass = 0;
    public double d_NowTotalMass = 0;


    public MzOceanZpoplanktonsCalInfo()
    {
      // Default maximum growth; SetProperty compounds it over the step length in days.
      m_dMaxProliferation = 1.5;

    }

    public override void Clear()
    {
      base.Clear();
    }


    public override void SetLayerNum(Int64 iLayerNum)
    {
      base.SetLayerNum(iLayerNum);
    }

    public override McCalInfo Clone()
    {
      MzOceanZpoplanktonsCalInfo obj = new MzOceanZpoplanktonsCalInfo();
      obj.CopyInfo(this);

      return obj;
    }

    /// <summary>
    /// Copies base-class state only. The cast throws InvalidCastException for a source of another
    /// type.
    /// </summary>
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);
      MzOceanZpoplanktonsCalInfo csOrgCalInfo = (MzOceanZpoplanktonsCalInfo)csOrgInfo;

      return true;
    }
  }
}
