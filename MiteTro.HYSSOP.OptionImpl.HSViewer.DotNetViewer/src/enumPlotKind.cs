namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// プロット種類 列挙
    /// </summary>
    public enum enumPlotKind
    {
        /// <summary>なし</summary>
        Nothing = 0,
        /// <summary>折れ線</summary>
        Line = 1,
        /// <summary>棒</summary>
        Bar = 2,
        /// <summary>点</summary>
        Scatter = 3
    }
}
