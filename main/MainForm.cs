using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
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

            // Bind-value sets grid (J12): the sets of a statement the user types, kept per statement.
            ToolStripMenuItem tuning = Menu("&Tuning");
            Item(tuning, "&Bind Value Sets...", ShowBindValueSets);

            MainMenuStrip = FMenu;
            Controls.Add(FMenu);
        }

        /// <summary>Shows aInput in a small dialog with an OK button; true when OK was chosen.</summary>
        private static bool Ask(IWin32Window aOwner, string aTitle, Control aInput)
        {
            using (Form ask = new Form { Text = aTitle, ClientSize = new Size(520, 140), StartPosition = FormStartPosition.CenterParent })
            {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                ask.Controls.Add(aInput);
                ask.Controls.Add(ok);
                ask.AcceptButton = ok;
                return ask.ShowDialog(aOwner) == DialogResult.OK;
            }
        }

        private readonly Dictionary<string, CTRBindVarSets> FBindVarSets = new Dictionary<string, CTRBindVarSets>();

        /// <summary>
        /// Asks for a statement, then edits the bind value sets of its bind variables (:name) in
        /// the bind set grid; the grid's own menu imports and exports them. On OK the sets are kept
        /// for the statement and listed; Cancel drops the changes.
        /// </summary>
        private void ShowBindValueSets()
        {
            string sql = "SELECT ename FROM emp WHERE deptno = :deptno AND hiredate > :hired";
            TextBox statement = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = sql };
            if (!Ask(this, "Statement", statement))
                return;
            sql = statement.Text.Trim();
            CTRBindVarSets kept;
            if (!FBindVarSets.TryGetValue(sql, out kept))
            {
                kept = new CTRBindVarSets { BindVars = new List<CTRBindVar>(), BindSets = new System.ComponentModel.BindingList<CTRBindSet>() };
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(sql, @"'[^']*'|(?<!:):([A-Za-z][A-Za-z0-9_$#]*)"))
                    if (m.Groups[1].Success && kept.BindVars.Find(v => string.Equals(v.Name, ":" + m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) == null)
                        kept.BindVars.Add(new CTRBindVar { ID = kept.BindVars.Count + 1, Name = ":" + m.Groups[1].Value, DataType = "", RefCount = 1 });
            }
            if (kept.BindVars.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "The statement has no bind variables.", Text);
                return;
            }
            CTRBindVarSets sets = kept.DataClone();
            using (Form host = new Form { Text = "Bind Value Sets", ClientSize = new Size(760, 360), StartPosition = FormStartPosition.CenterParent })
            {
                ucBindSetGrid grid = new ucBindSetGrid { Dock = DockStyle.Fill };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK" };
                Label state = new Label { AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
                buttons.Controls.AddRange(new Control[] { cancel, ok, state });
                host.Controls.Add(grid);
                host.Controls.Add(buttons);
                host.CancelButton = cancel;
                DevExpress.XtraBars.BarButtonItem add = new DevExpress.XtraBars.BarButtonItem { Caption = "Add Set" };
                DevExpress.XtraBars.BarButtonItem delete = new DevExpress.XtraBars.BarButtonItem { Caption = "Delete Sets..." };
                DevExpress.XtraBars.BarButtonItem import = new DevExpress.XtraBars.BarButtonItem { Caption = "Import..." };
                DevExpress.XtraBars.BarButtonItem export = new DevExpress.XtraBars.BarButtonItem { Caption = "Export..." };
                DevExpress.XtraBars.BarButtonItem fill = new DevExpress.XtraBars.BarButtonItem { Caption = "Fill from List..." };
                DevExpress.XtraBars.BarButtonItem browse = new DevExpress.XtraBars.BarButtonItem { Caption = "Set Date in Selected Sets..." };
                fill.ItemClick += (s, e) =>
                {
                    // One ":name=value" a line; a name again starts the next set.
                    TextBox list = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill };
                    if (!Ask(host, "Fill from List (" + sets.BindVars[0].Name + "=value, a line each)", list))
                        return;
                    List<TBindVar> values = new List<TBindVar>();
                    foreach (string line in list.Lines)
                        if (line.Contains("="))
                            values.Add(new TBindVar("", "", line.Substring(0, line.IndexOf('=')).Trim(), false, "", line.Substring(line.IndexOf('=') + 1)));
                    grid.AutoFill(values, false);
                };
                browse.ItemClick += (s, e) =>
                {
                    DateTimePicker date = new DateTimePicker { Dock = DockStyle.Top };
                    if (grid.IsAnySelectedBindSet && Ask(host, "Date", date))
                        grid.BrowseData("DATE", date.Value);
                };
                add.ItemClick += (s, e) => grid.FocusInputRow();
                delete.ItemClick += (s, e) => { if (grid.IsAnySelectedBindSet) grid.DeleteBindSet(); };
                import.ItemClick += (s, e) =>
                {
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Bind values (*.csv)|*.csv|All files (*.*)|*.*" })
                    {
                        if (dialog.ShowDialog(host) != DialogResult.OK)
                            return;
                        string error = null;
                        if (!grid.ImportBindVarSetsFromFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",", true, ref error, false))
                            grid.ImportBindVarSetsFromFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",", false, ref error, false);
                        if (!string.IsNullOrEmpty(error))
                            ShowMessage.Warning(error, MessageBoxButtons.OK);
                        state.Text = sets.BindSets.Count + " set(s)" + (grid.IsValid() ? "" : ", some invalid");
                    }
                };
                export.ItemClick += (s, e) =>
                {
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Bind values (*.csv)|*.csv", DefaultExt = "csv" })
                        if (dialog.ShowDialog(host) == DialogResult.OK)
                            grid.ExportBindVarSetsToFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",");
                };
                grid.AddPopupMenuItem(add, true);
                grid.AddPopupMenuItem(delete, false);
                grid.AddPopupMenuItem(import, true);
                grid.AddPopupMenuItem(export, false);
                grid.AddPopupMenuItem(fill, true);
                grid.AddPopupMenuItem(browse, false);
                // The menu opens on a set; an empty grid imports or fills through these buttons.
                foreach (DevExpress.XtraBars.BarButtonItem item in new[] { fill, import })
                {
                    Button button = new Button { Text = item.Caption, AutoSize = true };
                    button.Click += (s, e) => item.PerformClick();
                    buttons.Controls.Add(button);
                }
                grid.AttachCommonMenuItemInPopup();
                grid.SetFlags(true, true, false);
                grid.LoadBindSets(sql, sets, () => state.Text = sets.BindSets.Count + " set(s)" + (grid.IsValid() ? "" : ", some invalid"), null);
                ok.Click += (s, e) =>
                {
                    if (!grid.IsValid())
                    {
                        grid.ShowInvalidExplanationPopup();
                        return;
                    }
                    host.DialogResult = DialogResult.OK;
                };
                if (host.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            FBindVarSets[sql] = sets;
            List<string> lines = new List<string>();
            foreach (CTRBindSet set in sets.BindSets)
                lines.Add(set.Name + ": " + string.Join(", ", set.Values.ConvertAll(v => v ?? "NULL")));
            System.Windows.Forms.MessageBox.Show(this, "Sets kept for the statement:\n" + string.Join("\n", lines), Text);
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
