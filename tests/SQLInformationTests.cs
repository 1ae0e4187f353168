/*
 * Checks that TSQL reads a classified statement's XML into its fields, its classification rules,
 * its conversions and its position, and that its own attributes come back after toXML. A second
 * test hands the statement's XMLs to the SQL information pane and checks the HTML pages it writes
 * to disk, including their cross-links and icon. A third reaches the main form's private bind-name
 * parser by reflection. The statement XML is built in one place and reused, and its rule element
 * is written by the rule's own ToXml.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.SQLClassification;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// A statement's information (TSQL) read from its XML, and the SQL information pane's pages
    /// made from it.
    /// </summary>
    public class SQLInformationTests
    {
        /// <summary>
        /// A classified statement: Problematic by the default MERGE JOIN CARTESIAN rule, with one
        /// external-parameter conversion and its position.
        /// </summary>
        static string StatementXml()
        {
            // The default rule set is loaded so that the cartesian rule's XML comes from the rules
            // manager rather than being written by hand.
            TSCRulesManager defaults = new TSCRulesManager();
            defaults.LoadFromXml(TSCRulesManager.DefaultRules);
            // Find returns null when no R002 rule is loaded, and the ToXml call below would then
            // throw.
            TSCRule cartesian = defaults.Rules.Find(r => r.Type == TSCRuleTypes.R002);
            // Class="P" and the SQLClassification type attribute both mark the statement
            // Problematic, and the test reads both of them back.
            return "<SQL ID=\"7\" SQLName=\"Orders\" Class=\"P\" StatT=\"s\" Line=\"3\" Col=\"5\" SQLLength=\"40\" HasConversion=\"True\" UserComments=\"mine\">"
                + "<OriginalSQL><SQLText><![CDATA[SELECT * FROM emp, dept WHERE ename = :NAME]]></SQLText></OriginalSQL>"
                + "<SQLClassification type=\"Problematic\"><SQLClassificationRules>" + cartesian.ToXml() + "</SQLClassificationRules></SQLClassification>"
                + "<Conversion Type=\"Pa\"><Desc desc_code=\"labExtParamConvDesc\"><DescPara><![CDATA[:NAME]]></DescPara></Desc><ParamNames><PaName><![CDATA[:NAME]]></PaName></ParamNames></Conversion>"
                + "<SQLPos Line=\"3\" Col=\"5\" SQLLength=\"40\" />"
                + "</SQL>";
        }

        [Fact]
        public void AStatementsXmlIsReadWholeAndItsOwnPartsWrittenBack()
        {
            TSQL sql = new TSQL(StatementXml());
            Assert.Equal(7, sql.SQLID);
            Assert.Equal("Orders", sql.SQLName);
            Assert.Equal(TClassificationType.Problematic, sql.ClassificationType);
            Assert.Equal(3, sql.Line);
            // SQLLenght is spelled as the property is declared.
            Assert.Equal(40, sql.SQLLenght);
            Assert.True(sql.HasConversion);
            Assert.Equal("SELECT * FROM emp, dept WHERE ename = :NAME", sql.OriginalSQL.SQLText);
            Assert.Equal(TClassificationType.Problematic, sql.Classification.ClassificationType);
            // The rule written by cartesian.ToXml is parsed back into Classification.Rules, and
            // its select-operation value survives the trip.
            Assert.Equal("MERGE JOIN CARTESIAN", sql.Classification.Rules[0].GetValue(HtmlLinkActions.SelectOperation));
            Assert.Equal(TConversionType.ExternalParameter, Assert.Single(sql.Conversions).Type);
            Assert.Equal(new List<string> { ":NAME" }, sql.Conversions[0].Params);
            Assert.Equal(5, sql.SQLPos.Col);
            Assert.Equal(40, sql.SQLPos.Length);

            // Only SQLID, SQLName and UserComments are compared after toXML, so this round trip
            // covers the statement's attributes and not its child elements.
            TSQL back = new TSQL(sql.toXML());
            Assert.Equal(7, back.SQLID);
            Assert.Equal("Orders", back.SQLName);
            Assert.Equal("mine", back.UserComments);
        }

        [Fact]
        public void TheClassificationAndConversionPagesAreWrittenAsLinkedHtml()
        {
            TSQL sql = new TSQL(StatementXml());
            // The pane sits in a shown form, so its control exists before any page is generated.
            using (Form host = new Form())
            {
                ucHtmlSQLInfo pane = new ucHtmlSQLInfo { Dock = DockStyle.Fill };
                host.Controls.Add(pane);
                host.Show();
                // "Test12" prefixes every page file, and HtmlFileOf finds each page by that prefix
                // plus the page name.
                pane.UpdateAndGenerateHtml("Test12", sql.SQLInfoToXMLs("Test12"));

                string classification = File.ReadAllText(pane.HtmlFileOf("Test12Classification"));
                Assert.Contains(TClassificationType_ToString.Text(TClassificationType.Problematic), classification);
                Assert.Contains(System.Net.WebUtility.HtmlEncode(sql.Classification.Rules[0].Name), classification);
                // The icon is referenced by a bare relative name, so the next line requires the
                // image file to sit in the page's own folder.
                Assert.Contains("src=\"Problematic.png\"", classification);
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(pane.HtmlFileOf("Test12Classification")), "Problematic.png")));
                // Each page links to the other by file name only; the conversion page's link back
                // is checked below.
                Assert.Contains("href=\"Test12Conversion.htm\"", classification);

                string conversion = File.ReadAllText(pane.HtmlFileOf("Test12Conversion"));
                Assert.Contains(sql.Conversions[0].Title, conversion);
                Assert.Contains("href=\"Test12Classification.htm\"", conversion);
                Assert.Contains("ename = :NAME", conversion);
                // SELECT wrapped in a closing span shows that the SQL text on the page is
                // highlighted and not copied in as plain text.
                Assert.Contains(">SELECT</span>", conversion);
                // Only pages the statement has data for are written; no repository page appears.
                Assert.False(File.Exists(pane.HtmlFileOf("Test12PARepository")));
            }
        }

        /// <summary>
        /// The binds the start program names for a statement (its conversion page, and the values
        /// Run Statements asks for): none from string literals or comments, each once.
        /// </summary>
        [Fact]
        public void BindNamesInLiteralsAndCommentsAreNoBinds()
        {
            // BindVariableNames is private and static, so it is found by reflection; a rename
            // makes GetMethod return null and Invoke throw.
            MethodInfo names = typeof(Quest.Tuning.Oracle.Main.MainForm).GetMethod("BindVariableNames", BindingFlags.Static | BindingFlags.NonPublic);
            // :dno and :Mgr are binds, while :commented, ':lit', :blockc and :more sit in a line
            // comment, a literal and a block comment; :DNO repeats :dno in other case and is
            // dropped, keeping the first spelling.
            string sql = "select * from emp where deptno = :dno -- not :commented\n and ename <> ':lit' /* :blockc\n :more */ and mgr = :Mgr and deptno <> :DNO";
            Assert.Equal(new List<string> { "dno", "Mgr" }, (List<string>)names.Invoke(null, new object[] { sql }));
        }
    }
}
