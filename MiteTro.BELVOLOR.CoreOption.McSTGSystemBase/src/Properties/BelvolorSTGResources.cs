using System.Globalization;
using System.Resources;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase.Properties
{
    /// <summary>Strings of the STG system base (log statements).</summary>
    public class BelvolorSTGResources
    {
        private static ResourceManager m_csResourceMan;
        private static CultureInfo m_csCulture;

        /// <summary>Resource manager of the strings.</summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.BELVOLOR.CoreOption.McSTGSystemBase.Properties.BelvolorSTGResources", typeof(BelvolorSTGResources).Assembly);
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

        /// <summary>An exception was caught</summary>
        public static string STATEMENT_CATCH_EXCEPTION
        {
            get { return ResourceManager.GetString("STATEMENT_CATCH_EXCEPTION", m_csCulture); }
        }

        /// <summary> does not exist</summary>
        public static string STATEMENT_NOT_EXIST
        {
            get { return ResourceManager.GetString("STATEMENT_NOT_EXIST", m_csCulture); }
        }
    }
}
