using System;

namespace WinPos.Extensions
{
    public static class NullableDateTimeExtension
    {
        /// <summary>
        /// True when the date is missing or DateTime.MinValue.
        /// </summary>
        public static bool IsMinValue(this DateTime? value)
        {
            return value.GetValueOrDefault() == DateTime.MinValue;
        }
    }
}
