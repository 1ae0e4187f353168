/*
 * Holds one SQL statement with the connection profile and schema it runs under, and fills itself
 * from the XML message that carries it. LoadFromXML walks the XML forward-only with an XmlReader
 * and copies the text of the known elements into the matching fields.
 */
using System;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// As a struct it is copied on assignment and when passed by value, so LoadFromXML fills only
    /// the variable it is called on.
    /// </summary>
    public struct WFSSQLinQueue
    {
        /// <summary>
        /// Element names LoadFromXML looks for. The switch compares them with XmlReader.Name
        /// exactly, so case matters.
        /// </summary>
        private const string cTagSQLText = "SQLText";
        private const string cTagParsingUser = "ParsingUser";
        private const string cTagProfileString = "ProfileString";
        private const string cTagErrorMsg = "ErrorMsg";

        public String ConnectionProfile;
        public String SetSchema;
        public String SQLText;
        /// <summary>
        /// LoadFromXML never sets PathOrOwner, NameOfFileOrObject or FromModule; they keep whatever
        /// the caller assigned.
        /// </summary>
        public String PathOrOwner;
        public String NameOfFileOrObject;
        public String ErrorMsg;
        public TBaseCommon.ProductModule FromModule;

        /// <summary>
        /// Reads the known tags anywhere in the document and stops at the closing Status element;
        /// tags not present keep their previous values.
        /// </summary>
        public void LoadFromXML(string aXML)
        {
            using (StringReader reader = new StringReader(aXML))
            {
                using (XmlReader xmlReader = XmlReader.Create(reader))
                {
                    // A do-while so the node the reader starts on is checked before the first
                    // Read.
                    do
                    {
                        if (xmlReader.NodeType == XmlNodeType.Element)
                        {
                            switch (xmlReader.Name)
                            {
                                case cTagSQLText:
                                    SQLText = TXMLOperator.readNodeValue(xmlReader);
                                    break;
                                case cTagParsingUser:
                                    // Tag and field names differ here: ParsingUser fills
                                    // SetSchema, and ProfileString fills ConnectionProfile.
                                    SetSchema = TXMLOperator.readNodeValue(xmlReader);
                                    break;
                                case cTagProfileString:
                                    ConnectionProfile = TXMLOperator.readNodeValue(xmlReader);
                                    break;
                                case cTagErrorMsg:
                                    ErrorMsg = TXMLOperator.readNodeValue(xmlReader);
                                    break;

                            }
                        }
                    } while (xmlReader.Read() && !(xmlReader.Name == "Status" && xmlReader.NodeType == XmlNodeType.EndElement));
                }
            }
        }
    }
}
