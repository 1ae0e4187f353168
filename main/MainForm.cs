using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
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
            Menu("&File").DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));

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
