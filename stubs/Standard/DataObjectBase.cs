// Replaces the absent framework (Zenlanix.Standard): the value helpers its DTO, TextableDTO and XmlDTO share.
using System;
using System.Globalization;
using System.Text;

namespace Zenlanix.Standard
{
    /// <summary>
    /// Text conversions of the record bases; every value is written and read with the invariant culture
    /// so that it reads back the same on any machine.
    /// </summary>
    public abstract class DataObjectBase
    {
        /// <summary>
        /// The text a field holds: empty for null, round-trip form for dates, invariant numbers.
        /// </summary>
        public static string FormatValue(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is DateTime dt)
                return dt.ToString("o", CultureInfo.InvariantCulture);
            if (value is IFormattable f)
                return f.ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        public static bool IsTrue(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return false;
            s = s.Trim();
            return s == "1" || string.Equals(s, "true", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "yes", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsEqual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static string ToBase64String(string s)
        {
            return string.IsNullOrEmpty(s) ? string.Empty : Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        }

        public static string FromBase64String(string s)
        {
            return string.IsNullOrEmpty(s) ? string.Empty : Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }

        public static string StringFormat(string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static int ParseInt32(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0 : int.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public static long ParseInt64(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0 : long.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public static double ParseDouble(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0 : double.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public static decimal ParseDecimal(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? 0 : decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        }

        public static int? ParseNullableInt32(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? (int?)null : ParseInt32(s);
        }

        public static double? ParseNullableDouble(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? (double?)null : ParseDouble(s);
        }

        public static decimal? ParseNullableDecimal(string s)
        {
            return string.IsNullOrWhiteSpace(s) ? (decimal?)null : ParseDecimal(s);
        }

        /// <summary>
        /// Null for empty text; reads back what FormatValue writes.
        /// </summary>
        public static DateTime? ParseDateTime(string s)
        {
            if (string.IsNullOrWhiteSpace(s))
                return null;
            return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        /// <summary>
        /// Converts a field's text to the given type (string, numbers, bool, enums, DateTime).
        /// </summary>
        public static object ParseValue(string s, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
                return s;
            if (type == typeof(DateTime))
                return ParseDateTime(s).Value;
            if (type == typeof(bool))
                return IsTrue(s);
            if (type.IsEnum)
                return Enum.Parse(type, s, true);
            return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
        }
    }
}
