// Stand-in for Microsoft.VisualBasic.dll (Debian's Mono does not ship it): only the members
// the program calls, written from their callers. Conversions follow the VB rules the callers rely on
// (current culture, enums as their number, True = -1).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum DateInterval { Year, Quarter, Month, DayOfYear, Day, WeekOfYear, Weekday, Hour, Minute, Second }

    public enum FirstDayOfWeek { System, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }

    public enum FirstWeekOfYear { System, Jan1, FirstFourDays, FirstFullWeek }

    public static class Interaction
    {
        public static object IIf(bool expression, object truePart, object falsePart)
        {
            return expression ? truePart : falsePart;
        }

        /// <summary>
        /// xPos and yPos are ignored and the box centres on its parent, whereas the library places
        /// the box at those coordinates when they are given.
        /// </summary>
        public static string InputBox(string prompt, string title = "", string defaultResponse = "", int xPos = -1, int yPos = -1)
        {
            using (var form = new Form())
            {
                var label = new Label { Text = prompt, Left = 10, Top = 10, Width = 360, Height = 120 };
                var text = new TextBox { Text = defaultResponse, Left = 10, Top = 135, Width = 360 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 214, Top = 165 };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 295, Top = 165 };
                form.Text = title;
                form.ClientSize = new System.Drawing.Size(380, 200);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }

    public static class Information
    {
        public static bool IsNumeric(object expression)
        {
            if (expression is string || expression is char)
            {
                double result;
                return double.TryParse(expression.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out result);
            }
            var convertible = expression as IConvertible;
            if (convertible == null)
                return false;
            var code = convertible.GetTypeCode();
            return code >= TypeCode.SByte && code <= TypeCode.Decimal || code == TypeCode.Boolean;
        }
    }

    public static class Conversion
    {
        public static string Hex(object number)
        {
            return string.Format("{0:X}", number);
        }
    }

    public static class Strings
    {
        public static int AscW(char c)
        {
            return c;
        }
    }

    public static class DateAndTime
    {
        public static long DateDiff(DateInterval interval, DateTime date1, DateTime date2,
            FirstDayOfWeek dayOfWeek = FirstDayOfWeek.Sunday, FirstWeekOfYear weekOfYear = FirstWeekOfYear.Jan1)
        {
            var span = date2 - date1;
            // Intervals other than second, minute, hour and day throw here, where the library also
            // counts years, quarters, months and weeks.
            switch (interval)
            {
                case DateInterval.Second: return (long)span.TotalSeconds;
                case DateInterval.Minute: return (long)span.TotalMinutes;
                case DateInterval.Hour: return (long)span.TotalHours;
                case DateInterval.Day: return (long)span.TotalDays;
                default: throw new ArgumentException("Interval not supported", "interval");
            }
        }
    }
}
