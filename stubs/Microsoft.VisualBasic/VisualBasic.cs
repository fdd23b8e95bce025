// Stand-in for Microsoft.VisualBasic.dll (Debian's Mono does not ship it): only the members
// the program calls, written from their callers. Conversions follow the VB rules the callers rely on
// (current culture, enums as their number, True = -1).
using System;
using System.Globalization;
using System.Reflection;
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

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public static class Utils
    {
        public static string GetResourceString(string resourceKey, params string[] args)
        {
            switch (resourceKey)
            {
                case "WinForms_RecursiveFormCreate":
                    return "The form referred to itself during construction from a default instance.";
                case "WinForms_SeeInnerException":
                    return "An error occurred creating the form. " + string.Join(" ", args);
                default:
                    return resourceKey + " " + string.Join(" ", args);
            }
        }
    }

    public static class Conversions
    {
        private static InvalidCastException CastError(object value, string target)
        {
            return new InvalidCastException(string.Format("Conversion from type '{0}' to type '{1}' is not valid.",
                value.GetType().Name, target));
        }

        public static string ToString(object value)
        {
            if (value == null)
                return null;
            var convertible = value as IConvertible;
            if (convertible == null)
                throw CastError(value, "String");
            var code = convertible.GetTypeCode();
            switch (code)
            {
                case TypeCode.String:
                    return (string)value;
                case TypeCode.Char:
                    return value.ToString();
                case TypeCode.Boolean:
                    return (bool)value ? "True" : "False";
                case TypeCode.DateTime:
                    var date = (DateTime)value;
                    return date.TimeOfDay.Ticks == 0 ? date.ToShortDateString() : date.ToString();
                case TypeCode.DBNull:
                case TypeCode.Empty:
                    throw CastError(value, "String");
                default:
                    // numbers and enums: the (underlying) number in the current culture
                    return ((IFormattable)Convert.ChangeType(value, code)).ToString(null, CultureInfo.CurrentCulture);
            }
        }

        public static decimal ToDecimal(object value)
        {
            if (value == null)
                return 0m;
            if (value is string)
                return decimal.Parse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture);
            if (value is bool)
                return (bool)value ? -1m : 0m;
            if (value is DBNull || !(value is IConvertible))
                throw CastError(value, "Decimal");
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
        }

        public static int ToInteger(object value)
        {
            if (value == null)
                return 0;
            if (value is string)
                return Convert.ToInt32(double.Parse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture));
            if (value is bool)
                return (bool)value ? -1 : 0;
            if (value is DBNull || !(value is IConvertible))
                throw CastError(value, "Integer");
            return Convert.ToInt32(value, CultureInfo.CurrentCulture);
        }

        public static bool ToBoolean(object value)
        {
            if (value == null)
                return false;
            var text = value as string;
            if (text != null)
            {
                bool result;
                if (bool.TryParse(text.Trim(), out result))
                    return result;
                return double.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture) != 0;
            }
            if (value is DBNull || !(value is IConvertible))
                throw CastError(value, "Boolean");
            return Convert.ToBoolean(value, CultureInfo.CurrentCulture);
        }

        public static DateTime ToDate(object value)
        {
            if (value == null)
                return default(DateTime);
            if (value is DateTime)
                return (DateTime)value;
            if (value is string)
                return DateTime.Parse((string)value, CultureInfo.CurrentCulture);
            throw CastError(value, "Date");
        }

        public static T ToGenericParameter<T>(object value)
        {
            var target = typeof(T);
            if (target.IsEnum)
            {
                var underlying = Enum.GetUnderlyingType(target);
                var number = value is string ? Convert.ChangeType(ToDecimal(value), underlying) : Convert.ChangeType(value, underlying);
                return (T)Enum.ToObject(target, number);
            }
            if (value == null || target == typeof(object) || target.IsInstanceOfType(value))
                return (T)value;
            if (target == typeof(string)) return (T)(object)ToString(value);
            if (target == typeof(bool)) return (T)(object)ToBoolean(value);
            if (target == typeof(int)) return (T)(object)ToInteger(value);
            if (target == typeof(decimal)) return (T)(object)ToDecimal(value);
            if (target == typeof(DateTime)) return (T)(object)ToDate(value);
            return (T)Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }
    }

    public static class NewLateBinding
    {
        /// <summary>Calls the member by name; the overload is picked by the runtime types of the arguments.</summary>
        public static object LateGet(object instance, Type type, string memberName, object[] arguments,
            string[] argumentNames, Type[] typeArguments, bool[] copyBack)
        {
            var flags = BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.GetProperty | BindingFlags.GetField;
            if (instance == null)
            {
                flags |= BindingFlags.Static;
            }
            else
            {
                flags |= BindingFlags.Instance;
                type = instance.GetType();
            }
            return type.InvokeMember(memberName, flags, null, instance, arguments, CultureInfo.CurrentCulture);
        }

        public static object LateIndexGet(object instance, object[] arguments, string[] argumentNames)
        {
            var array = instance as Array;
            if (array != null)
                return array.GetValue(Array.ConvertAll(arguments, a => Convert.ToInt32(a)));
            return instance.GetType().InvokeMember("Item", BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty,
                null, instance, arguments, CultureInfo.CurrentCulture);
        }
    }
}
