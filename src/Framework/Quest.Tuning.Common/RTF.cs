using System.Globalization;
using System.Text;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Helpers that build RTF text for the product's rich text editors.
    /// </summary>
    public static class RTF
    {
        /// <summary>
        /// Plain text as RTF: \, { and } escaped, line breaks and tabs as control words, and
        /// characters beyond ASCII as \u escapes. "{0}" thus becomes the placeholder "\{0\}" that
        /// DevExpressRichTextEdit.RtfFormat fills.
        /// </summary>
        public static string RTFEscape(string aText)
        {
            if (string.IsNullOrEmpty(aText))
                return string.Empty;
            StringBuilder sb = new StringBuilder(aText.Length + 16);
            for (int i = 0; i < aText.Length; i++)
            {
                char c = aText[i];
                switch (c)
                {
                    case '\\':
                    case '{':
                    case '}':
                        sb.Append('\\').Append(c);
                        break;
                    case '\r':
                        if (i + 1 < aText.Length && aText[i + 1] == '\n')
                            i++;
                        sb.Append(@"\line ");
                        break;
                    case '\n':
                        sb.Append(@"\line ");
                        break;
                    case '\t':
                        sb.Append(@"\tab ");
                        break;
                    default:
                        AppendChar(sb, c);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// A whole RTF document showing aText (escaped with RTFEscape) in the product's default
        /// font.
        /// </summary>
        public static string WrapInHeader(string aText)
        {
            string fontName = TCommon.DefaultFont.Name;
            int halfPoints = (int)System.Math.Round(TCommon.DefaultFont.SizeInPoints * 2);
            return @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 " + RTFEscape(fontName) + @";}}"
                + @"\viewkind4\uc1\pard\f0\fs" + halfPoints.ToString(CultureInfo.InvariantCulture) + " "
                + RTFEscape(aText) + @"\par" + "\r\n}";
        }

        internal static void AppendChar(StringBuilder aBuilder, char aChar)
        {
            if (aChar < 128)
                aBuilder.Append(aChar);
            else
                aBuilder.Append(@"\u").Append(((short)aChar).ToString(CultureInfo.InvariantCulture)).Append('?');
        }

        // Popup templates: \{0\} is the title, drawn bold in the colour of its kind, \{1\} the
        // message (RTF itself). The text ends with "}" and a line break, as RtfFormat's callers ask.
        private static string PopupTemplate(string aRed, string aGreen, string aBlue) =>
            @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 Tahoma;}}{\colortbl ;\red" + aRed + @"\green" + aGreen + @"\blue" + aBlue + @";}"
            + @"\viewkind4\uc1\pard\f0\fs17\cf1\b \{0\}\cf0\b0\par \{1\}\par" + "\r\n}\r\n";

        public static string Template_Popup_Error => PopupTemplate("192", "0", "0");

        public static string Template_Popup_Warning => PopupTemplate("192", "128", "0");

        public static string Template_Popup_Incomplete => PopupTemplate("0", "0", "192");

        public static string Template_Popup_Unlink => PopupTemplate("0", "96", "0");
    }
}
