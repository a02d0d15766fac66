namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Mark drawn at each point of a series.
    /// </summary>
    public enum enumPlotForm
    {
        /// <summary>no mark</summary>
        Nothing = 0,
        /// <summary>filled circle</summary>
        FillCircle = 1
    }
}
