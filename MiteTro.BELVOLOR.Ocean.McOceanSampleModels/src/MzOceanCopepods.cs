/*
 * Copepod model that inherits all of its behaviour unchanged from MzOceanZpoplanktons.
 */
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  public class MzOceanCopepods : MzOceanZpoplanktons
  {
    private MzOceanCopepodsCalInfo m_CopepodsInf;
  }
}
