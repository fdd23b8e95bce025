// Part of the Microsoft.VisualBasic stand-in (see ../VisualBasic.cs): the compiler services the converted code calls.
using System;
using System.Globalization;
using System.Reflection;

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }

    public static class Utils
    {
        /// <summary>
        /// Unknown keys give the key followed by the arguments, whereas the library reads a
        /// localized text from its resources and formats the arguments into it.
        /// </summary>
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
            // A string that does not parse throws FormatException here, in ToInteger and in
            // ToBoolean, and a prefixed string such as &H10 fails. The library's conversions
            // accept such prefixes and throw InvalidCastException for a bad string.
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
            // Without IgnoreCase, and with argumentNames unused, member names must match case
            // exactly and arguments bind by position, while the library's late binding ignores
            // case and honours named arguments.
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
