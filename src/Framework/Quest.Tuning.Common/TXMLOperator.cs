using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The XML helpers every settings and job class writes and reads its XML with. Text written
    /// as CDATA is HTML-encoded first, and readNodeValue undoes that. The read helpers leave the
    /// reader on the node's last node, so that the callers' next Read() reaches its next sibling.
    /// </summary>
    public static class TXMLOperator
    {
        /// <summary>
        /// Writes no XML declaration, so one document can be pasted into another with WriteRaw.
        /// </summary>
        public static XmlWriterSettings InterWriteSettings
        {
            get
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.OmitXmlDeclaration = true;
                settings.ConformanceLevel = ConformanceLevel.Auto;
                return settings;
            }
        }

        public static string HtmlEncode(string aText)
        {
            return aText == null ? null : WebUtility.HtmlEncode(aText);
        }

        public static string HtmlDecode(string aText)
        {
            return aText == null ? null : WebUtility.HtmlDecode(aText);
        }

        /// <summary>
        /// Turns the entities of an HTML-encoded XML text back into its markup.
        /// </summary>
        public static string RemoveHtmlEncode(string aText)
        {
            return HtmlDecode(aText);
        }

        /// <summary>
        /// Writes &lt;aName&gt;aValue&lt;/aName&gt;; as HTML-encoded CDATA when aCData is set.
        /// </summary>
        public static void WriteNode(XmlWriter aWriter, string aName, string aValue, bool aCData = true)
        {
            aWriter.WriteStartElement(aName);
            if (aValue != null)
            {
                if (aCData)
                    aWriter.WriteCData(HtmlEncode(aValue));
                else
                    aWriter.WriteString(aValue);
            }
            aWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads on to the first element named aName; false when there is none.
        /// </summary>
        public static bool gotoNode(XmlReader aReader, string aName)
        {
            if (aReader.NodeType == XmlNodeType.Element && aReader.Name == aName)
                return true;
            while (aReader.Read())
            {
                if (aReader.NodeType == XmlNodeType.Element && aReader.Name == aName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The text of the element the reader is on, CDATA decoded; the reader is left on the
        /// element's end tag (on the element itself when it is empty).
        /// </summary>
        public static string readNodeValue(XmlReader aReader)
        {
            // A caller that already read past the start tag (TIndexObject's Name) is on the text:
            // it is read up to the end tag, where the reader is left.
            if (aReader.NodeType == XmlNodeType.CDATA || aReader.NodeType == XmlNodeType.Text)
            {
                StringBuilder text = new StringBuilder();
                do
                {
                    text.Append(aReader.NodeType == XmlNodeType.CDATA ? HtmlDecode(aReader.Value) : aReader.Value);
                } while (aReader.Read() && (aReader.NodeType == XmlNodeType.CDATA || aReader.NodeType == XmlNodeType.Text));
                return text.ToString();
            }
            if (aReader.NodeType != XmlNodeType.Element || aReader.IsEmptyElement)
                return string.Empty;
            int depth = aReader.Depth;
            StringBuilder value = new StringBuilder();
            while (aReader.Read() && !(aReader.NodeType == XmlNodeType.EndElement && aReader.Depth == depth))
            {
                if (aReader.NodeType == XmlNodeType.CDATA)
                    value.Append(HtmlDecode(aReader.Value));
                else if (aReader.NodeType == XmlNodeType.Text || aReader.NodeType == XmlNodeType.SignificantWhitespace)
                    value.Append(aReader.Value);
            }
            return value.ToString();
        }

        /// <summary>
        /// The outer XML of the element the reader is on; the reader is left on the element's end
        /// tag (on the element itself when it is empty).
        /// </summary>
        public static string readNodeTreeString(XmlReader aReader)
        {
            StringBuilder result = new StringBuilder();
            XmlWriterSettings settings = InterWriteSettings;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            using (XmlReader subTree = aReader.ReadSubtree())
            using (XmlWriter writer = XmlWriter.Create(result, settings))
            {
                subTree.Read();
                writer.WriteNode(subTree, true);
            }
            return result.ToString();
        }

        /// <summary>
        /// The element's text as a date, as TCommon.DateTimeToStrWithConversion or the current
        /// culture wrote it; DateTime.MinValue when it is empty or no date.
        /// </summary>
        public static DateTime readNodeValueToDateTime(XmlReader aReader)
        {
            string value = readNodeValue(aReader);
            DateTime result;
            if (DateTime.TryParseExact(value, TCommon.cDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
                return result;
            return DateTime.MinValue;
        }
    }
}
