using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Calendar text of a HySTime (seconds counted from 1970-01-01 00:00:00).</summary>
    public class HySCalendar
    {
        /// <summary>Text formats.</summary>
        public enum FORMAT
        {
            /// <summary>"yyyy/MM/dd HH:mm:ss"</summary>
            lSW_YEAR,
        }

        /// <summary>The calendar text of csTime in eFormat.</summary>
        public static string ToString(HySTime csTime, FORMAT eFormat)
        {
            DateTime csDate = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(csTime.GetTime());
            return csDate.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
