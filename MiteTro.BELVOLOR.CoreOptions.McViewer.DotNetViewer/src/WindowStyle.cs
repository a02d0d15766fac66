using System;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>Window class styles the dialogs put into their CreateParams.</summary>
    public static class WindowStyle
    {
        /// <summary>No close box in the title bar (CS_NOCLOSE).</summary>
        public const int CS_NOCLOSE = 0x200;
    }
}
