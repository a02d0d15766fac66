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
            /// <summary>"yyyyMMdd HH:mm:ss" (no '/', so a file name can hold it once ':' is replaced)</summary>
            lSW_DAY,
            /// <summary>"yyyy/MM/dd HH:mm:ss"</summary>
            NORMAL_TIME,
            /// <summary>"yyyy/MM/dd"</summary>
            YMD,
            /// <summary>"yyyy/MM/dd HH:mm:ss"</summary>
            YMD_HMS_,
            /// <summary>"yyyy/MM/dd"</summary>
            YYYYMMDD,
            /// <summary>"yyyy/MM/dd HH:mm"</summary>
            DATE,
        }

        /// <summary>The calendar text of csTime in eFormat.</summary>
        public static string ToString(HySTime csTime, FORMAT eFormat)
        {
            DateTime csDate = new DateTime(1970, 1, 1, 0, 0, 0).AddSeconds(csTime.GetTime());
            string sPattern;
            switch (eFormat)
            {
                case FORMAT.lSW_DAY:
                    sPattern = "yyyyMMdd HH:mm:ss";
                    break;
                case FORMAT.YMD:
                case FORMAT.YYYYMMDD:
                    sPattern = "yyyy/MM/dd";
                    break;
                case FORMAT.DATE:
                    sPattern = "yyyy/MM/dd HH:mm";
                    break;
                default:
                    sPattern = "yyyy/MM/dd HH:mm:ss";
                    break;
            }
            return csDate.ToString(sPattern, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The calendar text of csTime in eFormat, as a HySString.</summary>
        public static HySString GetString(HySTime csTime, FORMAT eFormat)
        {
            return new HySString(ToString(csTime, eFormat));
        }
    }
}
