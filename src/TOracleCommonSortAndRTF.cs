/*
 * Compares strings made of a text prefix and a number so that the numbers order numerically,
 * caching parsed strings, and exposes RTF description texts loaded from resources.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    public class SortPrefixNumber
    {
        /// <summary>
        /// The combined pattern only checks for a non-digit run followed by digits; the other two
        /// regexes each take the first run of their kind.
        /// </summary>
        static Regex regexPrefixNumber = new Regex(@"[^0-9]+[0-9]+");
        static Regex regexPrefix = new Regex(@"[^0-9]+");
        static Regex regexNumber = new Regex(@"[0-9]+");
        /// <summary>
        /// Holds successful parses per string; failed parses are not stored and are parsed again on
        /// each comparison.
        /// </summary>
        static Dictionary<string, ParsedPrefixNumber> Dict = new Dictionary<string, ParsedPrefixNumber>();
        class ParsedPrefixNumber
        {
            public string Prefix;
            public double Number;
        }

        public static int Sort(string strA, string strB)
        {
            ParsedPrefixNumber aParsedA;
            if (!Dict.TryGetValue(strA, out aParsedA))
            {
                if (Parse(strA, out aParsedA))
                {
                    Dict[strA] = aParsedA;
                }
            }
            ParsedPrefixNumber aParsedB;
            if (!Dict.TryGetValue(strB, out aParsedB))
            {
                if (Parse(strB, out aParsedB))
                {
                    Dict[strB] = aParsedB;
                }
            }

            // Example: "Item9" and "Item10" share prefix "Item", so 9 - 10 gives -1 and Item9
            // sorts first, unlike plain string order.
            if (aParsedA != null && aParsedB != null)
            {
                if (aParsedA.Prefix == aParsedB.Prefix)
                {
                    return Math.Sign(aParsedA.Number - aParsedB.Number);
                }
                else
                {
                    // Different prefixes are ordered by the prefixes alone, ignoring the numbers.
                    return string.Compare(aParsedA.Prefix, aParsedB.Prefix);
                }
            }
            else
            {
                // If either string fails to parse, such as "123" with no prefix, the whole strings
                // are compared with culture-sensitive string.Compare.
                return string.Compare(strA, strB);
            }
        }

        static bool Parse(string str, out ParsedPrefixNumber result)
        {
            result = null;
            if (regexPrefixNumber.IsMatch(str))
            {
                // Only the first runs are used: "ab1cd2" gives prefix "ab" and number 1, and
                // "10ab9" gives prefix "ab" but number 10.
                Match matchPrefix = regexPrefix.Match(str);
                Match matchNumber = regexNumber.Match(str);
                if (matchPrefix.Success && matchNumber.Success)
                {
                    result = new ParsedPrefixNumber();
                    result.Prefix = matchPrefix.Value;
                    result.Number = DisplayFormat.ParseDouble(matchNumber.Value);
                    return true;
                }
            }
            return false;
        }
    }

    public static class OracleCommonRTF
    {
        /// <summary>
        /// These fields are read from rcOracleRTF resources when the class is first used.
        /// </summary>
        public static string Using_Best_Practices = rcOracleRTF.RTF_Desc_BestPractice;

        public static string UIADesc = Quest.Tuning.Oracle.Common.rcOracleRTF.RTF_Desc_UIA;
        public static string AIMDesc = Quest.Tuning.Oracle.Common.rcOracleRTF.RTF_Desc_AIM;
    }
}
