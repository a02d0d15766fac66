using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.OptionImpl.HSDIConfEditor.Properties
{
    /// <summary>
    /// Texts of the DI config editor (HSDIConfEditorResources.resx).
    /// </summary>
    internal class HSDIConfEditorResources
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>Resource manager of the texts.</summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.HYSSOP.OptionImpl.HSDIConfEditor.Properties.HSDIConfEditorResources", typeof(HSDIConfEditorResources).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>No DI config file opened yet.</summary>
        internal static string HYS_MSG_CHECK_SELECT_DATA_DICON
        {
            get { return ResourceManager.GetString("HYS_MSG_CHECK_SELECT_DATA_DICON"); }
        }

        /// <summary>Unsaved changes will be lost.</summary>
        internal static string HYS_MSG_INFO_SAVE_DATA_DICON
        {
            get { return ResourceManager.GetString("HYS_MSG_INFO_SAVE_DATA_DICON"); }
        }

        /// <summary>Some classes were registered already.</summary>
        internal static string HYS_MSG_WARNING_EXIST_DATA_ASSEMBLY
        {
            get { return ResourceManager.GetString("HYS_MSG_WARNING_EXIST_DATA_ASSEMBLY"); }
        }

        /// <summary>Tooltip of the Register button.</summary>
        internal static string TOOLTIP_MSG_REGISTER
        {
            get { return ResourceManager.GetString("TOOLTIP_MSG_REGISTER"); }
        }

        /// <summary>Tooltip of the Undo button.</summary>
        internal static string TOOLTIP_MSG_UNDO
        {
            get { return ResourceManager.GetString("TOOLTIP_MSG_UNDO"); }
        }
    }
}
