using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties
{
    /// <summary>
    /// User settings of the viewer: where the main window was and how big, and whether it was
    /// maximized (-1 coordinates: not saved yet).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings m_csDefault = (Settings)Synchronized(new Settings());

        /// <summary>The settings of the program.</summary>
        public static Settings Default
        {
            get { return m_csDefault; }
        }

        /// <summary>Main window location in normal state.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1, -1")]
        public Point MainFormLocation
        {
            get { return (Point)this["MainFormLocation"]; }
            set { this["MainFormLocation"] = value; }
        }

        /// <summary>Main window client size in normal state.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1, -1")]
        public Size MainFormClientSize
        {
            get { return (Size)this["MainFormClientSize"]; }
            set { this["MainFormClientSize"] = value; }
        }

        /// <summary>Main window state.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Normal")]
        public FormWindowState MainFormWindowState
        {
            get { return (FormWindowState)this["MainFormWindowState"]; }
            set { this["MainFormWindowState"] = value; }
        }
    }
}
