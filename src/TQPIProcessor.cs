// *****************************************************************************
//  TQPIProcessor - To Process QAIT command
//
//  QAIT = Quest Application Integration Technology
//  QPI = Quest Plugin Interface
// *****************************************************************************

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Xml.Schema;

using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Turns a QAIT request XML file into a call on ProcessQAITRequest and returns a module id
    /// string. ParseQPIXML picks one of two parsers. Each parser first collects connection, SQL,
    /// handle, caller and license data in a single forward pass. It then dispatches on the command
    /// feature. ProcessQAITRequest must be assigned before any request reaches a dispatch branch,
    /// because both parsers invoke it directly.
    /// </summary>
    public static class TQPIProcessor
    {
        #region Private Constants

        // Node names

        private const string NN_COMMAND = "Command";
        /// <summary>
        /// Element names are matched with exact, case-sensitive string comparison against
        /// reader.Name. The upper-case names are only used for the statement XML read from, or
        /// written back out of, a CIA file.
        /// </summary>
        private const string NN_HANDLE = "Handle";
        private const string NN_CONNECTION = "Connection";
        private const string NN_SQLTEXT = "SQLText";
        private const string NN_CIA_XML = "CIAXml";
        private const string NN_CALL_FROM = "CallFrom";
        private const string NN_LICENSE = "License";
        private const string NN_STATEMENTS = "STATEMENTS";
        private const string NN_STATEMENT = "STATEMENT";
        private const string NN_PARSINGUSER = "PARSINGUSER";
        private const string NN_USERNAME = "UserName";
        private const string NN_HOST = "Host";
        private const string NN_PORT = "Port";
        private const string NN_ServiceName = "ServiceName";
        private const string NN_SID = "SID";
        private const string NN_OracleHomeName = "OracleHomeName";
        private const string NN_SetSchema = "SetSchema";
        private const string NN_BINDS = "Binds";
        private const string NN_InstantClientPath = "InstantClientPath";
        // Attribute names

        private const string NA_NAME = "Name";
        /// <summary>
        /// Attribute names are read with GetAttribute, which returns null when the attribute is
        /// absent; that is why the parsers turn null results into empty strings. ParseQPIXMLPost76
        /// also matches NA_PASSWORD and NA_SERVER as child element names inside Connection.
        /// </summary>
        private const string NA_VERSION = "Version";
        private const string NA_HOME = "OraHome";
        private const string NA_SERVER = "Server";
        private const string NA_USER = "User";
        private const string NA_PASSWORD = "Password";
        private const string NA_MODE = "Mode";
        private const string NA_SCHEMA = "Schema";
        private const string NA_LICENSEKEY = "LicenseKey";
        private const string NA_SITEMSG = "SiteMessage";
        private const string NA_KEYTYPE = "KeyType";
        private const string NA_METHOD = "Method";
        private const string NA_ACTION = "Action";
        private const string NA_CALLER = "Caller";
        private const string NA_InstantClient = "InstantClient";
        #endregion

        /// <summary>
        /// A delegate to pass QPI commands from WFS to module tool
        /// </summary>
        public static ProcessQAITRequestDelegate ProcessQAITRequest;

        /// <summary>
        /// Reads a CIA XML file and writes its statements again with an empty parsing user
        /// </summary>
        /// <param name="aCIAFile"></param>
        /// <returns>The statements XML with the parsing user emptied</returns>
        static string EmptyParsingUser(string aCIAFile)
        {
            // The rewritten XML is built in memory and returned as a string. The source file is
            // not modified here; ParseQPIXMLPre76 deletes it after this returns.
            StringBuilder result = new StringBuilder();

            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(aCIAFile))
            {
                using (XmlWriter writer = XmlWriter.Create(result, TXMLOperator.InterWriteSettings))
                {
                    // A single STATEMENTS root wraps every copied statement, so the output is one
                    // well-formed document. With no STATEMENT elements in the file, the result is
                    // just an empty STATEMENTS element.
                    writer.WriteStartElement(NN_STATEMENTS);
                    while (TXMLOperator.gotoNode(reader, NN_STATEMENT))
                    {
                        writer.WriteStartElement(NN_STATEMENT);
                        // Steps past the STATEMENT start tag so that the inner loop starts on the
                        // statement's first child, not on the statement itself.
                        reader.Read();
                        while (true)
                        {
                            // Only element children are written. Loose text or whitespace directly
                            // inside STATEMENT falls through to the Read at the bottom of the loop
                            // and is dropped.
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.Name == NN_PARSINGUSER)
                                {
                                    // The replacement PARSINGUSER is written with no content. The
                                    // original element's text and end tag are then read over by
                                    // the following Reads, because they are neither elements nor
                                    // the STATEMENT end tag.
                                    writer.WriteElementString(reader.Name, string.Empty);
                                }
                                else
                                {
                                    // WriteNode copies the element with its attributes and
                                    // descendants, then leaves the reader on the node after the
                                    // element's end. The continue skips the Read at the bottom,
                                    // which would otherwise skip the next sibling.
                                    writer.WriteNode(reader, false);
                                    continue;
                                }
                            }
                            else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == NN_STATEMENT)
                            {
                                break;
                            }
                            reader.Read();
                        }
                        // Closes the STATEMENT opened before the inner loop, so the output nesting
                        // matches the source statement by statement.
                        writer.WriteEndElement(); 
                    }
                    writer.WriteEndElement();       
                }
            }
            // ToString runs after both using blocks end, so the writer has been disposed and
            // flushed into the StringBuilder; calling it inside the writer block could return
            // truncated XML.
            return result.ToString();
        }

        /// <summary>
        /// Only used for 7.5.3+ XML
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>Transformation of file stream from Post 7.5.3 -> Pre 7.5.3</returns>
        static string TransformCIANodeBackToPre76AndEmptyParsingUser(System.Xml.XmlReader reader)
        {
            // Receives a reader limited to one Statements subtree. It rebuilds that subtree in the
            // STATEMENTS/STATEMENT layout that EmptyParsingUser produces, with the parsing user
            // blanked.
            StringBuilder result = new StringBuilder();

            using (XmlWriter writer = XmlWriter.Create(result, TXMLOperator.InterWriteSettings))
            {
                // Unlike EmptyParsingUser, this loads the whole subtree into a document object
                // before writing, so it is walked by node collections instead of by a streaming
                // reader.
                SecurityXmlDocument doc = new SecurityXmlDocument();

                doc.Load(reader);
                // Each top-level node of the loaded document becomes one STATEMENTS element, and
                // each of its children becomes one STATEMENT. Within a statement, only SQLText,
                // ParsingUser and Stats children are kept; any other child is dropped.
                foreach (XmlNode tmpNode in doc)
                {
                    writer.WriteStartElement(NN_STATEMENTS);

                    foreach (XmlNode statenode in tmpNode)
                    {
                        writer.WriteStartElement(NN_STATEMENT);
                        foreach (XmlNode node in statenode)
                        {
                            if (node.Name == NN_SQLTEXT)
                            {
                                writer.WriteStartElement("SQLTEXT_H");
                                // WriteRaw copies the SQL's inner XML exactly as encoded, without
                                // escaping it again. For example, a &lt; b stays a &lt; b instead
                                // of becoming a &amp;lt; b.
                                writer.WriteRaw(node.InnerXml);
                                writer.WriteEndElement();
                            }

                            // The source element name is mixed case here, while the written
                            // element uses the upper-case PARSINGUSER name; the source value is
                            // discarded.
                            if (node.Name == "ParsingUser")
                            {
                                writer.WriteElementString(NN_PARSINGUSER, string.Empty);
                            }

                            // Each child of Stats must carry Name and Value attributes. If one is
                            // missing, the Attributes indexer returns null and reading Value
                            // throws a NullReferenceException out of the method.
                            if (node.Name == "Stats")
                            {
                                writer.WriteStartElement("STATS");
                                foreach (XmlNode statsnode in node)
                                {
                                    writer.WriteStartElement("STAT");
                                    // The output STAT uses lower-case name and value attribute
                                    // names, whereas the source attributes are capitalised.
                                    writer.WriteAttributeString("name", statsnode.Attributes[NA_NAME].Value);
                                    writer.WriteAttributeString("value", statsnode.Attributes["Value"].Value);
                                    writer.WriteEndElement();
                                }
                                writer.WriteEndElement();
                            }
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
            }
            // As in EmptyParsingUser, the string is taken only after the writer has been disposed
            // and flushed.
            return result.ToString();
        }

        /// <summary>
        /// Hook delegate to TCMDline processor,
        /// This function is called by MainForm
        /// </summary>
        public static void HookDelegate()
        {
            // Check the optional command in cmdline
            TCmdLineProcessor.DecodeCmdLineXML = ParseQPIXML;
        }       

        /// <summary>
        /// Parse QAIT request XML file, like from CREW
        /// </summary>
        /// <param name="aXmlFile">XML File Path</param>
        /// <returns></returns>
        public static string ParseQPIXML(string aXmlFile)
        {

            // The file is read up to three times: once to find the command name, once to validate
            // it against that command's XSD, and once by the chosen parser. Any validation failure
            // sends the file to the older parser.
            if (TQPIProcessor.CanParseWithXMLPost76(aXmlFile))
            {
                return ParseQPIXMLPost76(aXmlFile);
            }
            else
            {
                return ParseQPIXMLPre76(aXmlFile);
            }

        }

        /// <summary>
        /// Parse 7.5.2- XML file
        /// </summary>
        /// <param name="aXmlFile"></param>
        /// <returns></returns>
        public static string ParseQPIXMLPre76(string aXmlFile)
        {
            // The feature stays Unknown when the Command element is missing or its Name cannot be
            // parsed; Unknown reaches the default branch of the dispatch switch.
            QAITFeature lQAITFeature = QAITFeature.Unknown;
            QAITRequest lQAITRequest = new QAITRequest();
            ConnectionProfile lOracleProfile = new ConnectionProfile();
            DataTable lDataTable = new DataTable();
            string lRequestData = String.Empty;
            string lRibarhandle = String.Empty;
            string lConnProfile = String.Empty;
            // Both strings start empty, so an empty module id is returned when no Command element
            // is found or the feature falls to the default branch.
            string lQPIProcessorReturn = lRequestData;

            string lModuleID = lRequestData;

            string lConMode = String.Empty;

            // try/finally pairs ExitMethod with EnterMethod even when parsing throws; the
            // exception still propagates to the caller.
            try
            {
                TLogMessage.EnterMethod(LogCategory.TQPIProcessor, "ParseQPIXMLPre76");
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(aXmlFile))
                {
                    // Read QAIT command
                    if (TXMLOperator.gotoNode(reader, NN_COMMAND))
                    {
                        // Get the command
                        try
                        {
                            // Enum.Parse is case-sensitive here, so "optimize" and "Optimize" map
                            // to two different features. A missing Name gives null, and the
                            // resulting ArgumentNullException derives from ArgumentException, so
                            // it is caught too.
                            lQAITFeature = (QAITFeature)Enum.Parse(typeof(QAITFeature), reader.GetAttribute(NA_NAME));
                        }
                        catch (ArgumentException)
                        {
                            // After the error dialog, parsing continues, so connection and license
                            // data in the file are still applied even though dispatch will do
                            // nothing.
                            lQAITFeature = QAITFeature.Unknown;
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, "Could not parse command name node");

                            ShowMessage.Error(rsOracleCommon.UnexpectedQAITCommand, MessageBoxButtons.OK);
                        }
                        // Get the command version, not being used for now
                        string lCommandVersion = reader.GetAttribute(NA_VERSION);

                        // Initialize some default value for request
                        lQAITRequest.CallFrom = default(TBaseCommon.ProductModule);
                        // Defaults are set before the children are read, so a file without Handle,
                        // SQLText or CallFrom yields no return handle, no data type and null
                        // request data.
                        lQAITRequest.WithReturnHandle = false;
                        lQAITRequest.ReqDataType = QAITRequestDataType.None;
                        // The chained assignment sets all three strings to empty.
                        lOracleProfile.ProfileString = lQAITRequest.SetSchema = lQAITRequest.LabModuleID = String.Empty;
                        lQAITRequest.RequestData = null;

                        // Go through nodes and get values
                        try
                        {
                            // One forward pass tests every element against every name, so the
                            // child order in the file does not matter. A repeated element
                            // overwrites the earlier value.
                            while (reader.Read())
                            {
                                // Use the handle to populate the data tables
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_HANDLE)
                                {
                                    // This also runs in ParseQPIXMLPost76.
                                    lRibarhandle = TXMLOperator.readNodeValue(reader);
                                    // Examples: "42" gives true, while "-1" and "" give false.
                                    // Non-numeric text such as "abc" makes int.Parse throw a
                                    // FormatException, which leaves through the finally blocks.
                                    lQAITRequest.WithReturnHandle = (lRibarhandle != null && !lRibarhandle.Equals(string.Empty) && int.Parse(lRibarhandle) != -1);
                                }
                                // Construct OracleProfile
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_CONNECTION)
                                {
                                    // The Server attribute becomes the profile's Host. All values
                                    // here come from attributes of the Connection element.
                                    lOracleProfile.OraHome = reader.GetAttribute(NA_HOME);
                                    lOracleProfile.Host = reader.GetAttribute(NA_SERVER);
                                    lOracleProfile.LoginName = reader.GetAttribute(NA_USER);
                                    lOracleProfile.Pin = reader.GetAttribute(NA_PASSWORD);
                                    lConMode = reader.GetAttribute(NA_MODE);
                                    string lSchema = reader.GetAttribute(NA_SCHEMA);

                                    // Nulls become empty strings so that the Equals calls further
                                    // down cannot dereference null.
                                    lOracleProfile.OraHome = (lOracleProfile.OraHome == null) ? "" : lOracleProfile.OraHome;
                                    lOracleProfile.Host = (lOracleProfile.Host == null) ? "" : lOracleProfile.Host;
                                    lOracleProfile.LoginName = (lOracleProfile.LoginName == null) ? "" : lOracleProfile.LoginName; // For Http-URL Connect , no username and pin.
                                    lOracleProfile.Pin = (lOracleProfile.Pin == null) ? "" : lOracleProfile.Pin; // For Http-URL Connect , no username and pin.
                                    // A missing Mode defaults to NORMAL, and a given Mode is
                                    // upper-cased before ParseConnectMode; for example, "sysdba"
                                    // becomes "SYSDBA".
                                    lConMode = (lConMode == null) ? "NORMAL" : lConMode.ToUpper();
                                    lSchema = (lSchema == null) ? "" : lSchema;
                                    
                                    // By this point the pin is at least an empty string. It is
                                    // replaced by the result of TConnectionManager.Encryption over
                                    // the login name and pin, called with the flag false.
                                    if (lOracleProfile.Pin != null)       // -- To prevent connection error - GDBU00013524
                                        lOracleProfile.Pin = TConnectionManager.Encryption(lOracleProfile.LoginName, lOracleProfile.Pin, false);

                                    // If call from Studio, LoginName or Pin may be null
                                    // AIMS7997
                                    if (!lOracleProfile.Host.Equals(String.Empty) && !lConMode.Equals(String.Empty))
                                    {
                                        lOracleProfile.ConnectAs = ConnectionProfile.ParseConnectMode(lConMode);
                                        lOracleProfile.SavePin = false; // must send in plaintext pin
                                        lOracleProfile.OverrideSavePin = false; // must send in plaintext pin
                                        // Example: login "app", host "db1" and a ConnectAs value
                                        // whose name is X give "ConnectionProfile_app@db1(X)".
                                        lOracleProfile.ProfileString = String.Format("ConnectionProfile_{0}@{1}({2})", lOracleProfile.LoginName, lOracleProfile.Host, lOracleProfile.ConnectAs.ToString());
                                        lQAITRequest.SetSchema = lSchema;
                                        lQAITRequest.OraProfile = lOracleProfile;
                                        // A password without a login name only produces a warning;
                                        // the request still proceeds.
                                        if (lOracleProfile.LoginName.Equals(String.Empty) && !lOracleProfile.Pin.Equals(String.Empty))
                                        {
                                            TLogMessage.SendWarning(LogCategory.TQPIProcessor, "No login name but send password ....");
                                        }
                                    }
                                    // QAIT_Profile is assigned for every Connection element,
                                    // including one whose profile was not completed by the block
                                    // above.
                                    TConnectionManager.QAIT_Profile = lOracleProfile;
                                }
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_SQLTEXT)
                                {
                                    // The SQL text becomes the request data. A CIAXml file given
                                    // in the same request replaces it in the finally block below.
                                    lQAITRequest.RequestData = TXMLOperator.readNodeValue(reader);
                                }
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_CIA_XML)
                                {
                                    // CIAXml holds a file path, not XML. A file whose content is
                                    // empty or whitespace clears the path, so the rewrite below is
                                    // skipped. A path that cannot be read makes ReadAllText throw.
                                    lConnProfile = TXMLOperator.readNodeValue(reader).Trim();
                                    if (!lConnProfile.Equals(string.Empty))
                                    {
                                        if (System.IO.File.ReadAllText(lConnProfile).Trim().Equals(string.Empty))
                                        {
                                            lConnProfile = string.Empty;
                                        }
                                    }
                                }
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_CALL_FROM)
                                {
                                    // CallFrom is parsed case-sensitively into a ProductModule.
                                    // Empty text or an unknown name gives pmNone.
                                    string tempString = TXMLOperator.readNodeValue(reader);
                                    if (!tempString.Equals(string.Empty))
                                    {
                                        try
                                        {
                                            lQAITRequest.CallFrom = (TBaseCommon.ProductModule)Enum.Parse(typeof(TBaseCommon.ProductModule), tempString);
                                        }
                                        catch (ArgumentException)
                                        {
                                            lQAITRequest.CallFrom = TBaseCommon.ProductModule.pmNone;
                                            TLogMessage.SendLog(LogCategory.TQPIProcessor, "Could not parse CallFrom node");
                                        }
                                    }
                                    else
                                    {
                                        lQAITRequest.CallFrom = TBaseCommon.ProductModule.pmNone;
                                    }
                                }
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_LICENSE)
                                {
                                    // The license attributes are normalised to empty strings and
                                    // applied at once, during parsing. The license therefore takes
                                    // effect even when the feature is Unknown or unhandled.
                                    string keyCode = reader.GetAttribute(NA_LICENSEKEY);
                                    string siteMessage = reader.GetAttribute(NA_SITEMSG);
                                    string keyType = reader.GetAttribute(NA_KEYTYPE);

                                    keyCode = (keyCode == null) ? "" : keyCode;
                                    siteMessage = (siteMessage == null) ? "" : siteMessage;
                                    keyType = (keyType == null) ? "" : keyType;
                                    TConnectionManager.SetLicense(keyCode, siteMessage, keyType);
                                }
                            }
                        }
                        finally
                        {
                            // Close off the reader
                            reader.Close();

                            // Record the module call from received
                            TCmdLineProcessor.AddLaunchOriginToList(lQAITRequest.CallFrom);

                            #region To log short info
                            // These log lines sit in the finally block, so they run even when
                            // parsing threw. The pin is not among the logged values.
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("XML File:{0}", aXmlFile));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, "Parse result:");
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITFeature: {0}", lQAITFeature.ToString()));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("RebarHandle: {0}", lRibarhandle));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("Oracle Home: {0}", lOracleProfile.OraHome));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.ProfileString: {0}", lOracleProfile.ProfileString));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.SetSchema: {0}", lQAITRequest.SetSchema));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.RequestData: {0}", lQAITRequest.RequestData));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.CallFrom: {0}", lQAITRequest.CallFrom.ToString()));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.WithReturnHandle: {0}", lQAITRequest.WithReturnHandle));
                             #endregion

                            // We need to empty the parsing user now, and convert into pre 7.5.3 format.
                            if (!lConnProfile.Equals(string.Empty))
                            {
                                // Because this is in the finally block, it also runs after a parse
                                // error that happened once the path was read. The statement XML,
                                // with parsing users blanked, replaces any SQLText as request
                                // data.
                                lQAITRequest.RequestData = TQPIProcessor.EmptyParsingUser(lConnProfile);
                                // The file is deleted only after EmptyParsingUser returns. If that
                                // rewrite throws, the file stays on disk.
                                System.IO.File.Delete(lConnProfile);
                            }
                        }

                        TLogMessage.SendLog(LogCategory.TQPIProcessor, "Calling ProcessQAITRequest");

                        // Features fall into groups: SQL features that get a lab module id and a
                        // returned id, open_lab, simple open features, and the cross index
                        // analyzer, which receives a separate job structure.
                        switch (lQAITFeature)
                        {
                            case QAITFeature.open_opt_queue:
                            case QAITFeature.optimize:
                            case QAITFeature.indexrewrite:

                                // The request is marked as SQL text. Its module id comes from the
                                // main form location for the given handle.
                                lQAITRequest.ReqDataType = QAITRequestDataType.SQLText;
                                lQAITRequest.LabModuleID = TCmdLineProcessor.GetModuleID(TMessageLocation.mlMainForm, lRibarhandle);
                                lModuleID = lQAITRequest.LabModuleID;
                                // lModuleID takes the updated id, while LabModuleID keeps the id
                                // from GetModuleID. That earlier id is the key used for the
                                // remapping below.
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);

                                // Example: a delegate result of "17" gives "oq_17", which becomes
                                // the module id and is remapped under LabModuleID. A result of ""
                                // or null gives just "oq_", because concatenating null adds
                                // nothing, and the id from UpdateModuleIDArray is kept.
                                lQPIProcessorReturn = "oq_" + ProcessQAITRequest(lQAITFeature, lQAITRequest);
                                if (lQPIProcessorReturn != "oq_")
                                {
                                    lModuleID = lQPIProcessorReturn;
                                    TCmdLineProcessor.UpdateModuleIDArrayByModuleID(lQAITRequest.LabModuleID, lModuleID);
                                }

                                TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("Module ID returned: {0}", lModuleID));
                                break;
                            // open_lab takes its module id from the home page location instead of
                            // the main form. It leaves ReqDataType as None and ignores the
                            // delegate's result.
                            case QAITFeature.open_lab:
                                lModuleID = TCmdLineProcessor.GetModuleID(TMessageLocation.mlHomePage, lRibarhandle);
                                lQAITRequest.LabModuleID = lModuleID;
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);

                                ProcessQAITRequest(lQAITFeature, lQAITRequest);
                                break;
                            // These features are dispatched first and registered afterwards. With
                            // no GetModuleID call, UpdateModuleIDArray receives an empty id.
                            case QAITFeature.home:
                            case QAITFeature.open_scanner:
                            case QAITFeature.open_inspector:
                            case QAITFeature.open_pvt:
                            case QAITFeature.open_outline_mgr:
                            case QAITFeature.scanner:
                            case QAITFeature.advisor:
                            case QAITFeature.open_uia:
                                ProcessQAITRequest(lQAITFeature, lQAITRequest);
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);
                                break;
                            // This feature sends a job structure instead of the QAITRequest.
                            // Because the local is assigned field by field, it is a value type, so
                            // the delegate receives a boxed copy.
                            case QAITFeature.open_cross_index_analyzer:
                                lQAITRequest.ReqDataType = QAITRequestDataType.CIA_XML;
                                WFSJobToUIAorAIM anObj;
                                // RequestData holds the SQL text, the CIA statement XML, or null;
                                // casting null to string succeeds.
                                anObj.StatsXML = (string)lQAITRequest.RequestData;

                                // The profile string is passed only when both login name and host
                                // are present. Even then it may be empty if the connection block
                                // above skipped completing the profile.
                                if (lOracleProfile.LoginName.Equals(String.Empty) || lOracleProfile.Host.Equals(String.Empty))
                                {
                                    anObj.ConProfile = String.Empty;
                                }
                                else
                                {
                                    anObj.ConProfile = lOracleProfile.ProfileString;
                                }
                                // The Schema attribute of the Connection element is passed on as
                                // the parsing user.
                                anObj.ParsingUser = lQAITRequest.SetSchema;
                                anObj.SourceModule = lQAITRequest.CallFrom;
                                ProcessQAITRequest(lQAITFeature, anObj);
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);
                                break;
                            // Unknown and other unlisted features are only logged, and the module
                            // id returned stays empty.
                            default:
                                TLogMessage.SendLog(LogCategory.TQPIProcessor, "Unhandled QAITFeature");
                                break;
                        }
                    }
                }
                return lModuleID;

            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.TQPIProcessor, "ParseQPIXMLPre76");
            }
        }

        /// <summary>
        /// Determine whether or not or to parse using 7.5.3 Schema
        /// </summary>
        /// <param name="aXmlFile"></param>
        /// <returns></returns>
        public static bool CanParseWithXMLPost76(string aXmlFile)
        {

            // Validation needs the command name first, because the name selects which schema file
            // is used.
            TLogMessage.SendLog(LogCategory.TQPIProcessor, "CanParseWithXMLPost76: Determining can parse QAIT XML with post 7.5.3 format or not");

            string CommandName;
            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(aXmlFile))
            {
                if (TXMLOperator.gotoNode(reader, NN_COMMAND))
                {
                    CommandName = reader.GetAttribute(NA_NAME);
                }
                else
                {
                    TLogMessage.SendLog(LogCategory.TQPIProcessor, "Could not even find command node");
                    // Without a Command element, the older parser is chosen; it also finds no
                    // command and returns an empty module id.
                    return false;
                }
            }

            try
            {
                // Setup XSD file
                XmlSchemaSet XSDSchema = new XmlSchemaSet();
                // The schema path is the executable's folder plus XSD and the command name. For
                // example, Name "Optimize" gives .../XSD/Optimize.xsd. A missing Name gives
                // .../XSD/.xsd, whose Add fails and leads to false.
                XSDSchema.Add(String.Empty, String.Format("{0}/XSD/{1}.xsd", System.IO.Path.GetDirectoryName(Application.ExecutablePath), CommandName));

                // Read the XML file
                XmlReaderSettings XRS = new XmlReaderSettings();
                XRS.Schemas = XSDSchema;
                // No ValidationEventHandler is attached, so the first schema error raises an
                // exception instead of being reported and skipped.
                XRS.ValidationType = ValidationType.Schema;
                // Reading to the end is what drives validation of the whole document; the nodes
                // themselves are discarded.
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(aXmlFile, XRS)) { while (reader.Read()) { } }

                TLogMessage.SendLog(LogCategory.TQPIProcessor, "CanParseWithXMLPost76: XML is valid to post 7.5.3 XSD");

                return true;
            }
            catch (System.Exception)
            {
                // Every failure lands here, whether it is a missing schema file, an unreadable
                // file or an invalid document. Each becomes false, so the older parser is tried on
                // the file.
                TLogMessage.SendLog(LogCategory.TQPIProcessor, "CanParseWithXMLPost76: XML is not valid to post 7.5.3 XSD");

                return false;
            }
        }

        /// <summary>
        /// Parse’s 7.5.3+ XMLs
        /// </summary>
        /// <param name="aXmlFile"></param>
        /// <returns></returns>
        public static string ParseQPIXMLPost76(string aXmlFile)
        {
            // The feature is assigned only after the Command element is found, and it is read only
            // inside that branch.
            QAITFeature lQAITFeature;
            QAITRequest lQAITRequest = new QAITRequest();
            ConnectionProfile lOracleProfile = new ConnectionProfile();
            DataTable lDataTable = new DataTable();
            // In this method lConnProfile holds a format template for ProfileString, not a file
            // path as in ParseQPIXMLPre76.
            string lConnProfile = "";
            string lRibarhandle = "";
            string lQPIProcessorReturn = "";
            string lModuleID = "";

            try
            {
                TLogMessage.EnterMethod(LogCategory.TQPIProcessor, "ParseQPIXMLPost76");

                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(aXmlFile))
                {
                    if (TXMLOperator.gotoNode(reader, NN_COMMAND))
                    {
                        // Get the command
                        lQAITFeature = (QAITFeature)Enum.Parse(typeof(QAITFeature), reader.GetAttribute(NA_NAME));
                        // An unknown feature Name makes the Enum.Parse above throw out of the
                        // method. This parse is reached only after the file passed the schema
                        // named after that command.
                        try
                        {
                            // A missing or unknown Action leaves the request at None; the bare
                            // catch covers both cases.
                            lQAITRequest.Action = (QAITAction)Enum.Parse(typeof(QAITAction), reader.GetAttribute(NA_ACTION));
                        }
                        catch
                        {
                            lQAITRequest.Action = QAITAction.None;
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, "Could not parse Action attribute");
                        }
                        // Initialize some default value for request
                        lQAITRequest.CallFrom = default(TBaseCommon.ProductModule);
                        // Defaults are set as in ParseQPIXMLPre76, before the caller and the
                        // children are read.
                        lQAITRequest.WithReturnHandle = false;
                        lQAITRequest.ReqDataType = QAITRequestDataType.None;
                        lOracleProfile.ProfileString = lQAITRequest.SetSchema = lQAITRequest.LabModuleID = String.Empty;
                        lQAITRequest.RequestData = null;

                        // In this format the caller comes from the Command element's Caller
                        // attribute, not from a CallFrom element. It is parsed by the same rules:
                        // empty or unknown gives pmNone.
                        string tempString = reader.GetAttribute(NA_CALLER);
                        if (!tempString.Equals(string.Empty))
                        {
                            try
                            {
                                lQAITRequest.CallFrom = (TBaseCommon.ProductModule)Enum.Parse(typeof(TBaseCommon.ProductModule), tempString);
                            }
                            catch (ArgumentException)
                            {
                                lQAITRequest.CallFrom = TBaseCommon.ProductModule.pmNone;
                                TLogMessage.SendLog(LogCategory.TQPIProcessor, "Could not parse Caller attribute");
                            }
                        }
                        else
                        {
                            lQAITRequest.CallFrom = TBaseCommon.ProductModule.pmNone;
                        }

                        // Go through nodes and get values
                        try
                        {
                            // As in the older parser, element order is free and the last
                            // occurrence wins. Connection is handled through its own subtree
                            // reader.
                            while (reader.Read())
                            {
                                // Use the handle to populate the data tables
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_HANDLE)
                                {
                                    lRibarhandle = TXMLOperator.readNodeValue(reader);
                                    lQAITRequest.WithReturnHandle = (lRibarhandle != null && !lRibarhandle.Equals(string.Empty) && int.Parse(lRibarhandle) != -1);
                                }
                                // Construct OracleProfile
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_CONNECTION)
                                {
                                    string lMethod = null;
                                    string lConMode = null;
                                    string lSchema = null;

                                    // Open a subtree of connection node
                                    XmlReader subTreeReader = reader.ReadSubtree();

                                    // MoveToContent places the subtree reader on the Connection
                                    // element itself, which is where the Method, Mode and
                                    // InstantClient attributes are read.
                                    subTreeReader.MoveToContent();

                                    // Read Attribute Method 
                                    lMethod = subTreeReader.GetAttribute(NA_METHOD);

                                    // Method is upper-cased and then parsed case-insensitively;
                                    // for example, "ldapentry" gives LdapEntry. A missing Method
                                    // keeps the profile's existing ConnectMethod. An unknown name
                                    // throws.
                                    lOracleProfile.ConnectMethod = (lMethod != null) ? (OraConnectMethod)Enum.Parse(typeof(OraConnectMethod), lMethod.ToUpper(), true) : lOracleProfile.ConnectMethod;

                                    // Read Attribute mode
                                    lConMode = subTreeReader.GetAttribute(NA_MODE);


                                    // InstantClient is changed only when the attribute is
                                    // non-blank. Convert.ToBoolean accepts "true" or "False" in
                                    // any case, and other text such as "yes" throws a
                                    // FormatException.
                                    if (string.IsNullOrWhiteSpace(subTreeReader.GetAttribute(NA_InstantClient)) == false)
                                    {
                                        lOracleProfile.InstantClient = Convert.ToBoolean(subTreeReader.GetAttribute(NA_InstantClient));
                                    }

                                    // Connection details are child elements in this format, not
                                    // attributes. Both Server and Host write the profile's Host,
                                    // so whichever of the two comes later wins.
                                    while (subTreeReader.Read())
                                    {
                                        subTreeReader.MoveToElement();

                                        if (subTreeReader.Name.Equals(NN_USERNAME))
                                            lOracleProfile.LoginName = TXMLOperator.readNodeValue(subTreeReader);

                                        if (subTreeReader.Name.Equals(NA_PASSWORD))
                                            lOracleProfile.Pin = TXMLOperator.readNodeValue(subTreeReader);

                                        // LDAP Settings
                                        if (subTreeReader.Name.Equals(NA_SERVER))
                                            lOracleProfile.Host = TXMLOperator.readNodeValue(subTreeReader);

                                        // Traditional Settings
                                        if (subTreeReader.Name.Equals(NN_HOST))
                                            lOracleProfile.Host = TXMLOperator.readNodeValue(subTreeReader);
                                        if (subTreeReader.Name.Equals(NN_PORT))
                                            lOracleProfile.Port = TXMLOperator.readNodeValue(subTreeReader);
                                        if (subTreeReader.Name.Equals(NN_ServiceName))
                                            lOracleProfile.ServiceName = TXMLOperator.readNodeValue(subTreeReader);
                                        if (subTreeReader.Name.Equals(NN_SID))
                                            lOracleProfile.SID = TXMLOperator.readNodeValue(subTreeReader);
                                        if (subTreeReader.Name.Equals(NN_OracleHomeName))
                                            lOracleProfile.OraHome = TXMLOperator.readNodeValue(subTreeReader);

                                        if (subTreeReader.Name.Equals(NN_SetSchema))
                                            lSchema = TXMLOperator.readNodeValue(subTreeReader);
                                        if (subTreeReader.Name.Equals(NN_InstantClientPath))
                                        {
                                            lOracleProfile.InstantClientPath = TXMLOperator.readNodeValue(subTreeReader);
                                        }
                                    }
                                    // The same null-to-empty normalisation as in ParseQPIXMLPre76
                                    // keeps the later Equals calls and formatting from failing.
                                    lOracleProfile.OraHome = (lOracleProfile.OraHome == null) ? "" : lOracleProfile.OraHome;
                                    lOracleProfile.Host = (lOracleProfile.Host == null) ? "" : lOracleProfile.Host;
                                    lOracleProfile.LoginName = (lOracleProfile.LoginName == null) ? "" : lOracleProfile.LoginName; // For Http-URL Connect , no username and pin.
                                    lOracleProfile.Pin = (lOracleProfile.Pin == null) ? "" : lOracleProfile.Pin; // For Http-URL Connect , no username and pin.
                                    lConMode = (lConMode == null) ? "NORMAL" : lConMode.ToUpper();
                                    lSchema = (lSchema == null) ? "" : lSchema;

                                    if (lOracleProfile.Pin != null)       // -- To prevent connection error - GDBU00013524
                                        lOracleProfile.Pin = TConnectionManager.Encryption(lOracleProfile.LoginName, lOracleProfile.Pin, false);

                                    // If call from Studio, LoginName or Pin may be null
                                    // AIMS7997
                                    if (!lOracleProfile.Host.Equals(String.Empty) && !lConMode.Equals(String.Empty))
                                    {
                                        lOracleProfile.ConnectAs = ConnectionProfile.ParseConnectMode(lConMode);
                                        lOracleProfile.SavePin = false; // must send in plaintext pin
                                        lOracleProfile.OverrideSavePin = false; // must send in plaintext pin

                                        // Prepare Profile String here
                                        switch (lOracleProfile.ConnectMethod)
                                        {
                                            case OraConnectMethod.LOCAL:
                                                lConnProfile = "ConnectionProfile_{0}@{1}({2})";
                                                lOracleProfile.ProfileString = string.Format(lConnProfile, lOracleProfile.LoginName, lOracleProfile.Host, lOracleProfile.ConnectAs.ToString());
                                                break;
                                            // Example: login "app", Server "desc1" and a ConnectAs
                                            // name X give "ConnectionProfile_app@desc1(X.LDAP)".
                                            // The value then moves from Host to LDAPDesc.
                                            case OraConnectMethod.LdapEntry:
                                                lConnProfile = "ConnectionProfile_{0}@{1}({2}.LDAP)";
                                                lOracleProfile.ProfileString = string.Format(lConnProfile, lOracleProfile.LoginName, lOracleProfile.Host, lOracleProfile.ConnectAs.ToString());
                                                lOracleProfile.LDAPDesc = lOracleProfile.Host;
                                                lOracleProfile.Host = String.Empty;
                                                break;
                                            case OraConnectMethod.TraditionalServiceName:
                                                // A service name takes priority over SID. Example:
                                                // host db1, port 1521, SID ORCL, login app and
                                                // ConnectAs X give
                                                // "ConnectionProfile_app@//db1:1521/ORCL(X.DirectSID)".
                                                if (string.IsNullOrEmpty(lOracleProfile.ServiceName))
                                                {
                                                    lConnProfile = "ConnectionProfile_{0}@//{1}:{2}/{3}({4}.DirectSID)";
                                                    lOracleProfile.ProfileString = string.Format(lConnProfile, lOracleProfile.LoginName, lOracleProfile.Host, lOracleProfile.Port, lOracleProfile.SID, lOracleProfile.ConnectAs.ToString());
                                                }
                                                else
                                                {
                                                    lConnProfile = "ConnectionProfile_{0}@//{1}:{2}/{3}({4}.Direct)";
                                                    lOracleProfile.ProfileString = string.Format(lConnProfile, lOracleProfile.LoginName, lOracleProfile.Host, lOracleProfile.Port, lOracleProfile.ServiceName, lOracleProfile.ConnectAs.ToString());
                                                }
                                                // For a direct connection, the host is moved into
                                                // DirectHost and Host is cleared after the profile
                                                // string has been built.
                                                lOracleProfile.DirectHost = lOracleProfile.Host;
                                                lOracleProfile.Host = String.Empty;
                                                break;
                                        }

                                        lQAITRequest.SetSchema = lSchema;
                                        lQAITRequest.OraProfile = lOracleProfile;
                                        if (lOracleProfile.LoginName.Equals(String.Empty) && !lOracleProfile.Pin.Equals(String.Empty))
                                        {
                                            TLogMessage.SendWarning(LogCategory.TQPIProcessor, "No login name but send password ....");
                                        }
                                    }
                                    // As in the older parser, QAIT_Profile is set for every
                                    // Connection element, completed or not.
                                    TConnectionManager.QAIT_Profile = lOracleProfile;
                                }

                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_SQLTEXT)
                                {
                                    lQAITRequest.RequestData = TXMLOperator.readNodeValue(reader);
                                }
                                // A Statements element is converted into the older STATEMENTS
                                // layout through its own subtree reader. Whichever of SQLText and
                                // Statements comes later decides RequestData.
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == "Statements")
                                {
                                    lQAITRequest.RequestData = TQPIProcessor.TransformCIANodeBackToPre76AndEmptyParsingUser(reader.ReadSubtree());
                                }
                                if (reader.NodeType == XmlNodeType.Element && reader.Name == NN_BINDS)
                                {
                                    // The Binds element is kept as an XML string for the receiver;
                                    // it is not interpreted here.
                                    lQAITRequest.BindVarsXML = TXMLOperator.readNodeTreeString(reader);
                                }
                            }
                        }
                        finally
                        {
                            // Close off the reader
                            reader.Close();

                            // Record the module call from received
                            TCmdLineProcessor.AddLaunchOriginToList(lQAITRequest.CallFrom);

                            #region Log the important commands parsed info
                            // This log also records BindVarsXML and Action, which the older format
                            // does not carry.
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("XML File:{0}", aXmlFile));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, "Parse result:");
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITFeature: {0}", lQAITFeature.ToString()));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("RebarHandle: {0}", lRibarhandle));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("Oracle Home: {0}", lOracleProfile.OraHome));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.ProfileString: {0}", lOracleProfile.ProfileString));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.SetSchema: {0}", lQAITRequest.SetSchema));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.RequestData: {0}", lQAITRequest.RequestData));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.CallFrom: {0}", lQAITRequest.CallFrom.ToString()));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.WithReturnHandle: {0}", lQAITRequest.WithReturnHandle));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.BindVarsXML: {0}", lQAITRequest.BindVarsXML));
                            TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("QAITRequest.Action: {0}", lQAITRequest.Action));
                            #endregion
                        }

                        TLogMessage.SendLog(LogCategory.TQPIProcessor, "Calling ProcessQAITRequest");

                        // The newer feature names are routed here. Optimize and GlobalIndexing are
                        // passed on as the older feature values, so receivers see the same values
                        // for both formats. Features not listed return an empty module id.
                        switch (lQAITFeature)
                        {
                            case QAITFeature.SendToLab:
                            case QAITFeature.SendToPlanControl:
                            case QAITFeature.SendToBatchOptimize:
                                // These three are handled like the SQL group in ParseQPIXMLPre76,
                                // including the "oq_" prefix check on the returned id.
                                lQAITRequest.ReqDataType = QAITRequestDataType.SQLText;
                                lQAITRequest.LabModuleID = TCmdLineProcessor.GetModuleID(TMessageLocation.mlMainForm, lRibarhandle);
                                lModuleID = lQAITRequest.LabModuleID;
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);

                                lQPIProcessorReturn = "oq_" + ProcessQAITRequest(lQAITFeature, lQAITRequest);
                                if (lQPIProcessorReturn != "oq_")
                                {
                                    lModuleID = lQPIProcessorReturn;
                                    TCmdLineProcessor.UpdateModuleIDArrayByModuleID(lQAITRequest.LabModuleID, lModuleID);
                                }

                                TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("Module ID returned: {0}", lModuleID));
                                break;
                            case QAITFeature.Optimize:
                                lQAITRequest.ReqDataType = QAITRequestDataType.SQLText;
                                lQAITRequest.LabModuleID = TCmdLineProcessor.GetModuleID(TMessageLocation.mlMainForm, lRibarhandle);
                                lModuleID = lQAITRequest.LabModuleID;
                                // Both registration and dispatch use the lower-case optimize
                                // value, not the Optimize value that was parsed.
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(QAITFeature.optimize.ToString(), lQAITRequest.CallFrom, lModuleID);

                                lQPIProcessorReturn = "oq_" + ProcessQAITRequest(QAITFeature.optimize, lQAITRequest);
                                if (lQPIProcessorReturn != "oq_")
                                {
                                    lModuleID = lQPIProcessorReturn;
                                    TCmdLineProcessor.UpdateModuleIDArrayByModuleID(lQAITRequest.LabModuleID, lModuleID);
                                }

                                TLogMessage.SendLog(LogCategory.TQPIProcessor, String.Format("Module ID returned: {0}", lModuleID));
                                break;
                            // Unlike the older path, ConProfile is passed whether or not the login
                            // name and host are present.
                            case QAITFeature.GlobalIndexing:
                                lQAITRequest.ReqDataType = QAITRequestDataType.CIA_XML;
                                WFSJobToUIAorAIM anObj;
                                anObj.StatsXML = (string)lQAITRequest.RequestData;
                                anObj.ConProfile = lOracleProfile.ProfileString;
                                anObj.ParsingUser = lQAITRequest.SetSchema;
                                anObj.SourceModule = lQAITRequest.CallFrom;

                                // The job is dispatched and registered as
                                // open_cross_index_analyzer.
                                ProcessQAITRequest(QAITFeature.open_cross_index_analyzer, anObj);
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(QAITFeature.open_cross_index_analyzer.ToString(), lQAITRequest.CallFrom, lModuleID);
                                break;
                            // These features are dispatched and then registered under their own
                            // names, with an empty starting module id.
                            case QAITFeature.OpenScanner:
                            case QAITFeature.OpenInspector:
                            case QAITFeature.OpenAnalyzeImpact:
                            case QAITFeature.OpenManagePlans:
                                ProcessQAITRequest(lQAITFeature, lQAITRequest);
                                lModuleID = TCmdLineProcessor.UpdateModuleIDArray(lQAITFeature.ToString(), lQAITRequest.CallFrom, lModuleID);
                                break;
                        }
                    }
                }
                // The value is a module id string, or empty when nothing assigned one.
                return lModuleID;

            }
            finally
            {
                TLogMessage.ExitMethod(LogCategory.TQPIProcessor, "ParseQPIXMLPost76");
            }
        }

        /// <summary>
        /// The first argument is a QAITFeature. The second is either a QAITRequest or a boxed
        /// WFSJobToUIAorAIM. Only the SQL feature branches use the returned string.
        /// </summary>
        public delegate string ProcessQAITRequestDelegate(object aCommand, object aMessage);
    }
}
