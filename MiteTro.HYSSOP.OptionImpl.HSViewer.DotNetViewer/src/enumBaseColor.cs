namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// 基礎色列挙
    /// </summary>
    public enum enumBaseColor {
        /// <summary>赤</summary>
        red =1,
        /// <summary>緑</summary>
        green =2,
        /// <summary> 青</summary>
        blue =3
    }
}
