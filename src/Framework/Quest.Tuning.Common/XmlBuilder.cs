using System;
using System.Xml;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Builds an XmlDocument node by node, for callers that assemble a document in memory (for
    /// example from values kept in the registry) rather than writing it with an XmlWriter as
    /// TXMLOperator does. The values are stored as they are: unlike TXMLOperator.WriteNode, CDATA
    /// text is not HTML-encoded.
    /// </summary>
    public static class XmlBuilder
    {
        /// <summary>
        /// Creates the element aName and appends it to aParent, or, when aParent is null, to the
        /// document itself as its document element (a document holds only one). A non-empty
        /// aValue becomes the element's content, as a CDATA section when aCData is set and as text
        /// otherwise; an empty or null aValue leaves the element empty. Returns the new element.
        /// </summary>
        public static XmlNode AddNode(XmlDocument aDoc, XmlNode aParent, string aName, string aValue, bool aCData)
        {
            if (aDoc == null)
            {
                throw new ArgumentNullException("aDoc");
            }

            XmlElement element = aDoc.CreateElement(aName);
            if (!string.IsNullOrEmpty(aValue))
            {
                if (aCData)
                {
                    element.AppendChild(aDoc.CreateCDataSection(aValue));
                }
                else
                {
                    element.AppendChild(aDoc.CreateTextNode(aValue));
                }
            }

            if (aParent == null)
            {
                aDoc.AppendChild(element);
            }
            else
            {
                aParent.AppendChild(element);
            }
            return element;
        }

        /// <summary>
        /// Sets the attribute aName of aNode to aValue (a null value is stored as ""), replacing an
        /// attribute of that name it already has, and returns the attribute.
        /// </summary>
        public static XmlAttribute AddAttribute(XmlDocument aDoc, XmlNode aNode, string aName, string aValue)
        {
            if (aDoc == null)
            {
                throw new ArgumentNullException("aDoc");
            }
            if (aNode == null)
            {
                throw new ArgumentNullException("aNode");
            }

            XmlAttribute attribute = aDoc.CreateAttribute(aName);
            attribute.Value = aValue ?? string.Empty;
            // SetNamedItem replaces an attribute of the same name instead of adding a second one.
            aNode.Attributes.SetNamedItem(attribute);
            return attribute;
        }
    }
}
