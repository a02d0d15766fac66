using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>Calendar times as HySTime: seconds since 1970-01-01 00:00:00 local time.</summary>
    public class HySCalendar
    {
        /// <summary>origin of calendar times</summary>
        protected static readonly DateTime EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);

        /// <summary>A new time holding the present moment (millisecond resolution).</summary>
        public static HySTime CreateNowTime()
        {
            return new HySTime((DateTime.Now - EPOCH).TotalMilliseconds / 1000.0);
        }
    }
}
