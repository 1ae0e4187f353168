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

            // Virtual index editor (J10).
            ToolStripMenuItem indexes = Menu("&Indexes");
            Item(indexes, "&Virtual Index Editor...", ShowVirtualIndexEditor);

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

        /// <summary>
        /// The virtual index editor for a profile the user picks, on two scenarios of the profile
        /// that share one store of indexes (the host's part of each index command): the tabs above
        /// the editor switch the scenario it shows, and an index of one scenario is linked into the
        /// other with the editor's list of existing indexes. When the form closes, the indexes it
        /// holds are listed.
        /// </summary>
        private void ShowVirtualIndexEditor()
        {
            string profile;
            using (frmRequestConnection request = new frmRequestConnection())
            {
                request.ShowDialog(this);
                if (request.ActionCanceled)
                    return;
                profile = request.ConnectionProfile;
            }
            string schema;
            using (TDBAccessHelper helper = new TDBAccessHelper(profile))
                schema = helper.CurrentSchema;
            VirtualIndexStore store = new VirtualIndexStore(schema);
            using (Form host = new Form { Text = "Virtual Indexes: " + profile, ClientSize = new Size(1000, 660), StartPosition = FormStartPosition.CenterScreen })
            {
                TabControl scenarios = new TabControl { Dock = DockStyle.Top, Height = 22 };
                scenarios.TabPages.Add("Scenario 1");
                scenarios.TabPages.Add("Scenario 2");
                ucVirtualIndex editor = new ucVirtualIndex { Dock = DockStyle.Fill };
                Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
                host.Controls.Add(editor);
                host.Controls.Add(scenarios);
                host.Controls.Add(close);
                host.CancelButton = close;
                store.Attach(editor);
                editor.SetConnection(profile);
                editor.CanConnect();
                editor.PopulateAllTables(schema);
                store.ShowScenario(1);
                scenarios.SelectedIndexChanged += (s, e) => store.ShowScenario(scenarios.SelectedIndex + 1);
                host.ShowDialog(this);
                System.Windows.Forms.MessageBox.Show(this, store.Describe(), host.Text);
            }
        }

        /// <summary>
        /// The indexes of the scenarios: answers the editor's index commands as the product's
        /// scenario store does, counting the scenarios that reference each index.
        /// </summary>
        public sealed class VirtualIndexStore
        {
            private readonly Dictionary<int, TIndexObject> FIndexes = new Dictionary<int, TIndexObject>();
            private readonly string FSchema;
            private int FNextID = 1;
            private ucVirtualIndex FEditor;
            private int FScenario;

            public VirtualIndexStore(string aSchema)
            {
                FSchema = aSchema;
            }

            /// <summary>The editor's index commands are answered here, for the scenario it shows.</summary>
            public void Attach(ucVirtualIndex aEditor)
            {
                FEditor = aEditor;
                aEditor.OnIndexCommand += e => Command(FScenario, e);
            }

            /// <summary>Shows the scenario's indexes in the editor, the others as existing ones.</summary>
            public void ShowScenario(int aScenario)
            {
                FScenario = aScenario;
                FEditor.ScenarioID = aScenario;
                List<TIndexReference> references = new List<TIndexReference>();
                foreach (TIndexObject io in FIndexes.Values)
                    if (io.ReferenceByScenarios.Contains(aScenario))
                        references.Add(io.ToIndexReference());
                FEditor.IndexReferences = references;
            }

            public List<TIndexObject> Command(int aScenario, IndexUIEventArgument e)
            {
                List<TIndexObject> changed = new List<TIndexObject>();
                switch (e.Action)
                {
                    case TIdxAction.NewIndex:
                        TIndexObject created = new TIndexObject { ID = FNextID++, Schema = FSchema, Type = TIndexType.NonUnique };
                        created.Name = "VIDX_" + created.ID;
                        changed.Add(Reference(created, aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                    case TIdxAction.AddIndexReference:
                        changed.Add(Reference(FIndexes[((TIndexReference)e.Data).ID], aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                    case TIdxAction.RemoveIndexReference:
                        foreach (TIndexReference reference in (IEnumerable<TIndexReference>)e.Data)
                            changed.Add(Unreference(FIndexes[reference.ID], aScenario));
                        break;
                    case TIdxAction.ModifyIndex:
                        changed.Add(Store((TIndexObject)e.Data));
                        break;
                    case TIdxAction.ModifyIndexStatus:
                        foreach (TIndexObject io in (IEnumerable<TIndexObject>)e.Data)
                            changed.Add(Store(io));
                        break;
                    case TIdxAction.UnlinkIndex:
                        TIndexObject shared = FIndexes[((TIndexReference)e.Data).ID];
                        TIndexObject copy = shared.Clone();
                        copy.ID = FNextID++;
                        copy.ReferenceByScenarios = new List<int>();
                        copy.IndexReferenceCount = 0;
                        changed.Add(Unreference(shared, aScenario));
                        changed.Add(Reference(copy, aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                }
                return changed;
            }

            private TIndexObject Reference(TIndexObject aIndex, int aScenario, TLabSessionAndScenarioUIAction aAction)
            {
                if (!aIndex.ReferenceByScenarios.Contains(aScenario))
                    aIndex.ReferenceByScenarios.Add(aScenario);
                aIndex.IndexReferenceCount = aIndex.ReferenceByScenarios.Count;
                aIndex.UIAction = aAction;
                FIndexes[aIndex.ID] = aIndex;
                return aIndex;
            }

            private TIndexObject Unreference(TIndexObject aIndex, int aScenario)
            {
                aIndex.ReferenceByScenarios.Remove(aScenario);
                aIndex.IndexReferenceCount = aIndex.ReferenceByScenarios.Count;
                aIndex.UIAction = aIndex.IndexReferenceCount == 0 ? TLabSessionAndScenarioUIAction.Delete : TLabSessionAndScenarioUIAction.Modify;
                if (aIndex.IndexReferenceCount == 0)
                    FIndexes.Remove(aIndex.ID);
                return aIndex;
            }

            private TIndexObject Store(TIndexObject aIndex)
            {
                if (FIndexes.TryGetValue(aIndex.ID, out TIndexObject stored))
                {
                    aIndex.ReferenceByScenarios = stored.ReferenceByScenarios;
                    aIndex.IndexReferenceCount = stored.IndexReferenceCount;
                }
                aIndex.UIAction = TLabSessionAndScenarioUIAction.Modify;
                FIndexes[aIndex.ID] = aIndex;
                return aIndex;
            }

            public IEnumerable<TIndexObject> Indexes => FIndexes.Values;

            /// <summary>One line an index: scenarios, name, table, columns.</summary>
            public string Describe()
            {
                List<string> lines = new List<string>();
                foreach (TIndexObject io in Indexes)
                    lines.Add(string.Format("[{0}] {1} ON {2} ({3})", string.Join(",", io.ReferenceByScenarios), io.Name, io.DisplayedTableName, io.DisplayedColumnsStandard));
                return lines.Count == 0 ? "No indexes." : string.Join(Environment.NewLine, lines);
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
