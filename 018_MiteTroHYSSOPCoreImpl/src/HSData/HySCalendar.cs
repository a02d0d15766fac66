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
        /// <summary>origin of calendar times: seconds since 1970-01-01 00:00:00 local time</summary>
        protected static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);

        /// <summary>A new time holding the present moment (millisecond resolution).</summary>
        public static HySTime CreateNowTime()
        {
            return new HySTime((DateTime.Now - EPOCH).TotalMilliseconds / 1000.0);
        }

        public static string ToString(HySTime csTime, FORMAT eFormat)
        {
            DateTime csDate = EPOCH.AddSeconds(csTime.GetTime());
            return csDate.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
