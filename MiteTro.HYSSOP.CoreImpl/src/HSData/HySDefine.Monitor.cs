namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Screen kind of the calculation monitor.</summary>
    public partial class HySDefine
    {
        /// <summary>monitor of a running calculation (one window per element; data of CMND_DISP_SCREEN)</summary>
        public static readonly HySObjectKind DISP_FORM_MONITER = new HySObjectKind("DispFormMoniter");
    }
}
