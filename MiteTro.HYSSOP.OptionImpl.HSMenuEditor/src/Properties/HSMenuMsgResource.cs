using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.OptionImpl.HSMenuEditor.Properties
{
    /// <summary>Texts of the menu editor, from HSMenuMsgResource.resx.</summary>
    internal class HSMenuMsgResource
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>Resource manager of the texts.</summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.HYSSOP.OptionImpl.HSMenuEditor.Properties.HSMenuMsgResource", typeof(HSMenuMsgResource).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>Caption of the editor's message boxes.</summary>
        internal static string MENU_CAPTION
        {
            get { return ResourceManager.GetString("MENU_CAPTION", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Level list: the main menu.</summary>
        internal static string MAINMENU
        {
            get { return ResourceManager.GetString("MAINMENU", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Level list: a submenu (followed by the level).</summary>
        internal static string SUBMENU
        {
            get { return ResourceManager.GetString("SUBMENU", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Level list: the word before the level number.</summary>
        internal static string LEVEL
        {
            get { return ResourceManager.GetString("LEVEL", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tool tip of the save button.</summary>
        internal static string TOOLTIP_MSG_MENUOUT
        {
            get { return ResourceManager.GetString("TOOLTIP_MSG_MENUOUT", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tool tip of the item list.</summary>
        internal static string TOOLTIP_MSG_LIST
        {
            get { return ResourceManager.GetString("TOOLTIP_MSG_LIST", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Tool tip of the previous-data button.</summary>
        internal static string TOOLTIP_MSG_PREDATA
        {
            get { return ResourceManager.GetString("TOOLTIP_MSG_PREDATA", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Message: the menu was saved.</summary>
        internal static string WRITE_COMPLETE
        {
            get { return ResourceManager.GetString("WRITE_COMPLETE", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Message: the menu could not be saved.</summary>
        internal static string WRITE_ERROR
        {
            get { return ResourceManager.GetString("WRITE_ERROR", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Caption of the item dialog.</summary>
        internal static string EDIT_CAPTION
        {
            get { return ResourceManager.GetString("EDIT_CAPTION", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: label of the menu text.</summary>
        internal static string EDIT_TEXT
        {
            get { return ResourceManager.GetString("EDIT_TEXT", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: the item is a separator line.</summary>
        internal static string EDIT_SEPARATOR
        {
            get { return ResourceManager.GetString("EDIT_SEPARATOR", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: the item calls back with this number.</summary>
        internal static string EDIT_CALLBACK
        {
            get { return ResourceManager.GetString("EDIT_CALLBACK", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: label of the kind of the viewer job that handles the callback.</summary>
        internal static string EDIT_KIND
        {
            get { return ResourceManager.GetString("EDIT_KIND", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: OK button.</summary>
        internal static string EDIT_OK
        {
            get { return ResourceManager.GetString("EDIT_OK", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog: Cancel button.</summary>
        internal static string EDIT_CANCEL
        {
            get { return ResourceManager.GetString("EDIT_CANCEL", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog message: the text is empty.</summary>
        internal static string EDIT_NO_TEXT
        {
            get { return ResourceManager.GetString("EDIT_NO_TEXT", CultureInfo.CurrentUICulture); }
        }

        /// <summary>Item dialog message: the callback number is not a number.</summary>
        internal static string EDIT_BAD_CALLBACK
        {
            get { return ResourceManager.GetString("EDIT_BAD_CALLBACK", CultureInfo.CurrentUICulture); }
        }
    }
}
