namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Values of the Windows API the forms use.</summary>
    internal class Win32Api
    {
        /// <summary>Window class styles (CreateParams.ClassStyle).</summary>
        internal enum ClassStyles
        {
            /// <summary>no close box on the window</summary>
            CS_NOCLOSE = 0x0200,
        }
    }
}
