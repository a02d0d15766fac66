using System.Globalization;
using MiteTro.BELVOLOR.CoreImpl.Properties;

namespace MiteTro.BELVOLOR.CoreImpl.Tool.Msg
{
    /// <summary>Texts of the BELVOLOR message boxes, by key (MC_MSG_…).</summary>
    public static class McMessage
    {
        /// <summary>The text of key sKey in the current UI culture; null when there is no such key.</summary>
        public static string GetString(string sKey)
        {
            return McMsgResources.ResourceManager.GetString(sKey, CultureInfo.CurrentUICulture);
        }
    }
}
