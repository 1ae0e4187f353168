/*
 * Turns a request XML into a connection profile string and a combined SQL-statements document. The
 * constructor walks the elements of the outer document. It takes the profile string directly, and
 * picks up Binds and Sqls blocks either at the outer level or inside the ContextXML value, whose
 * text is parsed as a separate XML document. Scanning stops at the closing Status tag. ToBMFXml is
 * filled only when both blocks were found. A later block of the same name replaces an earlier one.
 */
using System;
using System.IO; 
using System.Xml;
using System.Windows.Forms;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// QAIT call for BMF request or data from QSOO
    /// </summary>
    public struct QAITBMFCall
    {
        /// <summary>
        /// Raw text of the ContextXML element; it is only used while the constructor runs.
        /// </summary>
        private string FContextXML;
        /// <summary>
        /// profile string of the connection
        /// </summary>
        public string ProfileString;
        /// <summary>
        /// full xml string of QSOO to BMF request
        /// </summary>
        public string ToBMFXml;
        /// <summary>
        /// QSOO to BMF request
        /// </summary>
        /// <param name="aXml"></param>
        public QAITBMFCall(string aXml)
        {
            // sql and binds keep the outer XML of the last Sqls and Binds blocks seen; both must
            // end up non-empty for any output.
            string sql = string.Empty;
            string binds = string.Empty;
            // A struct constructor must assign every field before returning, so all three fields
            // start empty.
            ProfileString = string.Empty;
            FContextXML = string.Empty;
            ToBMFXml = String.Empty;

            using (StringReader aStringReaderContext = new StringReader(aXml))
            {
                using (XmlReader aXmlReaderContext = XmlReader.Create(aStringReaderContext))
                {
                    // A do-while is used so the reader's current node is examined before each Read
                    // advances it.
                    do
                    {
                        if (aXmlReaderContext.NodeType == XmlNodeType.Element)
                        {
                            if (aXmlReaderContext.Name == C_ReturnDataRequest.ProfileString)
                            {
                                ProfileString = TXMLOperator.readNodeValue(aXmlReaderContext);
                            }
                            else if (aXmlReaderContext.Name == C_ReturnDataRequest.ContextXML)
                            {
                                // The ContextXML value holds its own XML, so it needs a second
                                // reader rather than the outer one.
                                FContextXML = TXMLOperator.readNodeValue(aXmlReaderContext);
                                if (!String.IsNullOrEmpty(FContextXML))
                                {
                                    using (StringReader aStringReaderContext2 = new StringReader(FContextXML))
                                    {
                                        using (XmlReader aXmlReaderContext2 = XmlReader.Create(aStringReaderContext2))
                                        {
                                            while (!aXmlReaderContext2.EOF)
                                            {
                                                // ReadOuterXml already moves past the element it
                                                // reads, so the reader reads on only where it read
                                                // no block. MoveToContent skips whitespace so the
                                                // next element is examined.
                                                aXmlReaderContext2.MoveToContent();
                                                // Any node that is not a Binds or Sqls element is
                                                // stepped over with Read.
                                                if (aXmlReaderContext2.NodeType == XmlNodeType.Element && aXmlReaderContext2.Name == "Binds")
                                                    binds = aXmlReaderContext2.ReadOuterXml();
                                                else if (aXmlReaderContext2.NodeType == XmlNodeType.Element && aXmlReaderContext2.Name == "Sqls")
                                                    sql = aXmlReaderContext2.ReadOuterXml();
                                                else
                                                    aXmlReaderContext2.Read();
                                            }
                                        }

                                    }

                                }
                                else
                                    continue;
                            }
                            else if (aXmlReaderContext.Name == "Binds")
                                binds = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(aXmlReaderContext);
                            else if (aXmlReaderContext.Name == "Sqls")
                                sql = Quest.Tuning.Common.TXMLOperator.readNodeTreeString(aXmlReaderContext);
                        }
                        // Checked for every node, not only elements, so nothing after the closing
                        // Status tag is read.
                        if (aXmlReaderContext.Name == C_ReturnDataRequest.Status && aXmlReaderContext.NodeType == XmlNodeType.EndElement)
                            break; 
                    } 
                    while (aXmlReaderContext.Read());                    
                }
            }

            // If either block is missing, ToBMFXml stays empty; for example, Binds present without
            // Sqls yields "".
            if(string.IsNullOrEmpty(binds) || string.IsNullOrEmpty(sql))
            {
                ToBMFXml = String.Empty;
                return;
            }

            // Binds always precedes Sqls whatever their input order, e.g. "<Binds/>" and
            // "<Sqls>..</Sqls>" give "<SQLStatements><Binds/><Sqls>..</Sqls></SQLStatements>".
            ToBMFXml = string.Format("<{0}>{1}</{2}>", "SQLStatements", binds + sql, "SQLStatements");

        }
    }
}
