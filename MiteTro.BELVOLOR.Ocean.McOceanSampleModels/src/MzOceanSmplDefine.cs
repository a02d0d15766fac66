/*
 * Static identifiers for the sample model library: the factory library ID, an object kind for the
 * human-action sample, and its display name.
 */
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
  public class MzOceanSmplDefine
  {
    public MzOceanSmplDefine() { }

    /// <summary> ライブラリ名 </summary>
    public static readonly HySID OCEANBASE_SAMPLE_MODEL_LIB = new HySID("Mc.Sample.OceanSampleModels.Fctry");

    /// <summary> 人間の行為名前空間 </summary>
    public static readonly HySObjectKind HUMAN_SAMPLE_ACTION_KIND = new HySObjectKind("Sample_Human_Action");

    /// <summary> 人間の行為名前 </summary>
    public static readonly HySString HUMAN_SAMPLE_ACTION_NAME  = new HySString("コーディングサンプル：人間の行為");
  }
}
