namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// X軸の種類
    /// </summary>
    public enum enumXKind
    {
        /// <summary>
        /// 数値
        /// </summary>
        IsNumeric = 0,
        /// <summary>
        /// 時刻 または 日付
        /// </summary>
        IsTimeOrDay = 1
    }
}
