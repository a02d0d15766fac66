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
            YMD_HMS_8,
            /// <summary>"yyyy/MM/dd"</summary>
            YYYYMMDD,
            /// <summary>"yyyy/MM/dd HH:mm"</summary>
            DATE,
        }

        /// <summary>origin of calendar times: seconds since 1970-01-01 00:00:00 local time</summary>
        protected static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);

        /// <summary>A new time holding the present moment (millisecond resolution).</summary>
        public static HySTime CreateNowTime()
        {
            return Exchange(DateTime.Now);
        }

        /// <summary>Sets csTime (in place; a new time when null) to the present moment.</summary>
        public static void SetNow(ref HySTime csTime)
        {
            if (csTime == null)
            {
                csTime = CreateNowTime();
                return;
            }
            csTime.SetTime(CreateNowTime());
        }

        /// <summary>The time of the calendar date and clock time given (local time).</summary>
        public static HySTime CreateTime(long lYear, long lMonth, long lDay, long lHour, long lMinute, long lSecond)
        {
            return Exchange(new DateTime((int)lYear, (int)lMonth, (int)lDay, (int)lHour, (int)lMinute, (int)lSecond, DateTimeKind.Local));
        }

        /// <summary>The calendar text of csTime, "yyyy/MM/dd HH:mm:ss".</summary>
        public static string ToString(HySTime csTime)
        {
            return ToString(csTime, FORMAT.NORMAL_TIME);
        }

        /// <summary>The calendar text of csTime in eFormat.</summary>
        public static string ToString(HySTime csTime, FORMAT eFormat)
        {
            DateTime csDate = Exchange(csTime);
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

        /// <summary>The present local date and time in its parts.</summary>
        public static void GetNowTime(ref long lYear, ref long lMonth, ref long lDay, ref long lHour, ref long lMinute, ref long lSecond)
        {
            DateTime csNow = DateTime.Now;
            lYear = csNow.Year;
            lMonth = csNow.Month;
            lDay = csNow.Day;
            lHour = csNow.Hour;
            lMinute = csNow.Minute;
            lSecond = csNow.Second;
        }

        /// <summary>The time of a local DateTime.</summary>
        public static HySTime Exchange(DateTime csDate)
        {
            return new HySTime((csDate - EPOCH).TotalMilliseconds / 1000.0);
        }

        /// <summary>The local DateTime of a time.</summary>
        public static DateTime Exchange(HySTime csTime)
        {
            return EPOCH.AddSeconds(csTime.GetTime());
        }
    }
}
