/*
 * Converts text to numbers without throwing. Each method trims its input and returns the caller's
 * default for null, empty or whitespace. Parsing uses the invariant culture, so a dot is always
 * the decimal separator whatever the device locale. Float and double fall back to decimal, while
 * long falls back to a truncated decimal and then to the first digit run.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace SelveTor.Classes
{
    public static class SafeParser
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// AllowThousands lets "1,234.5" parse as 1234.5.
        /// </summary>
        static readonly NumberStyles FloatStyles   = NumberStyles.Float  | NumberStyles.AllowThousands;
        static readonly NumberStyles IntStyles     = NumberStyles.Integer | NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign;

        public static float ParseFloatSafe(string value, float defaultValue = 0f, bool finiteOnly = true)
        {
            var s = value?.Trim();
            if (string.IsNullOrEmpty(s)) return defaultValue;
            if (float.TryParse(s, FloatStyles, Inv, out var f))
                return (finiteOnly && (float.IsNaN(f) || float.IsInfinity(f))) ? defaultValue : f;
            // NumberStyles.Number allows a trailing sign, so "12.5-" reaches this branch and
            // yields -12.5.
            if (decimal.TryParse(s, NumberStyles.Number, Inv, out var d)) return (float)d;
            return defaultValue;
        }

        public static double ParseDoubleSafe(string value, double defaultValue = 0d, bool finiteOnly = true)
        {
            var s = value?.Trim();
            if (string.IsNullOrEmpty(s)) return defaultValue;
            if (double.TryParse(s, FloatStyles, Inv, out var f))
                return (finiteOnly && (double.IsNaN(f) || double.IsInfinity(f))) ? defaultValue : f;
            if (decimal.TryParse(s, NumberStyles.Number, Inv, out var d)) return (double)d;
            return defaultValue;
        }

        public static decimal ParseDecimalSafe(string value, decimal defaultValue = 0m)
        {
            var s = value?.Trim();
            if (string.IsNullOrEmpty(s)) return defaultValue;
            return decimal.TryParse(s, NumberStyles.Number, Inv, out var d) ? d : defaultValue;
        }

        public static long ParseLongSafe(string value, long defaultValue = 0L)
        {
            var s = value?.Trim();
            if (string.IsNullOrEmpty(s)) return defaultValue;
            if (long.TryParse(s, IntStyles, Inv, out var n)) return n; // سالم
            // خرابی/فاصله/ممیز: امتحان decimal و truncation
            if (decimal.TryParse(s, NumberStyles.Number, Inv, out var d))
            {
                // For example, "12.9" fails the integer parse and becomes 12 here, and "-12.9"
                // becomes -12.
                d = decimal.Truncate(d);
                // Checked before the cast, which would otherwise throw OverflowException;
                // "99999999999999999999" returns the default.
                if (d > long.MaxValue || d < long.MinValue) return defaultValue;
                return (long)d;
            }
            // استخراج اولین عدد صحیح در رشته
            var m = Regex.Match(s, @"-?\d+");
            // For example, "abc-42kg" gives -42 and "a12b34" gives 12.
            return m.Success && long.TryParse(m.Value, IntStyles, Inv, out n) ? n : defaultValue;
        }
    }
}
