/*
 * Formats DateTime values with fixed day.month.year and 24-hour time patterns. The combined
 * pattern puts the time first, then a space, then the date, and both the formatting method and the
 * braced variant reuse it.
 */
using System;

namespace GardeRo.Calibrator
{
    public static class DateExtensions
    {
        public const string DateFormat = "dd.MM.yyyy";
        public const string TimeFormat = "HH:mm:ss";

        public static string ToDateString(this DateTime date)
        {
            return date.ToString(DateFormat);
        }

        public static string ToTimeString(this DateTime date)
        {
            return date.ToString(TimeFormat);
        }

        public static string ToTimeDateString(this DateTime date)
        {
            return date.ToString(GetDateTimeFormat());
        }

        public static string GetDateTimeFormat()
        {
            return TimeFormat + " " + DateFormat;
        }

        /// <summary>
        /// Wraps the combined pattern in curly braces, giving "{HH:mm:ss dd.MM.yyyy}".
        /// </summary>
        public static string GetDateTimeFormatString()
        {
            return "{" + GetDateTimeFormat() + "}";
        }
    }
}
