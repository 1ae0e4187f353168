using System;
using System.Globalization;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The forms in which numbers, dates and durations are shown to a person: in grids, lists,
    /// tab captions and rule texts. Every form follows the current culture (its group separator,
    /// decimal separator and date pattern), so "12345" shows as "12,345" on an English machine and
    /// as "12.345" on a German one. What is shown here can be read back with TryParse and
    /// ParseDouble. The settings and job XML keep the culture-independent forms of TCommon instead;
    /// these display forms are never written to a file.
    /// </summary>
    public static class DisplayFormat
    {
        /// <summary>
        /// Whole numbers: group separators, no decimals.
        /// </summary>
        private const string cIntegerFormat = "N0";

        /// <summary>
        /// Fractional numbers: group separators and always two decimals, so a column of values
        /// lines up ("1,234.50", "0.25").
        /// </summary>
        private const string cFloatFormat = "N2";

        /// <summary>
        /// Fractional numbers whose decimals are shown only when they are there: "2" for 2 and
        /// "0.5" for 0.5, with group separators. Enough # places for every digit a decimal holds.
        /// </summary>
        private const string cFloatOptionalFormat = "#,0.############################";

        /// <summary>
        /// The styles a displayed number may come back in: surrounding blanks, a sign, group
        /// separators and, for fractions, the decimal separator. No exponent and no currency.
        /// </summary>
        private const NumberStyles cIntegerStyles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
            | NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands;
        private const NumberStyles cFloatStyles = cIntegerStyles | NumberStyles.AllowDecimalPoint;

        #region ToDisplay

        public static string ToDisplay(int aValue)
        {
            return aValue.ToString(cIntegerFormat, CultureInfo.CurrentCulture);
        }

        public static string ToDisplay(long aValue)
        {
            return aValue.ToString(cIntegerFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Two decimals, like the double form.
        /// </summary>
        public static string ToDisplay(float aValue)
        {
            return aValue.ToString(cFloatFormat, CultureInfo.CurrentCulture);
        }

        public static string ToDisplay(double aValue)
        {
            return aValue.ToString(cFloatFormat, CultureInfo.CurrentCulture);
        }

        public static string ToDisplay(decimal aValue)
        {
            return aValue.ToString(cFloatFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The current culture's short date and long time ("G"). DateTime.MinValue, the value of a
        /// date that was never set, shows as an empty string.
        /// </summary>
        public static string ToDisplay(DateTime aValue)
        {
            if (aValue == DateTime.MinValue)
            {
                return string.Empty;
            }
            return aValue.ToString("G", CultureInfo.CurrentCulture);
        }

        #endregion

        /// <summary>
        /// A number with its decimals only where it has them: 2 gives "2", 0.5 gives "0.5" and
        /// 1234.25 gives "1,234.25". Used for sizes in megabytes, where "2.00" would suggest a
        /// precision the value does not have.
        /// </summary>
        public static string ToDisplayFloatOptional(decimal aValue)
        {
            return aValue.ToString(cFloatOptionalFormat, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A duration as hours:minutes:seconds, then the culture's decimal separator and the
        /// milliseconds, e.g. "01:02:03.045". Hours are not wrapped into days, so 26 hours shows as
        /// "26:00:00.000"; a negative span gets a leading "-".
        /// </summary>
        public static string ToDisplayHMSMS(TimeSpan aTimeSpan)
        {
            string sign = string.Empty;
            if (aTimeSpan < TimeSpan.Zero)
            {
                sign = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
                // TimeSpan.MinValue has no positive counterpart; Duration would throw on it.
                aTimeSpan = aTimeSpan == TimeSpan.MinValue ? TimeSpan.MaxValue : aTimeSpan.Duration();
            }

            long hours = (long)Math.Floor(aTimeSpan.TotalHours);
            return string.Format(CultureInfo.CurrentCulture, "{0}{1:00}:{2:00}:{3:00}{4}{5:000}",
                sign, hours, aTimeSpan.Minutes, aTimeSpan.Seconds,
                CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, aTimeSpan.Milliseconds);
        }

        /// <summary>
        /// The display text of a grid or tree cell value whose type is not known in advance. Dates
        /// and numbers get their ToDisplay form. A string that holds a plain number (as written by
        /// the database or by ToString, in the invariant form) is shown as that number: "12345"
        /// gives "12,345" and "0.5" gives "0.5" (its decimals as they are). Any other string, such
        /// as "YES" or "ALL_ROWS", is returned unchanged; null and DBNull give an empty string, and
        /// any other object its ToString.
        /// </summary>
        public static string ToTryParseDisplay(object aValue)
        {
            if (aValue == null || aValue is DBNull)
            {
                return string.Empty;
            }
            if (aValue is DateTime)
            {
                return ToDisplay((DateTime)aValue);
            }
            if (aValue is int || aValue is long || aValue is short || aValue is byte
                || aValue is sbyte || aValue is ushort || aValue is uint)
            {
                return ToDisplay(Convert.ToInt64(aValue, CultureInfo.InvariantCulture));
            }
            if (aValue is ulong)
            {
                return ((ulong)aValue).ToString(cIntegerFormat, CultureInfo.CurrentCulture);
            }
            if (aValue is float)
            {
                return ToDisplay((float)aValue);
            }
            if (aValue is double)
            {
                return ToDisplay((double)aValue);
            }
            if (aValue is decimal)
            {
                return ToDisplay((decimal)aValue);
            }

            string text = aValue as string;
            if (text == null)
            {
                return aValue.ToString();
            }

            const NumberStyles styles = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign;
            long longValue;
            if (long.TryParse(text, styles, CultureInfo.InvariantCulture, out longValue))
            {
                return ToDisplay(longValue);
            }
            decimal decimalValue;
            if (decimal.TryParse(text, styles | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimalValue))
            {
                return ToDisplayFloatOptional(decimalValue);
            }
            return text;
        }

        /// <summary>
        /// Reads back a whole number as a person typed it or as ToDisplay(int) showed it, group
        /// separators allowed ("1,024" gives 1024). False, with aValue 0, for empty or other text
        /// and for a number outside the int range.
        /// </summary>
        public static bool TryParse(string aText, out int aValue)
        {
            if (aText == null)
            {
                aValue = 0;
                return false;
            }
            return int.TryParse(aText, cIntegerStyles, CultureInfo.CurrentCulture, out aValue);
        }

        /// <summary>
        /// Reads back a number shown in the current culture's form ("1,234.5"); text in the
        /// invariant form is accepted too. Throws FormatException when the text is neither, and
        /// OverflowException when it is too large for a double, like double.Parse.
        /// </summary>
        public static double ParseDouble(string aText)
        {
            if (aText == null)
            {
                throw new ArgumentNullException("aText");
            }
            double result;
            if (double.TryParse(aText, cFloatStyles, CultureInfo.CurrentCulture, out result)
                || double.TryParse(aText, cFloatStyles, CultureInfo.InvariantCulture, out result))
            {
                return result;
            }
            // Parse again only to raise the exception double.Parse gives for this text.
            return double.Parse(aText, cFloatStyles, CultureInfo.CurrentCulture);
        }
    }
}
