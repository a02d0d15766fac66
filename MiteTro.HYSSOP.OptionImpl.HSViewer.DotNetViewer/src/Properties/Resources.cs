using System.Drawing;
using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties
{
    /// <summary>Icons of the viewer (tray icon frames), from Resources.resx.</summary>
    internal class Resources
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>Resource manager of the icons.</summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties.Resources", typeof(Resources).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>Program icon (tray icon, still).</summary>
        internal static Icon MiteTro
        {
            get { return (Icon)ResourceManager.GetObject("MiteTro", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tray icon, calculation frame 1.</summary>
        internal static Icon MiteTro1
        {
            get { return (Icon)ResourceManager.GetObject("MiteTro1", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tray icon, calculation frame 2.</summary>
        internal static Icon MiteTro2
        {
            get { return (Icon)ResourceManager.GetObject("MiteTro2", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tray icon, calculation frame 3.</summary>
        internal static Icon MiteTro3
        {
            get { return (Icon)ResourceManager.GetObject("MiteTro3", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tray icon, calculation frame 4.</summary>
        internal static Icon MiteTro4
        {
            get { return (Icon)ResourceManager.GetObject("MiteTro4", CultureInfo.CurrentUICulture); }
        }
    }
}
