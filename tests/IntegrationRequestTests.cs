/*
 * Feeds request files to the command-line processor and to TQPIProcessor.ParseQPIXMLPost76, then
 * checks what reaches ProcessQAITRequest. The constructor points ORACLE_HOME at the test home
 * found above the test host, hooks TQPIProcessor in, and swaps the handler for one that records
 * each command and message in FRequests. Dispose clears the handler and restores ORACLE_HOME.
 * Tests assert a single recorded call, inspect its QAITRequest and log on with the profile it
 * carries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Devart.Data.Oracle;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// Integration request files as the start program reads them: TQPIProcessor hooked into the
    /// command-line processor, each request handed to ProcessQAITRequest. The connections are
    /// made to the PostgreSQL stand-in through the test Oracle home stubs/oracle/home.
    /// </summary>
    public class IntegrationRequestTests : IDisposable
    {
        readonly string FDir = Path.Combine(Path.GetTempPath(), "qait" + Guid.NewGuid().ToString("N"));
        readonly string FOldHome = Environment.GetEnvironmentVariable("ORACLE_HOME");
        /// <summary>
        /// Each pair is the command and the message handed to ProcessQAITRequest, in call order.
        /// </summary>
        readonly List<KeyValuePair<object, object>> FRequests = new List<KeyValuePair<object, object>>();
        /// <summary>
        /// Requests carry the password encrypted under its login, as Encryption makes it; the
        /// old-format test checks that it decrypts to the plain password.
        /// </summary>
        static readonly string cPassword = TConnectionManager.Encryption("scott", "tiger", true);
        /// <summary>
        /// A new-format command with a service-name connection, two statements, a statistic on the
        /// first statement and one bind; its Caller attribute is what lets it pass the SendToLab
        /// schema.
        /// </summary>
        static readonly string cNewRequest = "<Command Name=\"SendToLab\" Action=\"Rewrite\" Caller=\"AIM\"><Handle>-1</Handle>"
            + "<Connection Method=\"TraditionalServiceName\" Mode=\"Normal\"><UserName>scott</UserName><Password>" + cPassword + "</Password>"
            + "<Host>localhost</Host><Port>5432</Port><ServiceName>orcl</ServiceName><SetSchema>SCOTT</SetSchema></Connection>"
            + "<Statements><Statement><SQLText>select * from emp where empno = :e</SQLText><ParsingUser>SCOTT</ParsingUser>"
            + "<Stats><Stat Name=\"Executions\" Value=\"12\"/></Stats></Statement>"
            + "<Statement><SQLText>update emp set sal = sal + 1</SQLText></Statement></Statements>"
            + "<Binds><Bind Name=\":e\" Type=\"NUMBER\" Value=\"7369\"/></Binds></Command>";

        public IntegrationRequestTests()
        {
            Directory.CreateDirectory(FDir);
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test host's folder until stubs/oracle/home is found; at the root
            // GetDirectoryName returns null, and Path.Combine then throws ArgumentNullException.
            while (!Directory.Exists(Path.Combine(dir, "stubs", "oracle", "home")))
                dir = Path.GetDirectoryName(dir);
            Environment.SetEnvironmentVariable("ORACLE_HOME", Path.Combine(dir, "stubs", "oracle", "home"));
            TQPIProcessor.HookDelegate();
            // Replaces the handler after HookDelegate, recording each call and answering with an
            // empty string.
            TQPIProcessor.ProcessQAITRequest = (aCommand, aMessage) =>
            {
                FRequests.Add(new KeyValuePair<object, object>(aCommand, aMessage));
                return string.Empty;
            };
        }

        public void Dispose()
        {
            // The handler is static and captures this instance's list, so it is cleared before the
            // instance goes.
            TQPIProcessor.ProcessQAITRequest = null;
            Environment.SetEnvironmentVariable("ORACLE_HOME", FOldHome);
            Directory.Delete(FDir, true);
        }

        /// <summary>
        /// Always the same file name, overwritten by each call.
        /// </summary>
        string Write(string aXml)
        {
            string file = Path.Combine(FDir, "request.xml");
            File.WriteAllText(file, aXml);
            return file;
        }

        /// <summary>
        /// The request file handed to the program's command-line processor. The new format's
        /// schemas are looked for beside the running program, which is here the test host: the
        /// new format's files are read by its own reader, and its schemas are checked apart.
        /// </summary>
        string Run(string aXml)
        {
            // The file path is the only argument, and the first entry of the result is the value
            // returned for it.
            return TCmdLineProcessor.ProcessCmdLine(new[] { Write(aXml) })[0];
        }

        static void LogsOn(string aProfileString)
        {
            string schema;
            OracleConnection connection;
            Assert.Equal(TConnectionManager.DONE, TConnectionManager.RequestOracleSession(aProfileString, out schema, out connection));
            // The connection only proves the logon and is disposed at once; the session's schema
            // must be SCOTT.
            connection.Dispose();
            Assert.Equal("SCOTT", schema);
        }

        [Fact]
        public void OldFormatRequestReachesTheHandlerWithItsConnectionStatementAndSchema()
        {
            string moduleID = Run("<QAIT><Command Name=\"optimize\" Version=\"1\"><Handle>-1</Handle>"
                + "<Connection Server=\"ORCL\" User=\"scott\" Password=\"" + cPassword + "\" Mode=\"Normal\" Schema=\"SCOTT\"/>"
                + "<SQLText>select ename from emp where deptno = :d</SQLText><CallFrom>SQLTuner</CallFrom></Command></QAIT>");

            // Assert.Single fails unless exactly one request reached the handler.
            KeyValuePair<object, object> call = Assert.Single(FRequests);
            Assert.Equal(QAITFeature.optimize, call.Key);
            QAITRequest request = (QAITRequest)call.Value;
            // The old format builds the profile string from the login, server and mode, and the
            // password arrives decrypted.
            Assert.Equal("ConnectionProfile_scott@ORCL(cmNormal)", request.OraProfile.ProfileString);
            Assert.Equal("tiger", request.OraProfile.Pin);
            Assert.Equal("SCOTT", request.SetSchema);
            Assert.Equal("select ename from emp where deptno = :d", request.RequestData);
            Assert.Equal(TBaseCommon.ProductModule.SQLTuner, request.CallFrom);
            Assert.Equal(QAITRequestDataType.SQLText, request.ReqDataType);
            // The value Run returns is the request's LabModuleID.
            Assert.Equal(request.LabModuleID, moduleID);
            LogsOn(request.OraProfile.ProfileString);
        }

        [Fact]
        public void NewFormatRequestReachesTheHandlerWithItsStatementsAndBinds()
        {
            // Called directly with the file, not through Run.
            TQPIProcessor.ParseQPIXMLPost76(Write(cNewRequest));

            KeyValuePair<object, object> call = Assert.Single(FRequests);
            Assert.Equal(QAITFeature.SendToLab, call.Key);
            QAITRequest request = (QAITRequest)call.Value;
            // Host, port and service name become a direct profile string with the Direct suffix.
            Assert.Equal("ConnectionProfile_scott@//localhost:5432/orcl(cmNormal.Direct)", request.OraProfile.ProfileString);
            Assert.Equal("localhost", request.OraProfile.DirectHost);
            Assert.Equal(QAITAction.Rewrite, request.Action);
            Assert.Equal(TBaseCommon.ProductModule.AIM, request.CallFrom);
            Assert.Equal("SCOTT", request.SetSchema);

            XmlDocument statements = new XmlDocument();
            statements.LoadXml((string)request.RequestData);
            // The statements are handed on as XML with upper-case element names, and each Stat's
            // Name and Value become lower-case attributes.
            XmlNodeList texts = statements.SelectNodes("/STATEMENTS/STATEMENT/SQLTEXT_H");
            Assert.Equal(2, texts.Count);
            Assert.Equal("update emp set sal = sal + 1", texts[1].InnerText);
            Assert.Equal("12", statements.SelectSingleNode("/STATEMENTS/STATEMENT/STATS/STAT[@name='Executions']/@value").Value);
            // The statements' parsing user is handed on empty: the request's schema stands for it.
            Assert.Equal(string.Empty, statements.SelectSingleNode("/STATEMENTS/STATEMENT/PARSINGUSER").InnerText);
            Assert.Contains("<Bind Name=\":e\"", request.BindVarsXML);
            LogsOn(request.OraProfile.ProfileString);
        }

        /// <summary>
        /// A lower-case method name is accepted; a SID gives the DirectSID suffix and an LDAP
        /// server gives the LDAP suffix.
        /// </summary>
        [Theory]
        [InlineData("traditionalservicename", "<Host>localhost</Host><Port>5432</Port><SID>orcl</SID>", "ConnectionProfile_scott@//localhost:5432/orcl(cmNormal.DirectSID)")]
        [InlineData("LdapEntry", "<Server>SALES</Server>", "ConnectionProfile_scott@SALES(cmNormal.LDAP)")]
        public void NewFormatSIDAndLDAPConnectionsLogOn(string aMethod, string aAddress, string aProfileString)
        {
            TQPIProcessor.ParseQPIXMLPost76(Write("<Command Name=\"Optimize\" Caller=\"SQLTuner\"><Connection Method=\"" + aMethod
                + "\"><UserName>scott</UserName><Password>" + cPassword + "</Password>" + aAddress + "</Connection><SQLText>select 1 from dual</SQLText></Command>"));

            KeyValuePair<object, object> call = Assert.Single(FRequests);
            Assert.Equal(QAITFeature.optimize, call.Key);
            QAITRequest request = (QAITRequest)call.Value;
            Assert.Equal(aProfileString, request.OraProfile.ProfileString);
            LogsOn(aProfileString);
        }

        [Fact]
        public void FileWithNoCommandOpensNothing()
        {
            // A root with no Command element yields an empty result and no handler call.
            Assert.Equal(string.Empty, Run("<Request><SQLText>select 1 from dual</SQLText></Request>"));
            Assert.Empty(FRequests);
        }

        /// <summary>
        /// The schemas CanParseWithXMLPost76 reads from the XSD folder beside the program: a new
        /// format request passes its command's schema; one without its caller does not, nor has an
        /// old format command a schema.
        /// </summary>
        [Fact]
        public void OnlyNewFormatRequestsPassTheirCommandsSchema()
        {
            Func<string, string, bool> valid = (aCommand, aXml) =>
            {
                XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
                try
                {
                    // Any exception, including a missing schema file, counts as invalid; without a
                    // ValidationEventHandler, validation errors throw too.
                    settings.Schemas.Add(string.Empty, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XSD", aCommand + ".xsd"));
                    using (XmlReader reader = XmlReader.Create(new StringReader(aXml), settings))
                        while (reader.Read()) { }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            };
            Assert.True(valid("SendToLab", cNewRequest));
            // Removing only the Caller attribute makes the same request fail its schema.
            Assert.False(valid("SendToLab", cNewRequest.Replace(" Caller=\"AIM\"", string.Empty)));
            Assert.False(valid("optimize", "<Command Name=\"optimize\"><SQLText>select 1 from dual</SQLText></Command>"));
        }

        [Fact]
        public void LicenceKeyInARequestIsRefused()
        {
            // The command still reaches the handler once, yet the licence stays unlicensed and the
            // tier stays empty.
            Run("<Command Name=\"home\"><CallFrom>SQLTuner</CallFrom><License LicenseKey=\"ABCD-1234-EFGH-5678\" SiteMessage=\"Site\" KeyType=\"Commercial\"/></Command>");

            Assert.Single(FRequests);
            Assert.Equal(ProductVersion.Unlicensed, TConnectionManager.GetLicenseInfo().Version);
            Assert.Equal(string.Empty, TUsageStatisticsCommon.GetLicenseTypeForTier());
        }
    }
}
