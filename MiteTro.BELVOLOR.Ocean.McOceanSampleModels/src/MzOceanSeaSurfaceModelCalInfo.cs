/*
 * Calculation info for the sea-surface element. It adds a per-size-class detritus table: particle
 * sizes, organic and two inorganic particle masses, plus their densities. The constructor sizes
 * every array to MzOceanBaseDefine.iPARTICLE_SIZE_NUM and fills the size column. CopyInfo then
 * copies these values element by element into the arrays that the constructor already created.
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
  public class MzOceanSeaSurfaceModelCalInfo : MzOceanModelElementCalInfo
  {
    public MzOceanSeaSurfaceModelCalInfo()
    {
      m_OrganicDensity_3 = 1.043;

      m_DensityIOP1 = 2.40;
      m_DensityIOP2 = 5.20;

      m_iDetritusSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM;

      // Every mass array starts at zero; only m_DetritusSize gets values in the constructor.
      m_DetritusSize = new double[m_iDetritusSizeNum];
      m_OrganicMass_3 = new double[m_iDetritusSizeNum];

      m_IOPMass1 = new double[m_iDetritusSizeNum];
      m_IOPMass2 = new double[m_iDetritusSizeNum];

      // Sizes run 1, 2 and 5 in each decade, starting at 0.0001. For example, i = 0..5 gives
      // 0.0001, 0.0002, 0.0005, 0.001, 0.002 and 0.005.
      double dDecadeSize = 0.0001;
      for (int i = 0; i < m_iDetritusSizeNum; i++)
      {
        if (i % 3 == 0)
        {
          m_DetritusSize[i] = dDecadeSize * 1;
        }
        else if (i % 3 == 1)
        {
          m_DetritusSize[i] = dDecadeSize * 2;
        }
        else if (i % 3 == 2)
        {
          m_DetritusSize[i] = dDecadeSize * 5;
          // The scale grows tenfold only after the "5" entry, so the next index starts a new
          // decade.
          dDecadeSize *= 10;
        }
      }
    }

    public override void Clear()
    {
      base.Clear();
    }
    public override McCalInfo Clone()
    {
      MzOceanSeaSurfaceModelCalInfo obj = new MzOceanSeaSurfaceModelCalInfo();
      obj.CopyInfo(this);

      return obj;
    }
    public override bool CopyInfo(McCalInfo csOrgInfo)
    {
      base.CopyInfo(csOrgInfo);
      // The cast throws InvalidCastException if the source is not a MzOceanSeaSurfaceModelCalInfo.
      MzOceanSeaSurfaceModelCalInfo csOrgCalInfo = (MzOceanSeaSurfaceModelCalInfo)csOrgInfo;

      base.CopyInfo(csOrgInfo);

      m_OrganicDensity_3 = csOrgCalInfo.m_OrganicDensity_3;

      m_DensityIOP1 = csOrgCalInfo.m_DensityIOP1;
      m_DensityIOP2 = csOrgCalInfo.m_DensityIOP2;

      m_iDetritusSizeNum = csOrgCalInfo.m_iDetritusSizeNum;

      // The arrays are not reallocated, so this object's arrays must already hold at least
      // csOrgCalInfo.m_iDetritusSizeNum entries.
      for (int i = 0; i < csOrgCalInfo.m_iDetritusSizeNum; ++i)
      {
        m_DetritusSize[i] = csOrgCalInfo.m_DetritusSize[i];
        m_OrganicMass_3[i] = csOrgCalInfo.m_OrganicMass_3[i];

        m_IOPMass1[i] = csOrgCalInfo.m_IOPMass1[i];
        m_IOPMass2[i] = csOrgCalInfo.m_IOPMass2[i];
      }

      return true;
    }

    public double[] m_DetritusSize;
    public double[] m_OrganicMass_3;

    public double[] m_IOPMass1;
    public double[] m_IOPMass2;

    public double m_OrganicDensity_3 = 1.043;

    public double m_DensityIOP1 = 2.40;
    public double m_DensityIOP2 = 5.20;

    public Int32 m_iDetritusSizeNum = MzOceanBaseDefine.iPARTICLE_SIZE_NUM;
  }
}
