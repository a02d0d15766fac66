using System.Globalization;
using System.Resources;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties
{
    /// <summary>Strings of the standard models' property screens (file dialogs).</summary>
    public class McStandardModelPropertyResources
    {
        private static ResourceManager m_csResourceMan;
        private static CultureInfo m_csCulture;

        /// <summary>Resource manager of the strings (also FILE_DLG_SELECT_FOLDER, the folder dialog's description).</summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties.McStandardModelPropertyResources", typeof(McStandardModelPropertyResources).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>Culture the strings are looked up for (null: the UI culture).</summary>
        public static CultureInfo Culture
        {
            get { return m_csCulture; }
            set { m_csCulture = value; }
        }

        /// <summary>extension of a settings file (.xml, four characters)</summary>
        public static string FILE_DLG_EXTENSION_XML
        {
            get { return ResourceManager.GetString("FILE_DLG_EXTENSION_XML", m_csCulture); }
        }

        /// <summary>file dialog filter: CSV files</summary>
        public static string FILE_DLG_FILTER_CSV
        {
            get { return ResourceManager.GetString("FILE_DLG_FILTER_CSV", m_csCulture); }
        }

        /// <summary>file dialog filter: 2-D mesh files (.d2gis)</summary>
        public static string FILE_DLG_FILTER_D2GIS
        {
            get { return ResourceManager.GetString("FILE_DLG_FILTER_D2GIS", m_csCulture); }
        }

        /// <summary>file dialog filter: XML settings files</summary>
        public static string FILE_DLG_FILTER_XML
        {
            get { return ResourceManager.GetString("FILE_DLG_FILTER_XML", m_csCulture); }
        }

        /// <summary>file dialog filter: settings files, XML or CSV</summary>
        public static string FILE_DLG_FILTER_XML_CSV
        {
            get { return ResourceManager.GetString("FILE_DLG_FILTER_XML_CSV", m_csCulture); }
        }
    }
}
