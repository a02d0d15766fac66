using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.Properties;

namespace MiteTro.HYSSOP.CoreImpl.HSTools.Msg
{
    /// <summary>Texts of the HYSSOP message boxes and status bar, by key (HYS_MSG_…).</summary>
    public static class HysMessage
    {
        /// <summary>The text of key sKey in the current UI culture; null when there is no such key.</summary>
        public static string GetString(string sKey)
        {
            return HysMsgResources.ResourceManager.GetString(sKey, CultureInfo.CurrentUICulture);
        }
    }
}
