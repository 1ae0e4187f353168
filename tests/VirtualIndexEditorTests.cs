/*
 * Drives the virtual index editor control the way a user would and checks what a
 * MainForm.VirtualIndexStore records, against a real table that is rebuilt for each test. The
 * constructor recreates EDITOR_EMP with one real index on (SAL, DEPTNO) and builds a connection
 * profile, and Dispose closes the host form, removes that connection and drops the table. Each
 * test calls Editor() for a shown, attached editor, then works it through AddIndex, Rename and
 * Compress. These helpers reach the editor's private controls through Get and press its buttons
 * through Click. Application.DoEvents follows each UI step so queued events have run before
 * anything is asserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.Oracle;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The virtual index editor as the start program hosts it (MainForm.VirtualIndexStore answers
    /// its index commands), on tables made in the scott schema of the PostgreSQL stand-in.
    /// </summary>
    public class VirtualIndexEditorTests : IDisposable
    {
        /// <summary>
        /// AddIndex picks the table from the editor's list by exact name, so this must match the
        /// upper-case name the list shows, not the lower-case name used in the SQL.
        /// </summary>
        const string cTable = "EDITOR_EMP";
        /// <summary>
        /// The real index created in the constructor; renaming a virtual index to this name is how
        /// a clash with an existing object is provoked.
        /// </summary>
        const string cExisting = "EDITOR_EMP_SAL_IX";
        readonly ConnectionProfile FConnection;
        readonly string FProfile;
        /// <summary>
        /// One host form holds every editor a test builds; disposing it in Dispose also disposes
        /// the editors it contains.
        /// </summary>
        readonly Form FHost = new Form();
        /// <summary>
        /// Shared by all editors of a test; its Indexes collection is what the assertions read
        /// back.
        /// </summary>
        readonly MainForm.VirtualIndexStore FStore = new MainForm.VirtualIndexStore("SCOTT");

        /// <summary>
        /// Opens a new connection on each call and runs the statements in the given order; a
        /// failing statement throws and the ones after it are not run.
        /// </summary>
        static void Execute(params string[] aStatements)
        {
            using (OracleConnection connection = new OracleConnection("Server=//localhost:5432/orcl;User Id=scott;Password=tiger"))
            {
                connection.Open();
                foreach (string statement in aStatements)
                    using (OracleCommand command = new OracleCommand(statement, connection))
                        command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test. The
        /// DROP comes first so a table left behind by an aborted run does not make the CREATE fail.
        /// </summary>
        public VirtualIndexEditorTests()
        {
            Execute("DROP TABLE IF EXISTS editor_emp",
                "CREATE TABLE editor_emp (empno int, ename varchar(20), sal numeric, deptno int)",
                "CREATE INDEX editor_emp_sal_ix ON editor_emp (sal, deptno)");
            TParaComm.InitializeTParam();
            ConnectionProfile profile = StandInProfiles.Direct("scott", "tiger");
            FConnection = profile;
            // FProfile is the string Editor passes to SetConnection; FConnection is the object
            // Dispose later removes from TConnectionManager.
            FProfile = profile.ProfileString;
        }

        public void Dispose()
        {
            FHost.Dispose();
            TConnectionManager.RemoveConnection(FConnection);
            Execute("DROP TABLE IF EXISTS editor_emp");
        }

        /// <summary>
        /// Reads a private instance field declared on ucVirtualIndex. If the field is renamed,
        /// GetField returns null and the call fails with a NullReferenceException; if the field's
        /// type differs, the cast throws.
        /// </summary>
        static T Get<T>(object aOwner, string aField)
        {
            return (T)typeof(ucVirtualIndex).GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        /// <summary>Clicks an enabled button, also one in a popup or dialog that is not open.</summary>
        static void Click(ucVirtualIndex aEditor, string aButton)
        {
            Button button = Get<Button>(aEditor, aButton);
            Assert.True(button.Enabled, aButton + " is disabled");
            // Invokes the protected Control.OnClick by reflection, so the button's Click handlers
            // run even when its popup or dialog is not on screen; the assertion above is the only
            // check made first.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
            // Lets messages posted by the handler run before the caller goes on.
            Application.DoEvents();
        }

        /// <summary>The editor on the profile, shown in the host form, on scenario 1.</summary>
        ucVirtualIndex Editor()
        {
            ucVirtualIndex editor = new ucVirtualIndex { Dock = DockStyle.Fill };
            FHost.Controls.Add(editor);
            // Showing the host creates the editor's window handle, which the BeginInvoke calls in
            // the linking tests need.
            FHost.Show();
            FStore.Attach(editor);
            // Connection, table list and scenario are set in this order, so the editor shows
            // scenario 1 of the store with the SCOTT tables loaded.
            editor.SetConnection(FProfile);
            editor.CanConnect();
            editor.PopulateAllTables("SCOTT");
            FStore.ShowScenario(1);
            Application.DoEvents();
            return editor;
        }

        /// <summary>Adds an index on the test table with the columns, as the user does.</summary>
        static TIndexObject AddIndex(ucVirtualIndex aEditor, params string[] aColumns)
        {
            // Starts a new index. The table is then picked from the combo's items, and Single
            // fails the test if the table is missing or listed twice.
            Click(aEditor, "btnIndexAdd");
            ComboBoxEdit tables = Get<ComboBoxEdit>(aEditor, "comboBoxEditTableList");
            tables.EditValue = tables.Properties.Items.Cast<TTableObject>().Single(t => t.Name == cTable);
            Application.DoEvents();
            ListBoxControl columns = Get<ListBoxControl>(aEditor, "listBoxTableColumn");
            // Columns are added one by one in the order given, and the tests compare that order.
            foreach (string column in aColumns)
            {
                columns.SelectedItem = columns.Items.Cast<ColumnIndexRelation>().Single(c => c.ColumnName == column);
                Click(aEditor, "btnColumnAdd");
            }
            // Right after adding, the focused index is the new one.
            return aEditor.GetFocusedIndexOjbect();
        }

        [Fact]
        public void AnIndexAddedWithTwoColumnsAndRenamedIsReadBack()
        {
            ucVirtualIndex editor = Editor();
            // The columns are passed in non-alphabetical order, so the assertions also check that
            // order is kept through the rename.
            TIndexObject added = AddIndex(editor, "ENAME", "EMPNO");
            Assert.Equal(cTable, added.TableObject.Name);
            Assert.Equal(new[] { "ENAME", "EMPNO" }, added.TableObject.Columns.Select(c => c.Name));

            Rename(editor, "EMP_NAME_NO");

            TIndexObject stored = Assert.Single(FStore.Indexes);
            Assert.Equal("EMP_NAME_NO", stored.Name);
            Assert.Equal(new[] { "ENAME", "EMPNO" }, stored.TableObject.Columns.Select(c => c.Name));
            Assert.Equal("EMP_NAME_NO", editor.GetFocusedIndexOjbect().Name);
        }

        [Fact]
        public void AnIndexWithTheColumnsOfAnExistingIndexIsMarkedWithAWarning()
        {
            ucVirtualIndex editor = Editor();
            // Same columns in the same order as EDITOR_EMP_SAL_IX, so the new index gets the
            // SameColumnOrder status, classed as a warning and named in its tooltip.
            TIndexObject duplicate = AddIndex(editor, "SAL", "DEPTNO");
            Assert.True(TVirtualIndexCommon.Is(duplicate.IndexStatus, TIndexStatus.SameColumnOrder));
            Assert.Equal(TIndexStatusType.Warning, TVirtualIndexCommon.IndexStatusType(duplicate.IndexStatus));
            Assert.Contains(TOracleCommonString.ToDisplayText(TIndexStatus.SameColumnOrder), duplicate.TooltipStatusContent);

            // The same columns in reverse order must not count as a duplicate.
            TIndexObject other = AddIndex(editor, "DEPTNO", "SAL");
            Assert.False(TVirtualIndexCommon.Is(other.IndexStatus, TIndexStatus.SameColumnOrder));
        }

        [Fact]
        public void ANameTakenByATableOrAnotherIndexIsMarked()
        {
            ucVirtualIndex editor = Editor();
            TIndexObject first = AddIndex(editor, "ENAME");
            Rename(editor, cExisting);
            Assert.True(TVirtualIndexCommon.Is(editor.GetFocusedIndexOjbect().IndexStatus, TIndexStatus.SameObjectName));

            // Two virtual indexes are given the same name; the Assert.All below requires that both
            // carry SameObjectName.
            AddIndex(editor, "EMPNO");
            Rename(editor, "IDX_TWICE");
            AddIndex(editor, "SAL");
            Rename(editor, "IDX_TWICE");
            Assert.All(FStore.Indexes.Where(i => i.Name == "IDX_TWICE"),
                i => Assert.True(TVirtualIndexCommon.Is(i.IndexStatus, TIndexStatus.SameObjectName)));
            // The first index has only ENAME, so it shares no column order with the real index.
            Assert.False(TVirtualIndexCommon.Is(FStore.Indexes.Single(i => i.ID == first.ID).IndexStatus, TIndexStatus.SameColumnOrder));
        }

        [Fact]
        public void AnIndexOfOneScenarioIsLinkedIntoAnotherAndUnlinked()
        {
            ucVirtualIndex editor = Editor();
            TIndexObject shared = AddIndex(editor, "ENAME", "SAL");
            // In scenario 2 the index from scenario 1 is not shown, so nothing is focused.
            FStore.ShowScenario(2);
            Assert.Null(editor.GetFocusedIndexOjbect());
            // The list of existing indexes is a modal dialog: the pick is posted to run inside it.
            editor.BeginInvoke(new Action(() =>
            {
                GridControl available = Get<GridControl>(editor, "grdAvailableIndexes");
                try
                {
                    ((DevExpress.XtraGrid.Views.Grid.GridView)available.MainView).FocusedRowHandle = 0;
                    Click(editor, "btnAddAvailableIndexes");
                }
                finally
                {
                    // Hiding the dialog ends its modal loop, so the Click below can return even if
                    // the pick fails.
                    available.FindForm()?.Hide();
                }
            }));
            // Opens the dialog modally; the action posted above runs inside the dialog's message
            // loop.
            Click(editor, "btnIndexAddAvail");

            // Linking keeps a single stored index whose scenario list grows to 1 and 2, instead of
            // adding a copy.
            TIndexObject linked = FStore.Indexes.Single();
            Assert.Equal(new[] { 1, 2 }, linked.ReferenceByScenarios);
            Assert.Equal(shared.ID, editor.GetFocusedIndexOjbect().ID);
            Assert.Equal(3, ucVirtualIndex.DecideLinkIcon(editor.GetFocusedIndexOjbect()));

            // The unlink handler is called directly with a null sender. In scenario 2 it swaps in
            // a copy with a new ID and the same columns, and the original keeps only scenario 1,
            // so the store then holds two indexes.
            typeof(ucVirtualIndex).GetMethod("lnkLblUnlink_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
            Assert.Equal(2, FStore.Indexes.Count());
            Assert.Equal(new[] { 1 }, FStore.Indexes.Single(i => i.ID == shared.ID).ReferenceByScenarios);
            TIndexObject copy = editor.GetFocusedIndexOjbect();
            Assert.NotEqual(shared.ID, copy.ID);
            Assert.Equal(new[] { "ENAME", "SAL" }, copy.TableObject.Columns.Select(c => c.Name));
            Assert.Equal(-1, ucVirtualIndex.DecideLinkIcon(copy));
        }

        [Fact]
        public void TheListOfExistingIndexesIsTheOpenEditorsAfterAnotherWasClosed()
        {
            // The first editor is disposed so the check below shows that the dialog content
            // belongs to the editor still open.
            Editor().Dispose();
            ucVirtualIndex editor = Editor();
            AddIndex(editor, "ENAME");
            FStore.ShowScenario(2);
            Control shown = null;
            editor.BeginInvoke(new Action(() =>
            {
                Form dialog = Get<GridControl>(editor, "grdAvailableIndexes").FindForm();
                shown = dialog.Controls[0];
                dialog.Hide();
            }));
            Click(editor, "btnIndexAddAvail");
            // The dialog's first control must be this editor's own panel.
            Assert.Same(Get<Control>(editor, "pnlAddAvailableIndex"), shown);
        }

        [Fact]
        public void AFunctionBasedColumnComesFromTheExpressionEditor()
        {
            ucVirtualIndex editor = Editor();
            AddIndex(editor, "DEPTNO");
            // The expression editor is only reachable through a private property.
            SQLTextEditorCtrl expression = (SQLTextEditorCtrl)typeof(ucVirtualIndex).GetProperty("EditorFunctionIndex", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
            expression.SQLText = "UPPER(ENAME)";
            Click(editor, "btnFunctionIndexAdd");

            TIndexObject stored = Assert.Single(FStore.Indexes);
            Assert.Equal(new[] { "DEPTNO", "UPPER(ENAME)" }, stored.TableObject.Columns.Select(c => c.Name));
            // The expression is appended after DEPTNO and is the only column marked functional;
            // after it is added, the expression editor is expected to be cleared.
            Assert.Equal(new[] { false, true }, stored.TableObject.Columns.Select(c => c.IsFunctional));
            Assert.Contains("UPPER(ENAME)", TIndexObject.ConstructIndexCreationScript(new[] { stored }, true, false, null));
            Assert.Equal(string.Empty, expression.SQLText);
        }

        [Fact]
        public void InGridViewThePanelShowsTheIndexFocusedThere()
        {
            ucVirtualIndex editor = Editor();
            TIndexObject first = AddIndex(editor, "ENAME", "EMPNO");
            AddIndex(editor, "SAL");
            // Switches to the grid view. Rows are then found by ID, so the tests do not depend on
            // the grid's row order.
            Get<CheckButton>(editor, "btnStandardView").Checked = true;
            DevExpress.XtraGrid.Views.Grid.GridView grid = Get<DevExpress.XtraGrid.Views.Grid.GridView>(editor, "gridViewIndexStandard");
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(h => ((TIndexObject)grid.GetRow(h)).ID == first.ID);
            Application.DoEvents();
            Assert.Equal(new[] { "ENAME", "EMPNO" }, Get<GridControl>(editor, "gridControlIndexedColumn").Rows.Cast<DataGridViewRow>().Select(r => ((TIndexColumn)r.DataBoundItem).Name));

            // With cross highlight on, the index names stay links on the rows' own colour.
            editor.EnableCrossHighlight = true;
            var nameColours = new Dictionary<int, System.Drawing.Color>();
            DevExpress.XtraGrid.Columns.GridColumn nameColumn = Get<DevExpress.XtraGrid.Columns.GridColumn>(editor, "colIdxName");
            // Records the name column's fore colour per row handle during the repaint that Refresh
            // triggers; later draws of a row overwrite earlier ones.
            grid.CustomDrawCell += (s, e) => { if (e.Column == nameColumn) nameColours[e.RowHandle] = e.Appearance.ForeColor; };
            grid.GridControl.Refresh();
            Assert.Equal(new[] { System.Drawing.Color.Blue, System.Drawing.Color.Blue }, nameColours.Values);
        }

        [Fact]
        public void RemovingTheLastIndexFocusesTheOtherAndShowsIt()
        {
            ucVirtualIndex editor = Editor();
            TIndexObject first = AddIndex(editor, "ENAME", "EMPNO");
            AddIndex(editor, "SAL");
            // Removes the focused index, which is the one added last (SAL). Focus then moves to
            // the first index, and the column panel shows its columns.
            Click(editor, "btnIndexRemove");
            Assert.Equal(first.ID, Assert.Single(FStore.Indexes).ID);
            Assert.Equal(first.ID, editor.GetFocusedIndexOjbect().ID);
            Assert.Equal(new[] { "ENAME", "EMPNO" }, Get<GridControl>(editor, "gridControlIndexedColumn").Rows.Cast<DataGridViewRow>().Select(r => ((TIndexColumn)r.DataBoundItem).Name));
        }

        [Fact]
        public void ACompressedIndexWithoutAPrefixLengthKeepsNoneAfterTheFocusLeftOneWithIt()
        {
            ucVirtualIndex editor = Editor();
            Get<CheckButton>(editor, "btnStandardView").Checked = true;
            TIndexObject first = AddIndex(editor, "ENAME");
            // The first index gets prefix length 2 and the second is compressed with an empty
            // prefix. Focus then moves to the first and back to the second, and the empty prefix
            // must still read back as -1.
            Compress(editor, "2");
            TIndexObject second = AddIndex(editor, "SAL");
            Compress(editor, "");
            DevExpress.XtraGrid.Views.Grid.GridView grid = Get<DevExpress.XtraGrid.Views.Grid.GridView>(editor, "gridViewIndexStandard");
            foreach (TIndexObject index in new[] { first, second })
            {
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(h => ((TIndexObject)grid.GetRow(h)).ID == index.ID);
                Application.DoEvents();
            }
            Click(editor, "btnOK");
            Assert.Equal(new[] { 2, -1 }, FStore.Indexes.Select(i => i.Options.CompressionPrefixLength));
        }

        /// <summary>Advanced options: Compress with the prefix length given, then OK.</summary>
        static void Compress(ucVirtualIndex aEditor, string aPrefixLength)
        {
            // Turns on compression, types the prefix length and confirms the advanced options with
            // OK.
            Get<CheckEdit>(aEditor, "chkCompress").Checked = true;
            Get<TextEdit>(aEditor, "edtCompress").Text = aPrefixLength;
            Click(aEditor, "btnOK");
        }

        static void Rename(ucVirtualIndex aEditor, string aName)
        {
            // Starts an edit of the focused index's name in the index grid. The new name is typed
            // into the editing control, and the assertion requires EndEdit to report that the edit
            // was accepted.
            Click(aEditor, "btnIndexRename");
            GridControl grid = Get<GridControl>(aEditor, "gridcontrolIndex");
            grid.EditingControl.Text = aName;
            Assert.True(grid.EndEdit());
            Application.DoEvents();
        }
    }
}
