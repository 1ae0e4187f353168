using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common.SQLClassification;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The main window: a menu whose items open each job's screen.
    /// </summary>
    public class MainForm : Form
    {
        private readonly MenuStrip FMenu = new MenuStrip();

        public MainForm()
        {
            Text = "Oracle SQL Tuning";
            Width = 900;
            Height = 600;
            ShowMessage.OwnerForm = this;
            ToolStripMenuItem file = Menu("&File");
            Item(file, "&Connection Manager...", () =>
            {
                using (frmConnectionManager dialog = new frmConnectionManager(frmConnectionManager.CallingFrom.cfMain))
                    dialog.ShowDialog(this);
            });
            Item(file, "&Request Connection...", () =>
            {
                using (frmRequestConnection dialog = new frmRequestConnection())
                {
                    dialog.ShowDialog(this);
                    if (!dialog.ActionCanceled)
                        System.Windows.Forms.MessageBox.Show(this, "Connected: " + dialog.ConnectionProfileCaption, Text);
                }
            });
            Item(file, "Choose Container, &Schema and Connection...", ChooseContainerSchema);
            Item(file, "Connection &Picker...", () =>
            {
                using (Form host = new Form { Text = "Connection", ClientSize = new Size(420, 60), StartPosition = FormStartPosition.CenterParent })
                {
                    ucChooseConnection picker = new ucChooseConnection { Dock = DockStyle.Top };
                    host.Controls.Add(picker);
                    host.ShowDialog(this);
                }
            });
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));

            ToolStripMenuItem preferences = Menu("&Preferences");
            Item(preferences, "&Appearance", () => ShowPage(new ucPrefCommAppearance()));
            Item(preferences, "&Execution Plan", () => ShowPage(new ucPrefPlan()));
            Item(preferences, "&Test for Scalability", () => ShowPage(new ucPrefCommBMF()));
            Item(preferences, "&General Options", () =>
            {
                ucPrefCommOptions page = new ucPrefCommOptions();
                page.RestoreLayouts += layouts => System.Windows.Forms.MessageBox.Show(this, "Layouts restored: " + string.Join(", ", layouts), Text);
                ShowPage(page);
            });
            Item(preferences, "&Debug Log", () => ShowPage(new ucPrefCommDeb()));
            Item(preferences, "Data &Directories", () => ShowPage(new ucPrefCommDataDir(null, null)));
            Item(preferences, "Oracle &Licensing", () => ShowPage(new ucPrefOracleLicense()));
            Item(preferences, "SQL &Classification", () => ShowPage(new Quest.Tuning.Oracle.Common.SQLClassification.ucPrefCommonSC()));
            preferences.DropDownItems.Add(new ToolStripSeparator());
            Item(preferences, "Lan&guage...", () =>
            {
                using (frmLanguageSelector dialog = new frmLanguageSelector())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        TParaComm.Instance.LanguageName = dialog.SelectedLanguage;
                        TParaComm.Instance.AskLangauge = false;
                    }
                }
            });
            Item(preferences, "&Optimize SQL Option...", () =>
            {
                using (frmQAITOptimizeSQLOption dialog = new frmQAITOptimizeSQLOption())
                    dialog.ShowDialog(this);
            });

            // Issue 12: the run statements window and the SQL information pane.
            ToolStripMenuItem sql = Menu("&SQL");
            Item(sql, "&Run Statements...", RunStatements);
            Item(sql, "SQL &Information...", ShowSQLInformation);

            MainMenuStrip = FMenu;
            Controls.Add(FMenu);
        }

        /// <summary>
        /// Asks for a connection profile, a mode and statements (each ended by a semicolon at the
        /// end of a line) and opens the run statements window with them. Statements with bind
        /// variables (:NAME) open it through the bind-variables constructor, their values asked
        /// by the shortest prompt, which also answers OnPromptBindVar before each further run.
        /// </summary>
        private void RunStatements()
        {
            using (Form host = new Form { Text = "Run Statements", ClientSize = new Size(560, 320), StartPosition = FormStartPosition.CenterParent })
            {
                ucChooseConnection picker = new ucChooseConnection { Dock = DockStyle.Top };
                picker.OnSelectedGroupChanged += () => host.Text = "Run Statements on " + picker.CurrentProfileCaption;
                ComboBox mode = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
                mode.Items.AddRange(new object[] { frmRetrieveResult.TUIMode.ResultSet, frmRetrieveResult.TUIMode.AnalyzeTable, frmRetrieveResult.TUIMode.ReorganizeIndex });
                mode.SelectedIndex = 0;
                TextBox statements = new TextBox { Name = "txtStatements", Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
                host.Controls.Add(statements);
                host.Controls.Add(mode);
                host.Controls.Add(picker);
                host.Controls.Add(OkCancel(host));
                if (host.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(picker.CurrentProfileString))
                    return;
                List<string> sqls = new List<string>();
                foreach (string part in System.Text.RegularExpressions.Regex.Split(statements.Text, @";[ \t]*(?:\r?\n|$)"))
                    if (part.Trim().Length > 0)
                        sqls.Add(part.Trim());
                if (sqls.Count == 0)
                    return;
                List<TBindVar> bindVars = new List<TBindVar>();
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(string.Join("\n", sqls), @"(?<![:\w]):([A-Za-z_]\w*)"))
                    if (!bindVars.Exists(b => b.Name == m.Groups[1].Value.ToUpperInvariant()))
                        bindVars.Add(new TBindVar { Name = m.Groups[1].Value.ToUpperInvariant(), ClientID = ":" + m.Groups[1].Value.ToUpperInvariant(), DataType = "VARCHAR2", Value = "" });
                List<string> prompted = sqls;
                if (bindVars.Count > 0 && PromptBindVar(ref prompted, ref bindVars, this, string.Join(";\n", sqls)) != DialogResult.OK)
                    return;
                TDBAccessHelper helper = new TDBAccessHelper(picker.CurrentProfileString);
                List<string> displayed = sqls.ConvertAll(q => q + ";\r\n");
                frmRetrieveResult window = bindVars.Count > 0
                    ? new frmRetrieveResult("Run Statements", sqls, helper, bindVars, this, string.Join(";\n", sqls))
                    : new frmRetrieveResult("Run Statements", sqls, displayed, helper);
                window.OnPromptBindVar += PromptBindVar;
                window.CurrentUIMode = (frmRetrieveResult.TUIMode)mode.SelectedItem;
                window.FormClosed += (s, e) => helper.Dispose();
                window.Show(this);
            }
        }

        /// <summary>
        /// The shortest bind-value prompt: one box per variable, filled with its last value.
        /// </summary>
        private DialogResult PromptBindVar(ref List<string> aListString, ref List<TBindVar> aListBindVar, object aObject, string aOriginalSQL)
        {
            using (Form host = new Form { Text = "Bind Variables", StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 40 + 28 * aListBindVar.Count) })
            {
                TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
                List<TextBox> boxes = new List<TextBox>();
                foreach (TBindVar bindVar in aListBindVar)
                {
                    TextBox box = new TextBox { Name = "txt" + bindVar.Name, Text = bindVar.Value, Width = 220 };
                    grid.Controls.Add(new Label { Text = bindVar.ClientID, AutoSize = true });
                    grid.Controls.Add(box);
                    boxes.Add(box);
                }
                host.Controls.Add(grid);
                host.Controls.Add(OkCancel(host));
                DialogResult result = host.ShowDialog(this);
                if (result == DialogResult.OK)
                    for (int i = 0; i < boxes.Count; i++)
                        aListBindVar[i].Value = boxes[i].Text;
                return result;
            }
        }

        private static FlowLayoutPanel OkCancel(Form aHost)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            aHost.AcceptButton = ok;
            aHost.CancelButton = cancel;
            return buttons;
        }

        /// <summary>
        /// Asks for a connection profile and a statement, classifies the statement by the
        /// classification rules of the settings store on its execution plan (EXPLAIN PLAN and
        /// PLAN_TABLE on the profile's session), notes its bind variables as external-parameter
        /// conversions, builds its TSQL and shows it in the SQL information pane.
        /// </summary>
        private void ShowSQLInformation()
        {
            string profile, sql;
            using (Form host = new Form { Text = "SQL Information", ClientSize = new Size(560, 260), StartPosition = FormStartPosition.CenterParent })
            {
                ucChooseConnection picker = new ucChooseConnection { Dock = DockStyle.Top };
                picker.OnSelectedGroupChanged += () => host.Text = "SQL Information on " + picker.CurrentProfileCaption;
                TextBox statement = new TextBox { Name = "txtStatement", Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
                host.Controls.Add(statement);
                host.Controls.Add(picker);
                host.Controls.Add(OkCancel(host));
                if (host.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(picker.CurrentProfileString) || statement.Text.Trim().Length == 0)
                    return;
                profile = picker.CurrentProfileString;
                sql = statement.Text.Trim().TrimEnd(';');
            }
            StringBuilder xml = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(xml, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartElement("SQL");
                w.WriteAttributeString("ID", "1");
                w.WriteAttributeString("SQLName", "SQL 1");
                w.WriteStartElement("OriginalSQL");
                TXMLOperator.WriteNode(w, "SQLText", sql, true);
                w.WriteEndElement();
                WriteClassification(w, profile, sql);
                List<string> names = new List<string>();
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sql, @"(?<![:\w]):([A-Za-z_]\w*)"))
                    if (!names.Contains(m.Value.ToUpperInvariant()))
                        names.Add(m.Value.ToUpperInvariant());
                if (names.Count > 0)
                {
                    w.WriteStartElement("Conversion");
                    w.WriteAttributeString("Type", "Pa");
                    w.WriteStartElement("Desc");
                    w.WriteAttributeString("desc_code", "labExtParamConvDesc");
                    foreach (string name in names)
                        TXMLOperator.WriteNode(w, "DescPara", name, true);
                    w.WriteEndElement();
                    w.WriteStartElement("ParamNames");
                    foreach (string name in names)
                        TXMLOperator.WriteNode(w, "PaName", name, true);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            TSQL info = new TSQL(xml.ToString());
            Form pane = new Form { Text = "SQL Information", ClientSize = new Size(640, 420), StartPosition = FormStartPosition.CenterParent };
            ucHtmlSQLInfo html = new ucHtmlSQLInfo { Dock = DockStyle.Fill };
            pane.Controls.Add(html);
            pane.Shown += (s, e) =>
            {
                html.UpdateAndGenerateHtml("SQLInfo", info.SQLInfoToXMLs("SQLInfo"));
                pane.Text = "SQL Information: " + TClassificationType_ToString.Text(info.Classification.ClassificationType) + " - " + html.HtmlFileOf("SQLInfo" + ucHtmlSQLInfo.HtmlPageID.Classification);
            };
            pane.Show(this);
        }

        /// <summary>
        /// Writes the statement's SQLClassification element: Problematic when an enabled rule of
        /// that class matches its plan, else Complex when one of that class does, else Simple, with
        /// the matching rules; Invalid, with the database's message, when it has no plan.
        /// </summary>
        private static void WriteClassification(XmlWriter w, string aProfile, string aSQL)
        {
            TSCRulesManager rules = new TSCRulesManager();
            rules.LoadFromXml(TParaComm.Instance.SQLClassificationXml);
            List<TSCRule> matched = new List<TSCRule>();
            string error = null;
            string schema;
            Devart.Data.Oracle.OracleConnection connection;
            if (TConnectionManager.RequestOracleSession(aProfile, out schema, out connection) != 0 || connection == null)
                error = "No session of " + aProfile;
            else
            {
                try
                {
                    DataTable plan = new DataTable();
                    using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand("EXPLAIN PLAN SET STATEMENT_ID = 'SQLINFO' FOR " + aSQL, connection))
                        cmd.ExecuteNonQuery();
                    using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand("SELECT ID, PARENT_ID, OPERATION, OPTIONS, OBJECT_OWNER, OBJECT_NAME, CARDINALITY, BYTES FROM PLAN_TABLE WHERE STATEMENT_ID = :ID ORDER BY ID", connection))
                    {
                        cmd.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ID", "SQLINFO"));
                        using (Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader())
                            plan.Load(reader);
                    }
                    foreach (TSCRule rule in rules.Rules)
                        if (rule.Enabled && rule.IsValid && RuleMatches(rule, plan))
                            matched.Add(rule);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                finally
                {
                    connection.Close();
                }
            }
            TClassificationType type = error != null ? TClassificationType.Invalid
                : matched.Exists(r => r.ClassificationType == TClassificationType.Problematic) ? TClassificationType.Problematic
                : matched.Count > 0 ? TClassificationType.Complex : TClassificationType.Simple;
            matched.RemoveAll(r => r.ClassificationType != type);
            w.WriteStartElement("SQLClassification");
            w.WriteAttributeString("type", type.ToString());
            w.WriteStartElement("SQLClassificationRules");
            if (error != null)
                TXMLOperator.WriteNode(w, "ErrMessage", error, true);
            foreach (TSCRule rule in matched)
                w.WriteRaw(rule.ToXml());
            w.WriteEndElement();
            w.WriteEndElement();
        }

        /// <summary>
        /// Whether the plan (PLAN_TABLE rows) meets the rule, by the rule's kind: R001 objects
        /// referenced, R002 steps of an operation, R003/R005 a step's bytes/cardinality, R004/R006
        /// a step's or its child steps', R007/R008 those of a step a NESTED LOOPS iterates.
        /// </summary>
        private static bool RuleMatches(TSCRule aRule, DataTable aPlan)
        {
            List<DataRow> steps = new List<DataRow>();
            foreach (DataRow row in aPlan.Rows)
                if (!(aRule.ExcludingDUAL && Convert.ToString(row["OBJECT_NAME"]) == "DUAL"))
                    steps.Add(row);
            Func<DataRow, string> operation = r => (Convert.ToString(r["OPERATION"]) + " " + Convert.ToString(r["OPTIONS"])).Trim();
            Func<DataRow, string, decimal> number = (r, c) => r[c] == DBNull.Value ? 0 : Convert.ToDecimal(r[c]);
            Func<HtmlLinkActions, decimal> value = a => Convert.ToDecimal(aRule.GetValue(a));
            Func<DataRow, List<DataRow>> children = r => steps.FindAll(c => c["PARENT_ID"] != DBNull.Value && Convert.ToInt32(c["PARENT_ID"]) == Convert.ToInt32(r["ID"]));
            Func<DataRow, List<DataRow>> withDescendants = null;
            withDescendants = r => { List<DataRow> all = new List<DataRow> { r }; foreach (DataRow c in children(r)) all.AddRange(withDescendants(c)); return all; };
            List<DataRow> ofOperation = steps.FindAll(r => operation(r) == Convert.ToString(aRule.GetValue(HtmlLinkActions.SelectOperation)));
            List<DataRow> iterated = new List<DataRow>();
            foreach (DataRow loop in steps.FindAll(r => operation(r) == "NESTED LOOPS"))
                if (children(loop).Count > 1)
                    iterated.Add(children(loop)[1]);
            const decimal MB = 1024 * 1024;
            switch (aRule.Type)
            {
                case TSCRuleTypes.R001:
                    List<string> objects = new List<string>();
                    foreach (DataRow r in steps)
                        if (r["OBJECT_NAME"] != DBNull.Value && !objects.Contains(r["OBJECT_OWNER"] + "." + r["OBJECT_NAME"]))
                            objects.Add(r["OBJECT_OWNER"] + "." + r["OBJECT_NAME"]);
                    return objects.Count >= value(HtmlLinkActions.SelectObjCount);
                case TSCRuleTypes.R002:
                    return ofOperation.Count >= value(HtmlLinkActions.SelectOperCount);
                case TSCRuleTypes.R003:
                    return ofOperation.Exists(r => number(r, "BYTES") >= value(HtmlLinkActions.SelectObjectSize) * MB);
                case TSCRuleTypes.R004:
                    return ofOperation.Exists(r => withDescendants(r).Exists(c => number(c, "BYTES") >= value(HtmlLinkActions.SelectObjectSize) * MB));
                case TSCRuleTypes.R005:
                    return ofOperation.Exists(r => number(r, "CARDINALITY") >= value(HtmlLinkActions.SelectCardinalitySize));
                case TSCRuleTypes.R006:
                    return ofOperation.Exists(r => withDescendants(r).Exists(c => number(c, "CARDINALITY") >= value(HtmlLinkActions.SelectCardinalitySize)));
                case TSCRuleTypes.R007:
                    return iterated.Exists(r => number(r, "BYTES") >= value(HtmlLinkActions.SelectObjectSize) * MB);
                case TSCRuleTypes.R008:
                    return iterated.Exists(r => number(r, "CARDINALITY") >= value(HtmlLinkActions.NestedLoopCardinalitySize));
            }
            return false;
        }

        /// <summary>
        /// The chooser lists the stored connections; the containers and schemas it offers are the
        /// databases of the stored profiles and the users of the first one that connects.
        /// </summary>
        private void ChooseContainerSchema()
        {
            DataTable profiles = null;
            TConnectionManager.RetrieveConnectionProfile(ref profiles);
            Dictionary<string, string> containers = new Dictionary<string, string>();
            Dictionary<string, List<string>> schemas = new Dictionary<string, List<string>>();
            foreach (DataRow row in profiles.Rows)
            {
                string host = row["Host"].ToString();
                if (containers.ContainsKey(host))
                    continue;
                containers[host] = host;
                List<string> users = new List<string>();
                if (TConnectionManager.IsConnectionProfileValid(new[] { row["ProfileString"].ToString() }, TBaseCommon.ProductModule.SQLTuner) == TConnectionManager.DONE)
                    using (TDBAccessHelper helper = new TDBAccessHelper(row["ProfileString"].ToString()))
                        foreach (DataRow user in helper.Schemas.Rows)
                            users.Add(user[0].ToString());
                schemas[host] = users;
            }
            using (frmGetContainerConnectionSchema dialog = new frmGetContainerConnectionSchema(containers.Count > 1, "", "", "", containers, schemas, TMessageLocation.mlMainForm, TMessageLocation.mlMainForm))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    System.Windows.Forms.MessageBox.Show(this, string.Format("Container: {0}\nConnection: {1}\nSchema: {2}", dialog.SelectedContainer, dialog.SelectedConProfile, dialog.SelectedSchema), Text);
            }
        }

        private ToolStripMenuItem Menu(string aText)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(aText);
            FMenu.Items.Add(menu);
            return menu;
        }

        private void Item(ToolStripMenuItem aMenu, string aText, Action aOpen)
        {
            aMenu.DropDownItems.Add(new ToolStripMenuItem(aText, null, (s, e) => aOpen()));
        }

        /// <summary>
        /// Shows a preferences page in a dialog: LoadSetting on open; on OK ValidateInput, then
        /// SaveSetting, each showing the message it returns.
        /// </summary>
        private void ShowPage(ucPrefBase aPage)
        {
            using (Form host = new Form())
            {
                host.Text = aPage.GetType().Name;
                host.StartPosition = FormStartPosition.CenterParent;
                host.ClientSize = new Size(Math.Max(aPage.Width, 520), Math.Max(aPage.Height, 360) + 40);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK" };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                aPage.Dock = DockStyle.Fill;
                host.Controls.Add(aPage);
                host.Controls.Add(buttons);
                host.AcceptButton = ok;
                host.CancelButton = cancel;
                string message;
                if (!aPage.LoadSetting(out message))
                    System.Windows.Forms.MessageBox.Show(this, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ok.Click += (s, e) =>
                {
                    ValidateResult result = aPage.ValidateInput(out message);
                    if (result == ValidateResult.CancelPreferencesUpdate)
                    {
                        host.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    if (result != ValidateResult.Success)
                    {
                        if (!string.IsNullOrEmpty(message))
                            System.Windows.Forms.MessageBox.Show(host, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!aPage.SaveSetting(out message))
                    {
                        System.Windows.Forms.MessageBox.Show(host, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    host.DialogResult = DialogResult.OK;
                };
                host.ShowDialog(this);
            }
        }
    }
}
