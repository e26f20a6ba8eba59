using System;
using WinPos.Common;

namespace WinPos.Extensions
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// The pickup asked for by the cutoff auto booking: the cutoff moved on by the branch's
        /// auto-booking delay.
        /// </summary>
        public static DateTime ExtendAutoBookingMinute(this DateTime dateTime)
        {
            return dateTime.AddMinutes(ShopCommon.autoBookingDelayMinute ?? 0);
        }

        /// <summary>
        /// True in the minute that is the given minutes past the given hour.
        /// </summary>
        public static bool CheckBookingTime(this DateTime dateTime, int hour, int minute)
        {
            return dateTime.Hour == hour && dateTime.Minute == minute;
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTime(this DateTime dateTime)
        {
            return new DateTimeOffset(dateTime).ToUnixTimeSeconds();
        }
    }
}
