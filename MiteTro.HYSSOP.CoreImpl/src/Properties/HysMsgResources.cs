using System.Globalization;
using System.Resources;

namespace MiteTro.HYSSOP.CoreImpl.Properties
{
    /// <summary>Log and message texts of the HYSSOP core, from HysMsgResources.resx.</summary>
    internal class HysMsgResources
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>Resource manager of the texts.</summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (m_csResourceMan == null)
                {
                    m_csResourceMan = new ResourceManager("MiteTro.HYSSOP.CoreImpl.Properties.HysMsgResources", typeof(HysMsgResources).Assembly);
                }
                return m_csResourceMan;
            }
        }

        /// <summary>Log text: an event could not be sent.</summary>
        internal static string STATEMENT_SEND_FAILURE
        {
            get { return ResourceManager.GetString("STATEMENT_SEND_FAILURE", CultureInfo.CurrentUICulture); }
        }
    }
}
