using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.Examples.STGSample
{
    /// <summary>Constants of the example STG system.</summary>
    public static class McSTGSampleDefine
    {
        /// <summary>kind of the example's business procedure, simulator viewer job and screens</summary>
        public static readonly HySObjectKind STG_SAMPLE_KIND = new HySObjectKind("STGSample");
        /// <summary>menu number of the example's viewer job: show the STG control screen again</summary>
        public static readonly long MENU_SHOW_STG_SCREEN = 4901;
    }
}
