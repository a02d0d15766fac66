/*
 * Looks up the library's localized strings: the ResourceManager property makes one manager on
 * first use over the embedded resources named after this class, and each string property reads its
 * key from it for the current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB.Properties
{
    /// <summary>Strings of the common generation data library.</summary>
    public class McMdlGenCommonScreenResource
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>Resource manager of the strings.</summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                // The manager is made only on the first read and kept in m_csResourceMan for every
                // later one.
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB.Properties.McMdlGenCommonScreenResource", typeof(McMdlGenCommonScreenResource).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>summary of a generation data screen</summary>
        public static string MODEL_SUMMARY_MG_SAMPLE
        {
            // GetString gives null when no resource of the culture or its fallbacks holds the key.
            get { return ResourceManager.GetString("MODEL_SUMMARY_MG_SAMPLE", CultureInfo.CurrentUICulture); }
        }

        /// <summary>creator of the generation data screens</summary>
        public static string MODEL_CREATOR_MG_SAMPLE
        {
            get { return ResourceManager.GetString("MODEL_CREATOR_MG_SAMPLE", CultureInfo.CurrentUICulture); }
        }
    }
}
