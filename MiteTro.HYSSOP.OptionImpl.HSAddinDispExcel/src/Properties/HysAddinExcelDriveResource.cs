/*
 * Reads the CSV file dialog's filter and title texts from this assembly's embedded resources,
 * through one resource manager made on first use and the culture held in Culture.
 */
using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel.Properties
{
    /// <summary>Texts of the CSV launch add-in's file dialog (HysAddinExcelDriveResource.resx).</summary>
    internal class HysAddinExcelDriveResource
    {
        private static ResourceManager m_csResourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceManager == null)
                {
                    // The base name must match the embedded resource name, or every GetString call
                    // throws MissingManifestResourceException.
                    m_csResourceManager = new ResourceManager("MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel.Properties.HysAddinExcelDriveResource", typeof(HysAddinExcelDriveResource).Assembly);
                }
                return m_csResourceManager;
            }
        }

        /// <summary>
        /// Left null, lookups follow the thread's CurrentUICulture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>Filter of the CSV file dialog.</summary>
        internal static string FILE_DLG_FILTER_CSV
        {
            get { return ResourceManager.GetString("FILE_DLG_FILTER_CSV", Culture); }
        }

        /// <summary>Title of the CSV file dialog.</summary>
        internal static string FILE_DLG_TITLE_CSV
        {
            get { return ResourceManager.GetString("FILE_DLG_TITLE_CSV", Culture); }
        }
    }
}
