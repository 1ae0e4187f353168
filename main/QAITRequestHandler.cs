using System;
using System.Collections.Generic;
using System.Xml;
using Devart.Data.Oracle;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The program's handler of integration requests (TQPIProcessor.ProcessQAITRequest). It logs
    /// on with the request's connection profile (the one the request names, which the connection
    /// manager keeps for this run), lists the request in the main window, and opens the
    /// statements in the screen the feature names where the program has that screen; otherwise
    /// the main window says that the screen is not there.
    /// </summary>
    public class QAITRequestHandler
    {
        private readonly MainForm FForm;

        public QAITRequestHandler(MainForm aForm)
        {
            FForm = aForm;
        }

        /// <summary>
        /// Returns no module id of its own (""), so the processor keeps the one it reserved.
        /// </summary>
        public string ProcessQAITRequest(object aCommand, object aMessage)
        {
            QAITFeature feature = TOracleCommonUtil.IsCommand<QAITFeature>(aCommand) ? TOracleCommonUtil.ExtractCommand<QAITFeature>(aCommand) : QAITFeature.Unknown;
            string profileString = string.Empty;
            string parsingUser = string.Empty;
            string binds = string.Empty;
            object data = null;
            TBaseCommon.ProductModule caller = TBaseCommon.ProductModule.pmNone;
            if (aMessage is QAITRequest)
            {
                QAITRequest request = (QAITRequest)aMessage;
                profileString = request.OraProfile.ProfileString;
                parsingUser = request.SetSchema;
                binds = request.BindVarsXML;
                data = request.RequestData;
                caller = request.CallFrom;
            }
            else if (aMessage is WFSJobToUIAorAIM)
            {
                WFSJobToUIAorAIM job = (WFSJobToUIAorAIM)aMessage;
                profileString = job.ConProfile;
                parsingUser = job.ParsingUser;
                data = job.StatsXML;
                caller = job.SourceModule;
            }
            List<string> statements = Statements(data as string);

            List<string> lines = new List<string>();
            lines.Add(string.Format("Request {0} from {1}", feature, caller));
            lines.Add("Connection: " + Connect(profileString));
            lines.Add("Parsing user: " + parsingUser);
            foreach (string statement in statements)
                lines.Add("Statement: " + statement);
            if (!string.IsNullOrEmpty(binds))
                lines.Add("Binds: " + binds);
            lines.Add(string.Format(statements.Count == 0 ? "This program has no screen for {0}." : "This program has no screen for {0}: the request's statements are listed here.", feature));
            lines.Add(string.Empty);
            FForm.ShowRequestLines(lines);
            return string.Empty;
        }

        /// <summary>
        /// Logs on with the profile and says how it went.
        /// </summary>
        private static string Connect(string aProfileString)
        {
            if (string.IsNullOrEmpty(aProfileString))
                return "none";
            string schema;
            OracleConnection connection;
            if (TConnectionManager.RequestOracleSession(aProfileString, out schema, out connection) != TConnectionManager.DONE)
                return TConnectionManager.ReverseConnectionString(aProfileString) + ", the logon failed";
            connection.Dispose();
            return TConnectionManager.ReverseConnectionString(aProfileString) + ", connected";
        }

        /// <summary>
        /// The statements of the request: the SQL text, or each SQLTEXT_H of a STATEMENTS document.
        /// </summary>
        private static List<string> Statements(string aData)
        {
            List<string> result = new List<string>();
            if (string.IsNullOrWhiteSpace(aData))
                return result;
            if (!aData.TrimStart().StartsWith("<"))
            {
                result.Add(aData.Trim());
                return result;
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(aData);
            foreach (XmlNode node in document.GetElementsByTagName("SQLTEXT_H"))
                result.Add(node.InnerText.Trim());
            return result;
        }
    }
}
