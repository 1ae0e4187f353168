/*
 * Builds the main window as a menu strip whose items each open a screen built on the spot, mostly
 * in a modal host form: connections, preferences pages, bind value sets, session parameters,
 * statements to run, SQL information, plan baselines and virtual indexes. Most screens first ask
 * for a connection profile and pass its profile string to a TDBAccessHelper or a session request.
 * The window keeps two pieces of state across clicks: the bind value sets kept per statement text,
 * and a read-only text box that QAITRequestHandler fills through ShowRequestLines.
 * VirtualIndexStore holds the indexes of two scenarios while its editor is open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using Quest.Tuning.Oracle.Common.SQLClassification;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Devart.Data.Oracle;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The main window: a menu whose items open each job's screen.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Holds every top-level menu that Menu creates; it becomes MainMenuStrip and is added to
        /// Controls last, after the request list.
        /// </summary>
        private readonly MenuStrip FMenu = new MenuStrip();

        public MainForm()
        {
            Text = "Oracle SQL Tuning";
            Width = 900;
            Height = 600;
            // Set in the constructor, before any menu item can run, so messages shown through
            // ShowMessage from any screen are owned by this window.
            ShowMessage.OwnerForm = this;
            // Menu adds a top-level entry to FMenu and returns it; Item and Page then hang entries
            // under it that run their action on each click.
            ToolStripMenuItem file = Menu("&File");
            Item(file, "&Connection Manager...", () =>
            {
                // The manager is told it is opened from the main window through cfMain; the using
                // disposes it once the modal dialog closes.
                using (frmConnectionManager dialog = new frmConnectionManager(frmConnectionManager.CallingFrom.cfMain))
                    dialog.ShowDialog(this);
            });
            Item(file, "&Request Connection...", () =>
            {
                using (frmRequestConnection dialog = new frmRequestConnection())
                {
                    dialog.ShowDialog(this);
                    // Success is read from ActionCanceled, not from the dialog's result, so
                    // closing the dialog any way other than its cancel action still counts as
                    // connected.
                    if (!dialog.ActionCanceled)
                        System.Windows.Forms.MessageBox.Show(this, "Connected: " + dialog.ConnectionProfileCaption, Text);
                }
            });
            // The method group converts to the Action that Item expects, so the chooser runs on
            // every click.
            Item(file, "Choose Container, &Schema and Connection...", ChooseContainerSchema);
            // Settings migration from an older install.
            Item(file, "&Migrate Settings...", () =>
            {
                // False for aAtStart skips the in-place upgrade path and always goes to the
                // selector; a false result means no older install was found.
                if (!MigrateSettings(this, false))
                    System.Windows.Forms.MessageBox.Show(this, "No older install of " + TCommon.QUESTSQLOPTIMIZER + " is registered.", Text);
            });
            Item(file, "Connection &Picker...", () =>
            {
                // A throwaway host: the picker is docked at the top and OkCancel's panel at the
                // bottom, and the using disposes the form and both controls.
                using (Form host = new Form { Text = "Connection", ClientSize = new Size(420, 96), StartPosition = FormStartPosition.CenterParent })
                {
                    ucChooseConnection picker = new ucChooseConnection { Dock = DockStyle.Top };
                    // The host's title follows the picker, so the user sees which profile OK would
                    // choose.
                    picker.OnSelectedGroupChanged += () => host.Text = "Connection: " + picker.CurrentProfileCaption;
                    host.Controls.Add(picker);
                    host.Controls.Add(OkCancel(host));
                    // OK with no profile chosen is treated like Cancel: nothing is shown.
                    if (host.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(picker.CurrentProfileString))
                        System.Windows.Forms.MessageBox.Show(this, "Chosen: " + picker.CurrentProfileCaption, Text);
                }
            });
            // Scan groups: the new-scan-group wizard and the group manager.
            Item(file, "&New Scan Group...", () =>
            {
                // The wizard is modal and disposed on close; nothing is read back from it here.
                using (frmScanGroupWizard wizard = new frmScanGroupWizard())
                    wizard.ShowDialog(this);
            });
            Item(file, "&Groups...", () =>
            {
                // The groups are loaded, handed to the list control for AmendGroups, and saved
                // from that same object after the list is disposed, so whatever AmendGroups leaves
                // in it is written back.
                CommonScanGroups groups = frmScanGroupWizard.LoadScanGroups();
                using (ucCommonGroupList list = new ucCommonGroupList { Groups = groups })
                    list.AmendGroups();
                frmScanGroupWizard.SaveScanGroups(groups);
            });
            file.DropDownItems.Add(new ToolStripSeparator());
            // Exit closes the main window through the form's own Close, the same as its close box.
            file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));

            ToolStripMenuItem preferences = Menu("&Preferences");
            // Each Page entry takes a factory, so a new page object is built for every click and
            // disposed with its host dialog.
            Page(preferences, "&Appearance", () =>
            {
                ucPrefCommAppearance page = new ucPrefCommAppearance();
                // The page's link to the colors and fonts of execution plans opens the Execution Plan page.
                page.OnGoPlanAppearance += (s, e) => ShowPage(new ucPrefPlan(), "Execution Plan");
                // The handler above is attached before the page is returned, so it is in place
                // when ShowPage displays it.
                return page;
            });
            Page(preferences, "&Execution Plan", () => new ucPrefPlan());
            Page(preferences, "&Test for Scalability", () => new ucPrefCommBMF());
            Page(preferences, "&General Options", () =>
            {
                ucPrefCommOptions page = new ucPrefCommOptions();
                // RestoreLayouts hands over the names of the restored layouts, which are listed
                // comma-separated.
                page.RestoreLayouts += layouts => System.Windows.Forms.MessageBox.Show(this, "Layouts restored: " + string.Join(", ", layouts), Text);
                return page;
            });
            Page(preferences, "&Debug Log", () => new ucPrefCommDeb());
            // The Data Directories page is built with both constructor arguments null.
            Page(preferences, "Data &Directories", () => new ucPrefCommDataDir(null, null));
            Page(preferences, "Oracle &Licensing", () => new ucPrefOracleLicense());
            Page(preferences, "SQL &Classification", () => new Quest.Tuning.Oracle.Common.SQLClassification.ucPrefCommonSC());
            Page(preferences, "T&race Setup", () => new ucTraceSetup());
            preferences.DropDownItems.Add(new ToolStripSeparator());
            Item(preferences, "Lan&guage...", () =>
            {
                using (frmLanguageSelector dialog = new frmLanguageSelector())
                {
                    // Only OK changes the language; both settings are written to the shared
                    // TParaComm instance.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        TParaComm.Instance.LanguageName = dialog.SelectedLanguage;
                        // Cleared with the language choice so the settings no longer flag
                        // AskLangauge.
                        TParaComm.Instance.AskLangauge = false;
                    }
                }
            });
            Item(preferences, "&Optimize SQL Option...", () =>
            {
                using (frmQAITOptimizeSQLOption dialog = new frmQAITOptimizeSQLOption())
                    dialog.ShowDialog(this);
            });

            // Bind-value sets grid: the sets of a statement the user types, kept per statement.
            ToolStripMenuItem tuning = Menu("&Tuning");
            // The Tuning menu holds only the bind value sets screen.
            Item(tuning, "&Bind Value Sets...", ShowBindValueSets);

            // Integration requests: what each request brought, and where it went.
            FRequests.Dock = DockStyle.Fill;
            // The request list fills the client area, keeps long lines whole and can't be edited;
            // ShowRequestLines is the only code that writes to it.
            FRequests.Multiline = true;
            FRequests.ReadOnly = true;
            FRequests.ScrollBars = ScrollBars.Both;
            FRequests.WordWrap = false;
            // Added before FMenu: WinForms docks controls from the last added to the first, so the
            // menu strip takes the top edge first and the filled list gets what is left below it.
            Controls.Add(FRequests);

            // Menu's return value is used directly since the Baselines menu holds a single entry.
            Item(Menu("&Baselines"), "SQL Plan &Baselines...", ShowPlanBaselines);

            ToolStripMenuItem tools = Menu("&Tools");
            Item(tools, "&Session Parameters...", ShowSessionParameters);
            // The run statements window and the SQL information pane.
            ToolStripMenuItem sql = Menu("&SQL");
            Item(sql, "&Run Statements...", RunStatements);
            Item(sql, "SQL &Information...", ShowSQLInformation);

            // Virtual index editor.
            ToolStripMenuItem indexes = Menu("&Indexes");
            Item(indexes, "&Virtual Index Editor...", ShowVirtualIndexEditor);

            // MainMenuStrip makes the strip the form's main menu for keyboard access; the strip is
            // added to Controls only after every menu has been built.
            MainMenuStrip = FMenu;
            Controls.Add(FMenu);
        }

        /// <summary>Shows aInput in a small dialog with an OK button; true when OK was chosen.</summary>
        private static bool Ask(IWin32Window aOwner, string aTitle, Control aInput)
        {
            // A modal host sized for a line or a small multi-line input; closing it any other way
            // than OK returns false.
            using (Form ask = new Form { Text = aTitle, ClientSize = new Size(520, 140), StartPosition = FormStartPosition.CenterParent })
            {
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                // aInput joins the host's Controls and is disposed with it, while the caller still
                // holds its reference and reads its value after Ask returns.
                ask.Controls.Add(aInput);
                ask.Controls.Add(ok);
                // AcceptButton lets Enter count as OK, but with a multi-line input that accepts
                // returns Enter types a new line instead.
                ask.AcceptButton = ok;
                return ask.ShowDialog(aOwner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Bind value sets kept per statement for the life of the window, keyed by the statement
        /// text after Trim; the key is case- and whitespace-sensitive, so two spellings of one
        /// statement keep separate sets.
        /// </summary>
        private readonly Dictionary<string, CTRBindVarSets> FBindVarSets = new Dictionary<string, CTRBindVarSets>();

        /// <summary>
        /// Asks for a statement, then edits the bind value sets of its bind variables (:name) in
        /// the bind set grid; the grid's own menu imports and exports them. On OK the sets are kept
        /// for the statement and listed; Cancel drops the changes.
        /// </summary>
        private void ShowBindValueSets()
        {
            // A sample statement with two bind variables is offered so the grid has something to
            // show on a first try.
            string sql = "SELECT ename FROM emp WHERE deptno = :deptno AND hiredate > :hired";
            TextBox statement = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = sql };
            if (!Ask(this, "Statement", statement))
                return;
            // The trimmed text is both the key into FBindVarSets and the statement passed to the
            // grid.
            sql = statement.Text.Trim();
            CTRBindVarSets kept;
            // A statement seen before reuses its kept sets; a new one gets one CTRBindVar per
            // distinct name, IDs counting from 1 and names given back their colon. Example: the
            // sample statement yields :deptno with ID 1 and :hired with ID 2, both with an empty
            // DataType.
            if (!FBindVarSets.TryGetValue(sql, out kept))
            {
                kept = new CTRBindVarSets { BindVars = new List<CTRBindVar>(), BindSets = new System.ComponentModel.BindingList<CTRBindSet>() };
                foreach (string name in BindVariableNames(sql))
                    kept.BindVars.Add(new CTRBindVar { ID = kept.BindVars.Count + 1, Name = ":" + name, DataType = "", RefCount = 1 });
            }
            // A statement without bind variables stops here, so EditBindSets and its fill prompt,
            // which reads BindVars[0], always get at least one variable.
            if (kept.BindVars.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "The statement has no bind variables.", Text);
                return;
            }
            // The grid works on the result of DataClone, and only that result replaces the stored
            // entry, and only when EditBindSets reports OK.
            CTRBindVarSets sets = kept.DataClone();
            if (!EditBindSets(sql, sets))
                return;
            FBindVarSets[sql] = sets;
            List<string> lines = new List<string>();
            foreach (CTRBindSet set in sets.BindSets)
                lines.Add(set.Name + ": " + string.Join(", ", set.Values.ConvertAll(v => v ?? "NULL")));
            System.Windows.Forms.MessageBox.Show(this, "Sets kept for the statement:\n" + string.Join("\n", lines), Text);
        }

        /// <summary>
        /// Edits a statement's bind value sets in the bind set grid, in a host form whose grid menu
        /// adds, deletes, imports, exports and fills sets; true when closed with OK and every set
        /// is valid.
        /// </summary>
        private bool EditBindSets(string sql, CTRBindVarSets sets)
        {
            // The host is modal and its using disposes the grid, the buttons and the bar items'
            // owner controls when it closes.
            using (Form host = new Form { Text = "Bind Value Sets", ClientSize = new Size(760, 360), StartPosition = FormStartPosition.CenterParent })
            {
                ucBindSetGrid grid = new ucBindSetGrid { Dock = DockStyle.Fill };
                // With RightToLeft flow the first control added sits rightmost: Cancel, then OK,
                // then the state label to their left.
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                // OK carries no DialogResult: its click handler closes the form only when every
                // set is valid.
                Button ok = new Button { Text = "OK" };
                Label state = new Label { AutoSize = true, Padding = new Padding(0, 8, 0, 0) };
                buttons.Controls.AddRange(new Control[] { cancel, ok, state });
                host.Controls.Add(grid);
                host.Controls.Add(buttons);
                host.CancelButton = cancel;
                // These DevExpress bar items become the grid's popup menu entries; fill and import
                // also get plain buttons below.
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
                    // The prompt names the first bind variable as an example, which is why callers
                    // never reach here with an empty BindVars list.
                    if (!Ask(host, "Fill from List (" + sets.BindVars[0].Name + "=value, a line each)", list))
                        return;
                    List<TBindVar> values = new List<TBindVar>();
                    foreach (string line in list.Lines)
                        if (line.Contains("="))
                            values.Add(new TBindVar("", "", line.Substring(0, line.IndexOf('=')).Trim(), false, "", line.Substring(line.IndexOf('=') + 1)));
                    // The collected pairs are handed to the grid's AutoFill with its flag false,
                    // and the grid forms the sets from them.
                    grid.AutoFill(values, false);
                };
                browse.ItemClick += (s, e) =>
                {
                    DateTimePicker date = new DateTimePicker { Dock = DockStyle.Top };
                    // The date prompt opens only when some set is selected, and the value goes
                    // into the selected sets as a DATE.
                    if (grid.IsAnySelectedBindSet && Ask(host, "Date", date))
                        grid.BrowseData("DATE", date.Value);
                };
                add.ItemClick += (s, e) => grid.FocusInputRow();
                // Deleting needs a selection; with none the item does nothing.
                delete.ItemClick += (s, e) => { if (grid.IsAnySelectedBindSet) grid.DeleteBindSet(); };
                import.ItemClick += (s, e) =>
                {
                    // The chosen file is read as UTF-8 with double quotes and commas.
                    using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Bind values (*.csv)|*.csv|All files (*.*)|*.*" })
                    {
                        if (dialog.ShowDialog(host) != DialogResult.OK)
                            return;
                        string error = null;
                        // The import is tried first with the fifth argument true and, when that
                        // fails, once more with it false; error is shared by reference, so it
                        // holds what the attempts left in it.
                        if (!grid.ImportBindVarSetsFromFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",", true, ref error, false))
                            grid.ImportBindVarSetsFromFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",", false, ref error, false);
                        if (!string.IsNullOrEmpty(error))
                            ShowMessage.Warning(error, MessageBoxButtons.OK);
                        // The label is rewritten after an import since the count and validity of
                        // the sets may have changed.
                        state.Text = sets.BindSets.Count + " set(s)" + (grid.IsValid() ? "" : ", some invalid");
                    }
                };
                export.ItemClick += (s, e) =>
                {
                    // Export uses the same encoding, quote and separator as import, so an exported
                    // file can be imported again.
                    using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Bind values (*.csv)|*.csv", DefaultExt = "csv" })
                        if (dialog.ShowDialog(host) == DialogResult.OK)
                            grid.ExportBindVarSetsToFile(dialog.FileName, System.Text.Encoding.UTF8, "\"", ",");
                };
                // Items are added in pairs, the second argument true on the first item of each
                // pair.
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
                    // The button fires the same handler as the popup item through PerformClick, so
                    // both paths behave alike.
                    button.Click += (s, e) => item.PerformClick();
                    buttons.Controls.Add(button);
                }
                // The grid's common popup entries are attached, then its flags set, before the
                // sets are loaded.
                grid.AttachCommonMenuItemInPopup();
                grid.SetFlags(true, true, false);
                // The callback rewrites the state label from sets, the object given to the grid,
                // so the label shows the count and validity of what is being edited.
                grid.LoadBindSets(sql, sets, () => state.Text = sets.BindSets.Count + " set(s)" + (grid.IsValid() ? "" : ", some invalid"), null);
                ok.Click += (s, e) =>
                {
                    // An invalid set keeps the dialog open and shows the grid's explanation
                    // instead of closing.
                    if (!grid.IsValid())
                    {
                        grid.ShowInvalidExplanationPopup();
                        return;
                    }
                    host.DialogResult = DialogResult.OK;
                };
                // True only when the OK handler set the result; Cancel, Escape or the close box
                // give false and the caller drops the edits.
                return host.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// The integration request list; created with the form and laid out in the constructor.
        /// </summary>
        private readonly TextBox FRequests = new TextBox();

        /// <summary>
        /// Adds the lines to the main window's request list.
        /// </summary>
        public void ShowRequestLines(IEnumerable<string> aLines)
        {
            // Each line is appended with a line break, so successive requests pile up in arrival
            // order.
            foreach (string line in aLines)
                FRequests.AppendText(line + Environment.NewLine);
        }

        /// <summary>
        /// The session parameters editor for a profile the user picks (the request-connection dialog
        /// connects to it), in a host form; on OK the changed parameters are shown with their old and
        /// new values.
        /// </summary>
        private void ShowSessionParameters()
        {
            // The profile is copied out of the request dialog before that dialog is disposed.
            string profile;
            using (frmRequestConnection request = new frmRequestConnection())
            {
                request.ShowDialog(this);
                // ActionCanceled, not the dialog result, decides whether to go on.
                if (request.ActionCanceled)
                    return;
                profile = request.ConnectionProfile;
            }
            // The helper and the host are disposed together once the host closes, after the
            // changes have been read.
            using (TDBAccessHelper helper = new TDBAccessHelper(profile))
            using (Form host = new Form { Text = "Session Parameters", ClientSize = new Size(640, 480), StartPosition = FormStartPosition.CenterParent })
            {
                ucSessionParameters editor = new ucSessionParameters { Dock = DockStyle.Fill };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                host.Controls.Add(editor);
                host.Controls.Add(buttons);
                host.CancelButton = cancel;
                // The editor is filled from the helper before the host is shown; the second
                // argument is null.
                editor.BuildSessionParameters(helper, null);
                editor.ShowFreezeAndUnfreeze = true;
                // Missing read rights only raise a warning; the editor is still shown.
                if (!editor.CanViewSessionParameters)
                    System.Windows.Forms.MessageBox.Show(this, "This login may not read SYS.V_$PARAMETER.", host.Text);
                // Cancel ends here without reading the changes.
                if (host.ShowDialog(this) != DialogResult.OK)
                    return;
                // The changes list is built from the current values and the changed ones, and each
                // entry is shown as "name: old -> new".
                TSessionParameterChangesList changes = TSessionParameterChangesList.ToChangesList(editor.GetParametersCurrentValueList(), editor.GetCurrentChangedParametersValue());
                List<string> lines = new List<string>();
                foreach (TSessionParameterChanges change in changes)
                    lines.Add(string.Format("{0}: {1} -> {2}", change.Name, change.ValueOriginal, change.ValueChanged));
                System.Windows.Forms.MessageBox.Show(this, lines.Count == 0 ? "No parameter changed." : "Changed parameters:\n" + string.Join("\n", lines), host.Text);
            }
        }

        /// <summary>
        /// Asks for a connection profile, a mode and statements (each ended by a semicolon at the
        /// end of a line) and opens the run statements window with them. In ResultSet mode,
        /// statements with bind variables (:NAME) open it through the bind-variables constructor,
        /// their values asked in the bind set grid, which also answers OnPromptBindVar before each
        /// further run.
        /// </summary>
        private void RunStatements()
        {
            // The host is disposed at the end of the using, but the run window it leads to is a
            // separate non-modal form that outlives it.
            using (Form host = new Form { Text = "Run Statements", ClientSize = new Size(560, 320), StartPosition = FormStartPosition.CenterParent })
            {
                ucChooseConnection picker = new ucChooseConnection { Dock = DockStyle.Top };
                picker.OnSelectedGroupChanged += () => host.Text = "Run Statements on " + picker.CurrentProfileCaption;
                DevExpress.XtraEditors.ComboBoxEdit mode = new DevExpress.XtraEditors.ComboBoxEdit { Dock = DockStyle.Top };
                mode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                // The mode list offers three modes and starts on ResultSet; typing is disabled, so
                // SelectedItem is always one of them.
                mode.Properties.Items.AddRange(new object[] { frmRetrieveResult.TUIMode.ResultSet, frmRetrieveResult.TUIMode.AnalyzeTable, frmRetrieveResult.TUIMode.ReorganizeIndex });
                mode.SelectedIndex = 0;
                TextBox statements = new TextBox { Name = "txtStatements", Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
                // The filled statements box is added first and the top and bottom controls after
                // it, so docking gives it the space left over.
                host.Controls.Add(statements);
                host.Controls.Add(mode);
                host.Controls.Add(picker);
                host.Controls.Add(OkCancel(host));
                // OK without a chosen profile is treated as Cancel.
                if (host.ShowDialog(this) != DialogResult.OK || string.IsNullOrEmpty(picker.CurrentProfileString))
                    return;
                List<string> sqls = new List<string>();
                // A statement ends at a semicolon followed only by spaces or tabs up to a line
                // break or the end of the text, so a semicolon inside a line stays in the
                // statement. Example: "SELECT 1 FROM dual; -- x\nSELECT 2 FROM dual;" stays one
                // statement, while "SELECT 1 FROM dual;\r\nSELECT 2 FROM dual;" gives two; empty
                // parts are dropped.
                foreach (string part in System.Text.RegularExpressions.Regex.Split(statements.Text, @";[ \t]*(?:\r?\n|$)"))
                    if (part.Trim().Length > 0)
                        sqls.Add(part.Trim());
                if (sqls.Count == 0)
                    return;
                // Filled only in ResultSet mode, so a non-empty list is what selects the
                // bind-variables constructor below.
                List<TBindVar> bindVars = new List<TBindVar>();
                // The window takes bind values in ResultSet mode alone: its other modes show the
                // display list, which the bind-variables constructor leaves null.
                if ((frmRetrieveResult.TUIMode)mode.SelectedItem == frmRetrieveResult.TUIMode.ResultSet)
                    foreach (string name in BindVariableNames(string.Join("\n", sqls)))
                        bindVars.Add(new TBindVar { Name = name.ToUpperInvariant(), ClientID = ":" + name.ToUpperInvariant(), DataType = "VARCHAR2", Value = "" });
                // prompted refers to the same list as sqls and only satisfies the ref parameter of
                // PromptBindVar.
                List<string> prompted = sqls;
                // Names from all statements are prompted for once, upper-cased, each starting as
                // VARCHAR2 with an empty value; Cancel in the grid ends here before any connection
                // is made.
                if (bindVars.Count > 0 && PromptBindVar(ref prompted, ref bindVars, this, string.Join(";\n", sqls)) != DialogResult.OK)
                    return;
                // Not in a using: the window runs after this method returns, so the helper is
                // disposed when the window closes.
                TDBAccessHelper helper = new TDBAccessHelper(picker.CurrentProfileString);
                // The display list repeats each statement with its semicolon and a line break;
                // only the constructor without bind variables takes it.
                List<string> displayed = sqls.ConvertAll(q => q + ";\r\n");
                frmRetrieveResult window = bindVars.Count > 0
                    ? new frmRetrieveResult("Run Statements", sqls, helper, bindVars, this, string.Join(";\n", sqls))
                    : new frmRetrieveResult("Run Statements", sqls, displayed, helper);
                // Later runs in the window raise OnPromptBindVar, which reopens the bind set grid
                // with the values last given.
                window.OnPromptBindVar += PromptBindVar;
                window.CurrentUIMode = (frmRetrieveResult.TUIMode)mode.SelectedItem;
                window.FormClosed += (s, e) => helper.Dispose();
                // Shown non-modal and owned by the main window.
                window.Show(this);
            }
        }

        /// <summary>
        /// The bind values of a run, asked in the bind set grid: one set holding the variables'
        /// last values and types; the first set on OK gives each variable its value and type.
        /// </summary>
        private DialogResult PromptBindVar(ref List<string> aListString, ref List<TBindVar> aListBindVar, object aObject, string aOriginalSQL)
        {
            // One CTRBindVar per variable, in list order, so position i in a set's Values is
            // variable i.
            CTRBindVarSets sets = new CTRBindVarSets { BindVars = new List<CTRBindVar>(), BindSets = new System.ComponentModel.BindingList<CTRBindSet>() };
            foreach (TBindVar bindVar in aListBindVar)
                sets.BindVars.Add(new CTRBindVar { ID = sets.BindVars.Count + 1, Name = bindVar.ClientID, DataType = bindVar.DataType, RefCount = 1 });
            // A single set prefilled with each variable's current value; on a first run these are
            // the empty strings RunStatements gave.
            CTRBindSet last = sets.NewBindSet();
            for (int i = 0; i < aListBindVar.Count; i++)
                last.Values[i] = aListBindVar[i].Value;
            sets.BindSets.Add(last);
            // Cancel, or OK after deleting every set, leaves the variables unchanged and cancels
            // the run.
            if (!EditBindSets(aOriginalSQL, sets) || sets.BindSets.Count == 0)
                return DialogResult.Cancel;
            for (int i = 0; i < aListBindVar.Count; i++)
            {
                // Only the first set is used, and the type comes back from the grid too, so a type
                // changed there carries to the run. Example: :DEPTNO prefilled "10" and changed to
                // "20" ends with Value "20".
                aListBindVar[i].Value = sets.BindSets[0].Values[i];
                aListBindVar[i].DataType = sets.BindVars[i].DataType;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// The bind variables (:NAME) of statements, string literals and comments skipped, each
        /// once whatever its case, as first written and without the colon.
        /// </summary>
        private static List<string> BindVariableNames(string aSQL)
        {
            List<string> names = new List<string>();
            // Literals, line comments and block comments are matched as whole alternatives that
            // capture nothing, so a colon inside them never reaches group 1; the lookbehind skips
            // a colon after another colon or a word character. Example: "WHERE a = :X AND b = ':Y'
            // -- :Z" yields only "X".
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(aSQL, @"'[^']*'|--[^\r\n]*|/\*[\s\S]*?\*/|(?<![:\w]):([A-Za-z][A-Za-z0-9_$#]*)"))
                if (m.Groups[1].Success && !names.Exists(n => string.Equals(n, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)))
                    names.Add(m.Groups[1].Value);
            return names;
        }

        /// <summary>
        /// Builds a bottom button panel and makes its buttons the host's accept and cancel buttons,
        /// so Enter and Escape close the host with OK and Cancel.
        /// </summary>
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
                // All trailing semicolons are removed, so the text appended after EXPLAIN PLAN ...
                // FOR ends with the statement itself.
                sql = statement.Text.Trim().TrimEnd(';');
            }
            // The XML built here is a single SQL element with ID 1: the original text, its
            // classification and, when there are bind variables, a parameter conversion listing
            // them; TSQL is then built from it.
            StringBuilder xml = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(xml, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartElement("SQL");
                w.WriteAttributeString("ID", "1");
                w.WriteAttributeString("SQLName", "SQL 1");
                w.WriteStartElement("OriginalSQL");
                TXMLOperator.WriteNode(w, "SQLText", sql, true);
                w.WriteEndElement();
                // The classification needs a session of the profile; failures end up inside the
                // element as an Invalid type rather than stopping this method.
                WriteClassification(w, profile, sql);
                // Names are written upper-cased with their colon, each once. Example: "WHERE a =
                // :x AND b = :X" writes :X once.
                List<string> names = BindVariableNames(sql).ConvertAll(name => ":" + name.ToUpperInvariant());
                if (names.Count > 0)
                {
                    w.WriteStartElement("Conversion");
                    w.WriteAttributeString("Type", "Pa");
                    w.WriteStartElement("Desc");
                    w.WriteAttributeString("desc_code", "labExtParamConvDesc");
                    TXMLOperator.WriteNode(w, "DescPara", string.Join(", ", names), true);
                    w.WriteEndElement();
                    w.WriteStartElement("ParamNames");
                    foreach (string name in names)
                        TXMLOperator.WriteNode(w, "PaName", name, true);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            // The XML string is the only input TSQL gets, so every detail shown in the pane comes
            // from the elements written above.
            TSQL info = new TSQL(xml.ToString());
            // The pane is non-modal and not disposed here; WinForms disposes a form shown this way
            // when it closes.
            Form pane = new Form { Text = "SQL Information", ClientSize = new Size(640, 420), StartPosition = FormStartPosition.CenterParent };
            ucHtmlSQLInfo html = new ucHtmlSQLInfo { Dock = DockStyle.Fill };
            pane.Controls.Add(html);
            // The HTML is generated when the pane is first shown, and the title then gets the
            // classification type and the classification page's file.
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
            // The rules are read anew from the settings XML on every call, so edits made on the
            // SQL Classification page apply to the next statement.
            TSCRulesManager rules = new TSCRulesManager();
            rules.LoadFromXml(TParaComm.Instance.SQLClassificationXml);
            List<TSCRule> matched = new List<TSCRule>();
            string error = null;
            string schema;
            Devart.Data.Oracle.OracleConnection connection;
            // A non-zero result or a missing connection becomes the error that makes the statement
            // Invalid.
            if (TConnectionManager.RequestOracleSession(aProfile, out schema, out connection) != 0 || connection == null)
                error = "No session of " + aProfile;
            else
            {
                try
                {
                    DataTable plan = new DataTable();
                    // The statement's plan is written to PLAN_TABLE under the fixed id SQLINFO and
                    // read back in the next command by that id, ordered by ID.
                    using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand("EXPLAIN PLAN SET STATEMENT_ID = 'SQLINFO' FOR " + aSQL, connection))
                        cmd.ExecuteNonQuery();
                    using (Devart.Data.Oracle.OracleCommand cmd = new Devart.Data.Oracle.OracleCommand("SELECT ID, PARENT_ID, OPERATION, OPTIONS, OBJECT_OWNER, OBJECT_NAME, CARDINALITY, BYTES FROM PLAN_TABLE WHERE STATEMENT_ID = :ID ORDER BY ID", connection))
                    {
                        cmd.Parameters.Add(new Devart.Data.Oracle.OracleParameter("ID", "SQLINFO"));
                        using (Devart.Data.Oracle.OracleDataReader reader = cmd.ExecuteReader())
                            plan.Load(reader);
                    }
                    // Only enabled rules that report IsValid are tried on the plan.
                    foreach (TSCRule rule in rules.Rules)
                        if (rule.Enabled && rule.IsValid && RuleMatches(rule, plan))
                            matched.Add(rule);
                }
                catch (Exception ex)
                {
                    // Any failure, in the plan steps or in matching, is kept as the error and
                    // makes the statement Invalid.
                    error = ex.Message;
                }
                finally
                {
                    // The connection is closed whether or not the plan could be read.
                    connection.Close();
                }
            }
            // Precedence: an error gives Invalid, any matched Problematic rule gives Problematic,
            // any other match gives Complex, and no match gives Simple.
            TClassificationType type = error != null ? TClassificationType.Invalid
                : matched.Exists(r => r.ClassificationType == TClassificationType.Problematic) ? TClassificationType.Problematic
                : matched.Count > 0 ? TClassificationType.Complex : TClassificationType.Simple;
            // Only rules of the chosen type are written. Example: matches of one Complex and one
            // Problematic rule give Problematic and keep only the Problematic rule; an error cuts
            // out any rules matched before it.
            matched.RemoveAll(r => r.ClassificationType != type);
            w.WriteStartElement("SQLClassification");
            // The attribute holds the enum name.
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
            // With ExcludingDUAL the DUAL steps are dropped before anything else, so they neither
            // count nor link their children into the walks below.
            List<DataRow> steps = new List<DataRow>();
            foreach (DataRow row in aPlan.Rows)
                if (!(aRule.ExcludingDUAL && Convert.ToString(row["OBJECT_NAME"]) == "DUAL"))
                    steps.Add(row);
            // A step's operation is OPERATION and OPTIONS joined with a space and trimmed, for
            // example "TABLE ACCESS FULL", or "NESTED LOOPS" when OPTIONS is null.
            Func<DataRow, string> operation = r => (Convert.ToString(r["OPERATION"]) + " " + Convert.ToString(r["OPTIONS"])).Trim();
            // A null BYTES or CARDINALITY counts as 0, so such a step never reaches a positive
            // threshold.
            Func<DataRow, string, decimal> number = (r, c) => r[c] == DBNull.Value ? 0 : Convert.ToDecimal(r[c]);
            Func<HtmlLinkActions, decimal> value = a => Convert.ToDecimal(aRule.GetValue(a));
            // Children are found by PARENT_ID among the kept steps, in plan order, which is
            // ascending ID from the query.
            Func<DataRow, List<DataRow>> children = r => steps.FindAll(c => c["PARENT_ID"] != DBNull.Value && Convert.ToInt32(c["PARENT_ID"]) == Convert.ToInt32(r["ID"]));
            Func<DataRow, List<DataRow>> withDescendants = null;
            // The step itself followed by all its descendants, depth first; declared before
            // assignment so the lambda can call itself.
            withDescendants = r => { List<DataRow> all = new List<DataRow> { r }; foreach (DataRow c in children(r)) all.AddRange(withDescendants(c)); return all; };
            // Steps whose operation text equals the rule's chosen operation exactly.
            List<DataRow> ofOperation = steps.FindAll(r => operation(r) == Convert.ToString(aRule.GetValue(HtmlLinkActions.SelectOperation)));
            List<DataRow> iterated = new List<DataRow>();
            // For each NESTED LOOPS step the second child in ID order is taken; a loop with fewer
            // than two children adds nothing.
            foreach (DataRow loop in steps.FindAll(r => operation(r) == "NESTED LOOPS"))
                if (children(loop).Count > 1)
                    iterated.Add(children(loop)[1]);
            // Byte thresholds in rules are in megabytes. Example: a rule value of 10 compares
            // BYTES against 10485760.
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
                    // Unlike R003, a step of the operation matches when it or any step below it
                    // reaches the size.
                    return ofOperation.Exists(r => withDescendants(r).Exists(c => number(c, "BYTES") >= value(HtmlLinkActions.SelectObjectSize) * MB));
                case TSCRuleTypes.R005:
                    return ofOperation.Exists(r => number(r, "CARDINALITY") >= value(HtmlLinkActions.SelectCardinalitySize));
                case TSCRuleTypes.R006:
                    return ofOperation.Exists(r => withDescendants(r).Exists(c => number(c, "CARDINALITY") >= value(HtmlLinkActions.SelectCardinalitySize)));
                case TSCRuleTypes.R007:
                    return iterated.Exists(r => number(r, "BYTES") >= value(HtmlLinkActions.SelectObjectSize) * MB);
                case TSCRuleTypes.R008:
                    // R008 reads its threshold from NestedLoopCardinalitySize, not from
                    // SelectCardinalitySize as R005 and R006 do.
                    return iterated.Exists(r => number(r, "CARDINALITY") >= value(HtmlLinkActions.NestedLoopCardinalitySize));
            }
            // A rule type not listed above never matches.
            return false;
        }

        /// <summary>
        /// The containers and schemas the chooser offers are the databases of the stored profiles
        /// and the users of the first one that connects; the connection it offers for another
        /// container is the first stored profile there.
        /// </summary>
        private void ChooseContainerSchema()
        {
            DataTable profiles = null;
            // The stored connection profiles as a table with Host and ProfileString columns.
            TConnectionManager.RetrieveConnectionProfile(ref profiles);
            Dictionary<string, string> containers = new Dictionary<string, string>();
            Dictionary<string, List<string>> schemas = new Dictionary<string, List<string>>();
            // Each distinct Host becomes one container, taken from its first profile; later
            // profiles of the same host are skipped.
            foreach (DataRow row in profiles.Rows)
            {
                string host = row["Host"].ToString();
                if (containers.ContainsKey(host))
                    continue;
                containers[host] = host;
                List<string> users = new List<string>();
                // Users are read only when that first profile validates for the SQL tuning module;
                // otherwise the container offers an empty schema list.
                if (TConnectionManager.IsConnectionProfileValid(new[] { row["ProfileString"].ToString() }, TBaseCommon.ProductModule.SQLTuner) == TConnectionManager.DONE)
                    using (TDBAccessHelper helper = new TDBAccessHelper(row["ProfileString"].ToString()))
                        foreach (DataRow user in helper.Schemas.Rows)
                            users.Add(user[0].ToString());
                schemas[host] = users;
            }
            // The first stored profile stands for the job's current connection: its container
            // needs no other connection.
            string current = profiles.Rows.Count == 0 ? "" : profiles.Rows[0]["ProfileString"].ToString();
            // Empty strings stand for the current container and profile when nothing is stored.
            string currentContainer = profiles.Rows.Count == 0 ? "" : profiles.Rows[0]["Host"].ToString();
            // The first profile stored on a different host is offered as the connection for
            // another container.
            DataRow other = profiles.Rows.Cast<DataRow>().FirstOrDefault(r => r["Host"].ToString() != currentContainer);
            string otherProfile = other == null ? "" : other["ProfileString"].ToString();
            // The first argument is true only when more than one container exists.
            using (frmGetContainerConnectionSchema dialog = new frmGetContainerConnectionSchema(containers.Count > 1, currentContainer, currentContainer, otherProfile, containers, schemas, TMessageLocation.mlMainForm, TMessageLocation.OptimizeSQL))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    System.Windows.Forms.MessageBox.Show(this, string.Format("Container: {0}\nConnection: {1}\nSchema: {2}", dialog.SelectedContainer, TConnectionManager.ReverseConnectionString(dialog.SelectedContainer == currentContainer ? current : dialog.SelectedConProfile), dialog.SelectedSchema), Text);
            }
        }

        #region Plan baselines

        /// <summary>
        /// The baselines of a connection the user picks, in a grid page by page (More), filtered
        /// by SQL handle or text; the chosen baseline's plan, statistics and details, and its
        /// enable, fix, auto-purge and drop actions, after which the list is read again.
        /// </summary>
        private void ShowPlanBaselines()
        {
            // The profile is copied out before the request dialog is disposed; a cancel or an
            // empty profile ends here.
            string profile;
            using (frmRequestConnection request = new frmRequestConnection())
            {
                request.ShowDialog(this);
                if (request.ActionCanceled || string.IsNullOrEmpty(request.ConnectionProfile))
                    return;
                profile = request.ConnectionProfile;
            }
            // All reading, filtering and altering goes through this one session for the life of
            // the screen.
            BaselineSession session = new BaselineSession(profile);
            using (Form host = new Form { Text = "SQL Plan Baselines - " + TConnectionManager.ReverseConnectionString(profile), ClientSize = new Size(1200, 720), StartPosition = FormStartPosition.CenterScreen })
            {
                // The grid is bound to the session's BaselineTable, so rereading the table
                // refreshes the grid without rebinding.
                DataGridView grid = new DataGridView { Name = "grdBaselines", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, DataSource = session.BaselineTable };
                TextBox filter = new TextBox { Name = "edtFilter", Width = 240 };
                TextBox plan = new TextBox { Name = "memPlan", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 8.25f) };
                ucBaselineStatisticsTreeList statistics = new ucBaselineStatisticsTreeList(TBaselineStatType.StatisticsInformation) { Dock = DockStyle.Fill };
                ucBaselineStatisticsTreeList details = new ucBaselineStatisticsTreeList(TBaselineStatType.BaselineInformation) { Dock = DockStyle.Fill };
                statistics.Init();
                details.Init();
                Label config = new Label { Dock = DockStyle.Bottom, Height = 20 };
                // The data row behind the grid's current row, or null when there is none.
                Func<DataRow> current = () => grid.CurrentRow == null ? null : (grid.CurrentRow.DataBoundItem as DataRowView)?.Row;
                // Set while a read runs, so the SelectionChanged events fired as the table is
                // refilled don't each fetch a plan; show runs once when the read ends.
                bool reading = false;
                Action show = () =>
                {
                    if (reading)
                        return;
                    DataRow row = current();
                    if (row == null)
                    {
                        plan.Clear();
                        statistics.ClearStatistics();
                        details.ClearStatistics();
                        return;
                    }
                    statistics.UpdateStatistics(row);
                    details.UpdateStatistics(row);
                    // The plan pane shows the first column of each row GetXPlan returns for the
                    // current handle and plan name.
                    plan.Lines = session.GetXPlan(row[BaselineSession.C_SQL_HANDLE].ToString(), row[BaselineSession.C_PLAN_NAME].ToString())
                        .Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
                };
                grid.SelectionChanged += (s, e) => show();
                // start true reads from the first page, false reads the next page; the session's
                // FilterType picks handle filter, text filter or all.
                Action<bool> read = (start) =>
                {
                    reading = true;
                    try
                    {
                        if (session.FilterType == FilterType.FilterWithSQLHandle)
                            session.FilterBaselinesWithSQLHandle(start, session.FilterString);
                        else if (session.FilterType == FilterType.FitlerWithSQLText)
                            session.FilterBaselinesWithSQLText(start, session.FilterString);
                        else
                            session.BrowseData(start);
                    }
                    catch (Exception ex)
                    {
                        // A failed read is reported and the screen stays open with whatever the
                        // table holds.
                        ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
                    }
                    reading = false;
                    show();
                };
                Action<Func<string, string, bool, bool>, string> act = (change, flag) =>
                {
                    DataRow row = current();
                    if (row == null)
                        return;
                    // The new value is the opposite of the row's flag column. Example: a row whose
                    // C_ENABLED is true calls AlterPlanBaselineEnabled with false. Drop passes no
                    // column, and its lambda ignores the value.
                    bool value = flag == null || !(bool)row[flag];
                    // Only a change that reports success rereads the list from its first page,
                    // with the current filter.
                    if (change(row[BaselineSession.C_SQL_HANDLE].ToString(), row[BaselineSession.C_PLAN_NAME].ToString(), value))
                        read(true);
                };
                FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
                bar.Controls.Add(filter);
                Action<string, Action> button = (text, click) =>
                {
                    Button b = new Button { Text = text, AutoSize = true };
                    b.Click += (s, e) => click();
                    bar.Controls.Add(b);
                };
                button("All", () => { session.FilterType = FilterType.NoFilter; read(true); });
                // Filter buttons store the filter type and text on the session before reading, so
                // More keeps paging with the same filter.
                button("By Handle", () => { session.FilterType = FilterType.FilterWithSQLHandle; session.FilterString = filter.Text; read(true); });
                button("By Text", () => { session.FilterType = FilterType.FitlerWithSQLText; session.FilterString = filter.Text; read(true); });
                // More continues after the last page read instead of starting over.
                button("More", () => read(false));
                button("Enable/Disable", () => act((h, p, v) => session.DBAccessHelper.AlterPlanBaselineEnabled(h, p, v, false), BaselineSession.C_ENABLED));
                button("Fix/Unfix", () => act((h, p, v) => session.DBAccessHelper.AlterPlanBaselineFixed(h, p, v, false), BaselineSession.C_FIXED));
                button("Auto-purge", () => act((h, p, v) => session.DBAccessHelper.AlterPlanBaselineAutoPurge(h, p, v, false), BaselineSession.C_AUTOPURGE));
                button("Drop", () => act((h, p, v) => session.DBAccessHelper.DeletePlanBaseline(h, p, false), null));
                // Below the grid the plan takes half the width, and the two statistics lists a
                // quarter each.
                TableLayoutPanel below = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
                below.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                below.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                below.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
                below.Controls.Add(plan, 0, 0);
                below.Controls.Add(statistics, 1, 0);
                below.Controls.Add(details, 2, 0);
                SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
                split.Panel1.Controls.Add(grid);
                split.Panel2.Controls.Add(below);
                host.Controls.Add(split);
                // The split is added first so it fills what the top bar and bottom label leave.
                host.Controls.Add(bar);
                host.Controls.Add(config);
                host.Shown += (s, e) =>
                {
                    // Set on Shown, when the split's height is known, to give grid and details
                    // half each.
                    split.SplitterDistance = split.Height / 2;
                    session.FilterType = FilterType.NoFilter;
                    // The first read happens on Shown, so the window appears before the data
                    // arrives.
                    read(true);
                    try
                    {
                        // The baseline configuration is read once; if reading throws, the label
                        // shows the error text instead.
                        config.Text = string.Format("Auto capture: {0}   Use baselines: {1}   Space budget: {2}%   Plan retention: {3} weeks   SYSAUX: {4} MB",
                            session.AutoCaptureBaseline, session.UseBaseline, session.SpaceBudgetPercent, session.PlanRetentionWeeks, session.SYSAUXSize);
                    }
                    catch (Exception ex)
                    {
                        config.Text = ex.Message;
                    }
                };
                host.ShowDialog(this);
                // The session's open data reader is closed once the modal host closes.
                session.DBAccessHelper.CloseDataReader();
            }
        }

        #endregion

        /// <summary>
        /// The migration selector over the older installs ReadOldProductRegistry finds (the current
        /// and unknown versions left out); false when there is none. Closed with OK, the settings
        /// no longer ask for a migration, and migrated settings bring the install's connection
        /// profiles when this version has none. At start, an install this version was upgraded
        /// over in place is migrated without asking. The settings are read anew either way.
        /// </summary>
        public static bool MigrateSettings(IWin32Window aOwner, bool aAtStart)
        {
            ProductVersionsInfo installs = new ProductVersionsInfo();
            // Counts the older installs and fills installs with them; both flags are true here.
            int older = installs.ReadOldProductRegistry(true, true);
            string upgradedFrom = installs.CurrentProductInfo.strUpgradedFromVersion;
            // Only at start and only after an upgrade in place: the migration runs without asking
            // and the upgraded-from install's connection profiles are imported.
            if (aAtStart && !string.IsNullOrEmpty(upgradedFrom))
            {
                using (frmMigrationVersionSelector dialog = new frmMigrationVersionSelector())
                {
                    dialog.AutoMigrateFromUpgratedVeresion(upgradedFrom, installs.CurrentProductInfo.peEdition);
                    TParaComm.Instance.ImportConnectionProfile(dialog.SelectedProduct);
                }
                // After the automatic migration the settings stop asking for one.
                TParaComm.Instance.AskMigrate = false;
            }
            else if (older == 0)
                return false;
            else
            {
                using (frmMigrationVersionSelector dialog = new frmMigrationVersionSelector())
                {
                    // All older installs go into the selector; Cancel changes no setting but still
                    // reaches the rereading below.
                    dialog.AddProductToList(installs.ProductVersionInfo);
                    if (dialog.ShowDialog(aOwner) == DialogResult.OK)
                    {
                        TParaComm.Instance.AskMigrate = false;
                        // The settings take the connection profiles with them.
                        if (dialog.IsMigrationNeeded && dialog.IsMigrateSettingsNeeded)
                            TParaComm.Instance.ImportConnectionProfile(dialog.SelectedProduct);
                    }
                }
            }
            // Both migrating paths end here: the settings are initialized again and the default
            // classification applied, so migrated values take effect. The older == 0 path returns
            // before this.
            TParaComm.InitializeTParam();
            TParaComm.Instance.DefaultClassification();
            return true;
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
            // The profile is copied out before the request dialog is disposed; ActionCanceled ends
            // here.
            string profile;
            using (frmRequestConnection request = new frmRequestConnection())
            {
                request.ShowDialog(this);
                if (request.ActionCanceled)
                    return;
                profile = request.ConnectionProfile;
            }
            string schema;
            // The helper is used only to learn the current schema and is disposed at once; new
            // indexes take that schema.
            using (TDBAccessHelper helper = new TDBAccessHelper(profile))
                schema = helper.CurrentSchema;
            // One store per opening of the editor; its indexes live only until this method
            // returns.
            VirtualIndexStore store = new VirtualIndexStore(schema);
            using (Form host = new Form { Text = "Virtual Indexes: " + TConnectionManager.ReverseConnectionString(profile), ClientSize = new Size(1000, 660), StartPosition = FormStartPosition.CenterScreen })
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
                // Attach must come before ShowScenario, which writes to the attached editor.
                store.Attach(editor);
                editor.SetConnection(profile);
                editor.CanConnect();
                editor.PopulateAllTables(schema);
                // Scenario 1 is shown first to match the first tab.
                store.ShowScenario(1);
                // Tab index 0 or 1 maps to scenario 1 or 2, and the editor is refilled with that
                // scenario's indexes.
                scenarios.SelectedIndexChanged += (s, e) => store.ShowScenario(scenarios.SelectedIndex + 1);
                host.ShowDialog(this);
                // After the form closes the store still holds the indexes, and Describe lists
                // them.
                System.Windows.Forms.MessageBox.Show(this, store.Describe(), host.Text);
            }
        }

        /// <summary>
        /// The indexes of the scenarios: answers the editor's index commands as the product's
        /// scenario store does, counting the scenarios that reference each index.
        /// </summary>
        public sealed class VirtualIndexStore
        {
            /// <summary>
            /// Indexes by ID; an index stays here while at least one scenario references it.
            /// </summary>
            private readonly Dictionary<int, TIndexObject> FIndexes = new Dictionary<int, TIndexObject>();
            private readonly string FSchema;
            /// <summary>
            /// IDs start at 1 and only grow, for new indexes and unlinked copies alike, so an ID is
            /// never handed out twice.
            /// </summary>
            private int FNextID = 1;
            private ucVirtualIndex FEditor;
            /// <summary>
            /// The scenario the editor shows; the command handler reads it when a command arrives,
            /// not when it was attached.
            /// </summary>
            private int FScenario;

            public VirtualIndexStore(string aSchema)
            {
                FSchema = aSchema;
            }

            /// <summary>The editor's index commands are answered here, for the scenario it shows.</summary>
            public void Attach(ucVirtualIndex aEditor)
            {
                FEditor = aEditor;
                // The list Command returns is the handler's answer to the editor: the indexes the
                // command changed.
                aEditor.OnIndexCommand += e => Command(FScenario, e);
            }

            /// <summary>Shows the scenario's indexes in the editor, the others as existing ones.</summary>
            public void ShowScenario(int aScenario)
            {
                // The scenario is stored here and in the editor, then the editor gets references
                // to exactly the stored indexes that list this scenario.
                FScenario = aScenario;
                FEditor.ScenarioID = aScenario;
                List<TIndexReference> references = new List<TIndexReference>();
                foreach (TIndexObject io in FIndexes.Values)
                    if (io.ReferenceByScenarios.Contains(aScenario))
                        references.Add(io.ToIndexReference());
                FEditor.IndexReferences = references;
            }

            /// <summary>
            /// Answers one editor command for a scenario and returns each touched index with its
            /// UIAction set: Add, Modify or Delete.
            /// </summary>
            public List<TIndexObject> Command(int aScenario, IndexUIEventArgument e)
            {
                List<TIndexObject> changed = new List<TIndexObject>();
                switch (e.Action)
                {
                    case TIdxAction.NewIndex:
                        // A new index gets the next ID, the store's schema and a NonUnique type.
                        // Example: the first one is ID 1, named VIDX_1.
                        TIndexObject created = new TIndexObject { ID = FNextID++, Schema = FSchema, Type = TIndexType.NonUnique };
                        created.Name = "VIDX_" + created.ID;
                        changed.Add(Reference(created, aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                    case TIdxAction.AddIndexReference:
                        // The index is looked up by the reference's ID and gains the scenario, so
                        // one object serves both scenarios.
                        changed.Add(Reference(FIndexes[((TIndexReference)e.Data).ID], aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                    case TIdxAction.RemoveIndexReference:
                        // e.Data is a list of references here, and each one loses this scenario.
                        foreach (TIndexReference reference in (IEnumerable<TIndexReference>)e.Data)
                            changed.Add(Unreference(FIndexes[reference.ID], aScenario));
                        break;
                    case TIdxAction.ModifyIndex:
                        // A single modified index replaces the stored one through Store.
                        changed.Add(Store((TIndexObject)e.Data));
                        break;
                    case TIdxAction.ModifyIndexStatus:
                        // Status changes arrive as a list of indexes, each stored like a single
                        // modification.
                        foreach (TIndexObject io in (IEnumerable<TIndexObject>)e.Data)
                            changed.Add(Store(io));
                        break;
                    case TIdxAction.UnlinkIndex:
                        // Unlinking turns a shared index into a private copy for this scenario.
                        // Example: index 3 used by [1,2] and unlinked in scenario 2 leaves index 3
                        // with [1] marked Modify, and a copy with the next ID and [2] marked Add.
                        TIndexObject shared = FIndexes[((TIndexReference)e.Data).ID];
                        TIndexObject copy = shared.Clone();
                        copy.ID = FNextID++;
                        // The copy gets a new list and count, so reference changes on it never
                        // reach the shared index through whatever Clone carried over.
                        copy.ReferenceByScenarios = new List<int>();
                        copy.IndexReferenceCount = 0;
                        changed.Add(Unreference(shared, aScenario));
                        changed.Add(Reference(copy, aScenario, TLabSessionAndScenarioUIAction.Add));
                        break;
                }
                return changed;
            }

            /// <summary>
            /// Adding a scenario already listed changes nothing but the action; the count always
            /// equals the list's length.
            /// </summary>
            private TIndexObject Reference(TIndexObject aIndex, int aScenario, TLabSessionAndScenarioUIAction aAction)
            {
                if (!aIndex.ReferenceByScenarios.Contains(aScenario))
                    aIndex.ReferenceByScenarios.Add(aScenario);
                aIndex.IndexReferenceCount = aIndex.ReferenceByScenarios.Count;
                aIndex.UIAction = aAction;
                FIndexes[aIndex.ID] = aIndex;
                return aIndex;
            }

            /// <summary>
            /// Removing the last scenario marks the index Delete and drops it from the store;
            /// otherwise it is marked Modify.
            /// </summary>
            private TIndexObject Unreference(TIndexObject aIndex, int aScenario)
            {
                aIndex.ReferenceByScenarios.Remove(aScenario);
                aIndex.IndexReferenceCount = aIndex.ReferenceByScenarios.Count;
                aIndex.UIAction = aIndex.IndexReferenceCount == 0 ? TLabSessionAndScenarioUIAction.Delete : TLabSessionAndScenarioUIAction.Modify;
                if (aIndex.IndexReferenceCount == 0)
                    FIndexes.Remove(aIndex.ID);
                return aIndex;
            }

            /// <summary>
            /// The incoming object replaces the stored one but takes over the stored scenario list
            /// and count, so an edit never changes which scenarios use the index. An unknown ID is
            /// stored with the lists it brings.
            /// </summary>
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

            /// <summary>
            /// The stored indexes in the dictionary's enumeration order.
            /// </summary>
            public IEnumerable<TIndexObject> Indexes => FIndexes.Values;

            /// <summary>One line an index: scenarios, name, table, columns.</summary>
            public string Describe()
            {
                // Each line is the scenarios in brackets, then the name, table and columns, for
                // example "[1,2] VIDX_1 ON ..."; with no indexes a single notice is returned.
                List<string> lines = new List<string>();
                foreach (TIndexObject io in Indexes)
                    lines.Add(string.Format("[{0}] {1} ON {2} ({3})", string.Join(",", io.ReferenceByScenarios), io.Name, io.DisplayedTableName, io.DisplayedColumnsStandard));
                return lines.Count == 0 ? "No indexes." : string.Join(Environment.NewLine, lines);
            }
        }

        /// <summary>
        /// Adds a top-level entry to FMenu in call order, which is the order the menu bar shows.
        /// </summary>
        private ToolStripMenuItem Menu(string aText)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(aText);
            FMenu.Items.Add(menu);
            return menu;
        }

        /// <summary>
        /// Wraps the action in a click handler; the sender and event arguments are not passed on.
        /// </summary>
        private void Item(ToolStripMenuItem aMenu, string aText, Action aOpen)
        {
            aMenu.DropDownItems.Add(new ToolStripMenuItem(aText, null, (s, e) => aOpen()));
        }

        /// <summary>A menu item that shows the page it makes, titled with the item's text.</summary>
        private void Page(ToolStripMenuItem aMenu, string aText, Func<ucPrefBase> aPage)
        {
            // The factory runs on each click, so every opening gets a fresh page; the title drops
            // the '&' mnemonic marks, so "&Execution Plan" becomes "Execution Plan".
            Item(aMenu, aText, () => ShowPage(aPage(), aText.Replace("&", "")));
        }

        /// <summary>
        /// Shows a preferences page in a dialog: LoadSetting on open; on OK ValidateInput, then
        /// SaveSetting, each showing the message it returns.
        /// </summary>
        private void ShowPage(ucPrefBase aPage, string aTitle)
        {
            using (Form host = new Form())
            {
                host.Text = aTitle;
                host.StartPosition = FormStartPosition.CenterParent;
                // The host is at least 520 by 360 for the page plus 40 for the buttons; a larger
                // page keeps its own size.
                host.ClientSize = new Size(Math.Max(aPage.Width, 520), Math.Max(aPage.Height, 360) + 40);
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK" };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                // The page fills the host and is disposed with it when the using ends.
                aPage.Dock = DockStyle.Fill;
                host.Controls.Add(aPage);
                host.Controls.Add(buttons);
                host.AcceptButton = ok;
                host.CancelButton = cancel;
                string message;
                // A failed load is reported but the page is still shown.
                if (!aPage.LoadSetting(out message))
                    System.Windows.Forms.MessageBox.Show(this, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // OK has no DialogResult of its own; the handler decides whether the dialog
                // closes.
                ok.Click += (s, e) =>
                {
                    ValidateResult result = aPage.ValidateInput(out message);
                    // A page can ask to drop its changes: the dialog then closes as cancelled,
                    // without saving.
                    if (result == ValidateResult.CancelPreferencesUpdate)
                    {
                        host.DialogResult = DialogResult.Cancel;
                        return;
                    }
                    // Any other failed validation keeps the dialog open, with a warning only when
                    // the page gave a message.
                    if (result != ValidateResult.Success)
                    {
                        if (!string.IsNullOrEmpty(message))
                            System.Windows.Forms.MessageBox.Show(host, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A failed save also keeps the dialog open, so the user can correct or cancel.
                    if (!aPage.SaveSetting(out message))
                    {
                        System.Windows.Forms.MessageBox.Show(host, message, host.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    host.DialogResult = DialogResult.OK;
                };
                // The result is not read: the page has already saved its settings when OK closed
                // the dialog.
                host.ShowDialog(this);
            }
        }
    }

    /// <summary>
    /// The program's handler of integration requests (TQPIProcessor.ProcessQAITRequest). It logs
    /// on with the request's connection profile (the one the request names, which the connection
    /// manager keeps for this run), lists the request in the main window, and opens the
    /// statements in the screen the feature names where the program has that screen; otherwise
    /// the main window says that the screen is not there.
    /// </summary>
    public class QAITRequestHandler
    {
        /// <summary>
        /// The window whose request list receives the lines of each request.
        /// </summary>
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
            // A command that isn't a QAITFeature is reported as Unknown rather than rejected.
            QAITFeature feature = TOracleCommonUtil.IsCommand<QAITFeature>(aCommand) ? TOracleCommonUtil.ExtractCommand<QAITFeature>(aCommand) : QAITFeature.Unknown;
            string profileString = string.Empty;
            string parsingUser = string.Empty;
            string binds = string.Empty;
            object data = null;
            TBaseCommon.ProductModule caller = TBaseCommon.ProductModule.pmNone;
            // Two message kinds are read: QAITRequest also brings bind variables, WFSJobToUIAorAIM
            // brings its statistics XML as the data; any other message leaves every field empty.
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
            // Data that isn't a string is treated as none, giving no statements.
            List<string> statements = Statements(data as string);

            List<string> lines = new List<string>();
            lines.Add(string.Format("Request {0} from {1}", feature, caller));
            // The logon is tried here, before the lines are shown, so a slow logon delays the
            // whole listing.
            lines.Add("Connection: " + Connect(profileString));
            lines.Add("Parsing user: " + parsingUser);
            foreach (string statement in statements)
                lines.Add("Statement: " + statement);
            if (!string.IsNullOrEmpty(binds))
                lines.Add("Binds: " + binds);
            // The closing line differs only by whether statements were found.
            lines.Add(string.Format(statements.Count == 0 ? "This program has no screen for {0}." : "This program has no screen for {0}: the request's statements are listed here.", feature));
            // An empty line separates this request from the next one in the list.
            lines.Add(string.Empty);
            FForm.ShowRequestLines(lines);
            return string.Empty;
        }

        /// <summary>
        /// Logs on with the profile and says how it went.
        /// </summary>
        private static string Connect(string aProfileString)
        {
            // No profile means no logon attempt.
            if (string.IsNullOrEmpty(aProfileString))
                return "none";
            string schema;
            OracleConnection connection;
            // The session is requested only to test the logon; on success it is disposed at once.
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
            // Null, empty or whitespace data gives no statements.
            if (string.IsNullOrWhiteSpace(aData))
                return result;
            // Text not starting with '<' is taken as one statement, trimmed.
            if (!aData.TrimStart().StartsWith("<"))
            {
                result.Add(aData.Trim());
                return result;
            }
            XmlDocument document = new XmlDocument();
            // XML that doesn't parse makes LoadXml throw, which also ends ProcessQAITRequest
            // before any line is listed.
            document.LoadXml(aData);
            // Every SQLTEXT_H element at any depth gives one trimmed statement, in document order.
            foreach (XmlNode node in document.GetElementsByTagName("SQLTEXT_H"))
                result.Add(node.InnerText.Trim());
            return result;
        }
    }
}
