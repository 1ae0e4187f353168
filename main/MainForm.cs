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
            // Scan groups: the new-scan-group wizard and the group manager.
            Item(file, "&New Scan Group...", () =>
            {
                using (frmScanGroupWizard wizard = new frmScanGroupWizard())
                    wizard.ShowDialog(this);
            });
            Item(file, "&Groups...", () =>
            {
                CommonScanGroups groups = frmScanGroupWizard.LoadScanGroups();
                using (ucCommonGroupList list = new ucCommonGroupList { Groups = groups })
                    list.AmendGroups();
                frmScanGroupWizard.SaveScanGroups(groups);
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

            MainMenuStrip = FMenu;
            Controls.Add(FMenu);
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
