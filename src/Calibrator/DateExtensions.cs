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
            return date.ToString("HH:mm:ss dd.MM.yyyy");
        }

        public static string GetDateTimeFormat()
        {
            return "HH:mm:ss dd.MM.yyyy";
        }

        public static string GetDateTimeFormatString()
        {
            return "{" + GetDateTimeFormat() + "}";
        }
    }
}
