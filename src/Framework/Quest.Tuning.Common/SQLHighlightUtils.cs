/*
 * Produces HTML by scanning the SQL with one regular expression for comments, string literals and
 * words. Text between matches and words that are not keywords are written as plain text. Each
 * comment, literal or keyword is wrapped in a coloured span. All output passes through Plain, so
 * HTML-special characters are encoded and line breaks and runs of spaces survive rendering.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Turns SQL text into HTML that shows it highlighted: keywords bold and blue, string
    /// literals red, comments green, line breaks and indentation kept.
    /// </summary>
    public static class SQLHighlightUtils
    {
        /// <summary>
        /// Looked up with the upper-cased token, so keywords match in any case. Only whole words
        /// taken by the expression are tested, so a keyword inside a longer identifier is not
        /// coloured.
        /// </summary>
        private static readonly HashSet<string> FKeywords = new HashSet<string>(new string[]
        {
            "ALL", "ALTER", "ANALYZE", "AND", "ANY", "AS", "ASC", "BEGIN", "BETWEEN", "BY", "CASE",
            "COMMIT", "CONNECT", "CREATE", "CROSS", "DECLARE", "DEFAULT", "DELETE", "DESC",
            "DISTINCT", "DROP", "ELSE", "END", "EXISTS", "FOR", "FROM", "FULL", "GROUP", "HAVING",
            "IN", "INDEX", "INNER", "INSERT", "INTERSECT", "INTO", "IS", "JOIN", "LEFT", "LIKE",
            "MERGE", "MINUS", "NOT", "NULL", "ON", "OR", "ORDER", "OUTER", "PRIOR", "RIGHT",
            "ROLLBACK", "ROWNUM", "SELECT", "SET", "START", "TABLE", "THEN", "UNION", "UPDATE",
            "USING", "VALUES", "VIEW", "WHEN", "WHERE", "WITH"
        });

        // A comment, a string literal, or a word.
        private static readonly Regex FTokens = new Regex(@"--[^\r\n]*|/\*.*?\*/|'(?:[^']|'')*'?|[A-Za-z_][A-Za-z0-9_$#]*", RegexOptions.Singleline);

        public static string HighlightSQLInHtml(string aSQLText)
        {
            // Null and empty input both give an empty string.
            if (string.IsNullOrEmpty(aSQLText))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            // Singleline lets a block comment span lines. The optional closing quote lets an
            // unterminated literal run to the end of the text. An unclosed block comment does not
            // match, so its text goes out plain. Example: "select 'a' -- x" becomes a blue bold
            // span for select, a red span for 'a' and a green span for -- x, with the spaces
            // between them plain.
            foreach (Match m in FTokens.Matches(aSQLText))
            {
                // The gap before the match holds operators, numbers, punctuation and whitespace.
                sb.Append(Plain(aSQLText.Substring(pos, m.Index - pos)));
                string token = m.Value;
                if (token.StartsWith("--") || token.StartsWith("/*"))
                    sb.Append("<span style=\"color:green\">").Append(Plain(token)).Append("</span>");
                else if (token.StartsWith("'"))
                    sb.Append("<span style=\"color:red\">").Append(Plain(token)).Append("</span>");
                else if (FKeywords.Contains(token.ToUpperInvariant()))
                    sb.Append("<span style=\"color:blue;font-weight:bold\">").Append(Plain(token)).Append("</span>");
                else
                    sb.Append(Plain(token));
                // Moves past the token. Whatever follows the last match is appended after the
                // loop.
                pos = m.Index + m.Length;
            }
            sb.Append(Plain(aSQLText.Substring(pos)));
            return sb.ToString();
        }

        /// <summary>
        /// HTML of plain text: encoded, line breaks as &lt;br/&gt;, spaces and tabs kept.
        /// </summary>
        private static string Plain(string aText)
        {
            // Encoding comes first, so the ampersands of the entities added below are not encoded
            // a second time.
            string html = WebUtility.HtmlEncode(aText);
            // CRLF and lone CR are turned into LF first, so each line break becomes exactly one
            // break tag.
            html = html.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br/>");
            // A tab becomes four non-breaking spaces. Each pair of spaces becomes a non-breaking
            // space and a space, so four spaces become "&nbsp; &nbsp; " and still show four wide.
            html = html.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;").Replace("  ", "&nbsp; ");
            return html;
        }
    }
}
