using System;
using System.Collections.Generic;
using System.Globalization;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Product-wide helpers: the culture-independent text forms of numbers and dates that the
    /// settings and job XML keep.
    /// </summary>
    public static partial class TCommon
    {
        internal const string cDateTimeFormat = "yyyy-MM-dd'T'HH:mm:ss.fff";

        public static string DateTimeToStrWithConversion(DateTime aValue)
        {
            return aValue.ToString(cDateTimeFormat, CultureInfo.InvariantCulture);
        }

        public static string TryParseStringWithConversion(DateTime aValue)
        {
            return DateTimeToStrWithConversion(aValue);
        }

        public static string DoubleToStrWithConversion(double aValue)
        {
            return aValue.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number in the invariant form, else in the current culture's; 0 when neither.
        /// </summary>
        public static double TryParseDoubleWithConversion(string aValue)
        {
            double result;
            if (double.TryParse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
                || double.TryParse(aValue, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                return result;
            return 0;
        }

        public static string ConcatElement(this IEnumerable<string> aList, string aSeparator)
        {
            return string.Join(aSeparator, aList);
        }
    }
}
