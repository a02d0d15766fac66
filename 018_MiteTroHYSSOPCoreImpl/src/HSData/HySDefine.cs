namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Constants shared by the HYSSOP parts.</summary>
    public partial class HySDefine
    {
        /// <summary>normal end</summary>
        public static readonly long RTN_OK = 0;
        /// <summary>abnormal end</summary>
        public static readonly long RTN_NG = -1;
    }
}
