using System.Globalization;
using System.Resources;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper.Properties
{
    /// <summary>Strings of the model library wrappers (errors a model library returns).</summary>
    public class Resources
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
                    m_csResourceMan = new ResourceManager("MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper.Properties.Resources", typeof(Resources).Assembly);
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

        /// <summary>ReadyCalculation of the model library failed. Return value: </summary>
        public static string STATEMENT_ABEND_READYCALCUL_RET
        {
            get { return ResourceManager.GetString("STATEMENT_ABEND_READYCALCUL_RET", m_csCulture); }
        }

        /// <summary>SuspendCalculation of the model library failed. Return value: </summary>
        public static string STATEMENT_ABEND_SUSPENDCALCU_RET
        {
            get { return ResourceManager.GetString("STATEMENT_ABEND_SUSPENDCALCU_RET", m_csCulture); }
        }

        /// <summary>CompleteCalculation of the model library failed. Return value: </summary>
        public static string STATEMENT_ABEND_COMPLETECALC_RET
        {
            get { return ResourceManager.GetString("STATEMENT_ABEND_COMPLETECALC_RET", m_csCulture); }
        }
    }
}
