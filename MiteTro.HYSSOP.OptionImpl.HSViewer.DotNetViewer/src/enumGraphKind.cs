namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// グラフ種類
    /// </summary>
    public enum enumGraphKind
    {
        /// <summary>時間</summary>
        IsTime = 1,
        /// <summary>日</summary>
        IsDay = 2
    }
}
