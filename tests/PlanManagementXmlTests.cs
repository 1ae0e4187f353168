/*
 * Each request struct is serialized with toXML and parsed back into an XmlDocument, and its fields
 * are read through XPath. Hand-written reply XML is then fed to FillFromXml, and the counts and
 * error lists it parses are checked. Values travel HTML-encoded inside CDATA sections and are read
 * back through TXMLOperator.HtmlDecode, so strings holding & or < must survive both directions.
 * cErrors is one reply fragment with two failures, and AssertErrors checks it for both export and
 * migrate.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Quest.Tuning.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The plan-management requests (export, import, plan update, migrate) as the XML commands they
    /// write, and the replies they read back: the plan counts and the list of baselines that failed.
    /// </summary>
    public class PlanManagementXmlTests
    {
        static XmlDocument Parse(string aXml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(aXml);
            return document;
        }

        static string Value(XmlNode aNode, string aPath)
        {
            // SelectSingleNode returns null for a missing path, so an absent element fails the
            // test with a NullReferenceException. InnerText is still encoded and is decoded here.
            return TXMLOperator.HtmlDecode(aNode.SelectSingleNode(aPath).InnerText);
        }

        static string Cdata(string aName, string aValue)
        {
            // The value is encoded before it is wrapped, which mirrors what Value decodes on the
            // way back.
            return "<" + aName + "><![CDATA[" + TXMLOperator.HtmlEncode(aValue) + "]]></" + aName + ">";
        }

        static string Error(string aHandle, string aPlan, string aMessage)
        {
            return "<Error>" + Cdata("SQLHandle", aHandle) + Cdata("PlanName", aPlan) + Cdata("Message", aMessage) + "</Error>";
        }

        /// <summary>
        /// The first message holds &lt;, &gt; and &amp;, so its round trip proves the decoding. The
        /// order SQL_1, SQL_2 must be kept in the parsed list.
        /// </summary>
        static readonly string cErrors = "<Errors>" + Error("SQL_1", "PLAN_A", "duplicate <plan> & name") + Error("SQL_2", "PLAN_B", "gone") + "</Errors>";

        static void AssertErrors(List<ExportMigrateBaselineError> aErrors)
        {
            Assert.Equal(new[] { "SQL_1", "SQL_2" }, aErrors.Select(e => e.SQLHandle));
            Assert.Equal(new[] { "PLAN_A", "PLAN_B" }, aErrors.Select(e => e.PlanName));
            Assert.Equal("duplicate <plan> & name", aErrors[0].Message);
            // The combined message must name handles, plans and messages from both entries, not
            // only the first.
            string message = ExportMigrateBaselineError.ToErrorMessage(aErrors);
            Assert.Contains("SQL_1", message);
            Assert.Contains("PLAN_B", message);
            Assert.Contains("gone", message);
        }

        [Fact]
        public void AnExportNamesItsBaselinesAndReadsTheCountAndErrorsBack()
        {
            ExportBaselineStruct export = new ExportBaselineStruct();
            export.ConnectionProfile = "system@orcl";
            // The ampersand in the path checks that DumpFile is encoded on write.
            export.DumpFile = "/tmp/spm & co.dmp";
            export.ExportType = ExportBaselineType.SelectedBySQLHandle;
            // Both plans share one handle. Each is still written as its own PlanBaseline element,
            // in list order.
            export.SQLHandleAndPlanNameList = new List<SQLHandleAndPlanName> { new SQLHandleAndPlanName("SQL_1", "PLAN_A"), new SQLHandleAndPlanName("SQL_1", "PLAN_B") };

            XmlDocument selected = Parse(export.toXML());
            Assert.Equal("PMExportPlanBaseline", selected.DocumentElement.GetAttribute("Name"));
            Assert.Equal("/tmp/spm & co.dmp", Value(selected, "/Command/DumpFile"));
            Assert.Equal("SelectedBySQLHandle", ((XmlElement)selected.SelectSingleNode("/Command/PlanBaselines")).GetAttribute("ExportType"));
            Assert.Equal(new[] { "PLAN_A", "PLAN_B" }, selected.SelectNodes("/Command/PlanBaselines/PlanBaseline/PlanName").Cast<XmlNode>().Select(n => n.InnerText));

            export.ExportType = ExportBaselineType.ByCriteria;
            export.SQLText = "select 1";
            export.Enabled = TTrueFalseNone.True;
            export.Accepted = TTrueFalseNone.False;
            export.Fixed = TTrueFalseNone.None;
            XmlDocument criteria = Parse(export.toXML());
            Assert.Equal("select 1", Value(criteria, "/Command/PlanBaselines/PlanBaseline/SQLText"));
            // TTrueFalseNone is written as "1" for True, "0" for False and an empty value for
            // None.
            Assert.Equal("1", Value(criteria, "/Command/PlanBaselines/PlanBaseline/Enabled"));
            Assert.Equal("0", Value(criteria, "/Command/PlanBaselines/PlanBaseline/Accepted"));
            Assert.Equal("", Value(criteria, "/Command/PlanBaselines/PlanBaseline/Fixed"));

            export.ExportType = ExportBaselineType.All;
            XmlDocument all = Parse(export.toXML());
            // ExportType.All changes the command name and writes an empty PlanBaselines element,
            // even though the plan list and criteria from earlier steps are still set.
            Assert.Equal("PMExportAllPlanBaseline", all.DocumentElement.GetAttribute("Name"));
            Assert.False(all.SelectSingleNode("/Command/PlanBaselines").HasChildNodes);

            // Here the count comes before Errors. The migrate reply puts it after, so element
            // order does not matter to FillFromXml.
            export.FillFromXml("<Result><PlansExported>5</PlansExported>" + cErrors + "</Result>");
            Assert.Equal(5, export.PlansExported);
            AssertErrors(export.Errors);
        }

        [Fact]
        public void AMigrationNamesBothProfilesAndReadsTheCountAndErrorsBack()
        {
            MigratePlanBaselineStruct migrate = new MigratePlanBaselineStruct();
            migrate.ExportProfile = "system@orcl";
            migrate.ImportProfile = "system@test";
            migrate.DumpFile = "spm.dmp";
            migrate.ExportType = ExportBaselineType.ByCriteria;
            migrate.Creator = "SCOTT";
            migrate.Fixed = TTrueFalseNone.False;

            XmlDocument request = Parse(migrate.toXML());
            Assert.Equal("PMMigratePlanBaseline", request.DocumentElement.GetAttribute("Name"));
            // A migration writes both profiles, one for the export side and one for the import
            // side.
            Assert.Equal("system@orcl", Value(request, "/Command/ExportProfile"));
            Assert.Equal("system@test", Value(request, "/Command/ImportProfile"));
            Assert.Equal("SCOTT", Value(request, "/Command/PlanBaselines/PlanBaseline/Creator"));
            Assert.Equal("0", Value(request, "/Command/PlanBaselines/PlanBaseline/Fixed"));

            // Errors precede the count in this reply.
            migrate.FillFromXml("<Result>" + cErrors + "<PlansMigrated>2</PlansMigrated></Result>");
            Assert.Equal(2, migrate.PlansMigrated);
            AssertErrors(migrate.Errors);

            MigratePlanBaselineStruct clean = new MigratePlanBaselineStruct();
            clean.FillFromXml("<Result><PlansMigrated>4</PlansMigrated></Result>");
            // With no Errors element the list stays null. ToErrorMessage turns null into an empty
            // string instead of throwing.
            Assert.Null(clean.Errors);
            Assert.Equal("", ExportMigrateBaselineError.ToErrorMessage(clean.Errors));
        }

        [Fact]
        public void AnImportNamesItsDumpAndReadsTheCountBack()
        {
            ImportBaselineStruct import = new ImportBaselineStruct();
            import.ConnectionProfile = "system@orcl";
            import.DumpFile = "spm.dmp";

            XmlDocument request = Parse(import.toXML());
            // An import sends only the dump file under its own command name.
            Assert.Equal("PMImportPlanBaseline", request.DocumentElement.GetAttribute("Name"));
            Assert.Equal("spm.dmp", Value(request, "/Command/DumpFile"));

            import.FillFromXml("<Result><Status>done</Status><PlansImported>7</PlansImported></Result>");
            // The Status element in the reply is ignored. Only the count is read.
            Assert.Equal(7, import.PlansImported);
        }

        [Fact]
        public void APlanUpdateNamesItsBaselineAndReadsThePlanTreeBack()
        {
            UpdateBaselineDBMSXPlanStruct update = new UpdateBaselineDBMSXPlanStruct();
            update.ConnectionProfile = "system@orcl";
            update.SqlHandle = "SQL_1";
            update.PlanName = "PLAN_A";

            XmlDocument request = Parse(update.toXML());
            // The command is named GetBaselineDBMSXPlan and carries the handle and plan name.
            Assert.Equal("GetBaselineDBMSXPlan", request.DocumentElement.GetAttribute("Name"));
            Assert.Equal("SQL_1", Value(request, "/Command/SQLHandle"));
            Assert.Equal("PLAN_A", Value(request, "/Command/PlanName"));

            update.FillFromXml("<Result><Plan><Line>Plan hash value: 1</Line><Line>TABLE ACCESS FULL</Line></Plan></Result>");
            // DBMSXPlan keeps the Plan element's outer XML exactly as received.
            Assert.Equal("<Plan><Line>Plan hash value: 1</Line><Line>TABLE ACCESS FULL</Line></Plan>", update.DBMSXPlan);
        }
    }
}
