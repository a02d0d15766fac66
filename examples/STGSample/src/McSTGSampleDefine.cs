using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.Examples.STGSample
{
    /// <summary>Constants of the example STG system.</summary>
    public static class McSTGSampleDefine
    {
        /// <summary>kind of the example's business procedure, simulator (and, with part 016, viewer job)</summary>
        public static readonly HySObjectKind STG_SAMPLE_KIND = new HySObjectKind("STGSample");
    }
}
