namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// 凡例の有無 列挙
    /// </summary>
    public enum enumHasLegend
    {
        /// <summary>あり</summary>
        HasTrue =1,
        /// <summary>なし</summary>
        HasFalse =0
    }
}
