/*
 * Drives the session parameters editor, ucSessionParameters, against a live connection opened with
 * the system login, and checks the rules its change lists rest on. SystemHelper opens the
 * connection and records the profile so that Dispose can remove it. Show hosts the editor in a
 * visible form and builds its rows from the helper. OpenEditor and Edit reach the private grid
 * view by reflection, focus a row's New Value cell, and open or post its in-place editor as a
 * click and Enter do. The last four tests need no connection: they cover FindDifferent,
 * ToChangesList, and equality, ordering and cloning of TSessionParameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The session parameters editor on the PostgreSQL stand-in (login system, which may read
    /// V_$PARAMETER), and the rules its change lists rest on.
    /// </summary>
    public class SessionParametersTests : IDisposable
    {
        /// <summary>
        /// Disposed last in Dispose, after the connection made on it has been removed.
        /// </summary>
        readonly TestOracleHome FHome = new TestOracleHome();
        /// <summary>
        /// Set only by SystemHelper, after the connection has been made.
        /// </summary>
        ConnectionProfile FProfile;
        /// <summary>
        /// Guards Dispose, so tests that never call SystemHelper remove no connection.
        /// </summary>
        bool FProfileMade;

        public void Dispose()
        {
            // The connection is removed before FHome is disposed, in that order.
            if (FProfileMade)
                TConnectionManager.RemoveConnection(FProfile);
            FHome.Dispose();
        }

        TDBAccessHelper SystemHelper()
        {
            // Parameters are initialised before the connection manager is asked for a new
            // connection.
            TParaComm.InitializeTParam();
            ConnectionProfile profile = new ConnectionProfile { LoginName = "system", Pin = "manager", SavePin = true, Host = "ORCL" };
            DataTable table = null;
            // The assertion throws unless the result is DONE, so FProfile and FProfileMade below
            // are set only for a connection that exists.
            Assert.Equal(TConnectionManager.DONE, TConnectionManager.NewConnection(ref profile, ref table));
            FProfile = profile;
            FProfileMade = true;
            // The helper is built from the profile string that NewConnection filled in through the
            // ref parameter.
            return new TDBAccessHelper(profile.ProfileString);
        }

        static T Get<T>(object aOwner, string aField)
        {
            // Reads a private instance field by name. A wrong name makes GetField return null, and
            // the test then fails with a NullReferenceException rather than an assertion.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        /// <summary>The editor in a shown form, built for the helper's database.</summary>
        static ucSessionParameters Show(Form aHost, TDBAccessHelper aHelper, List<TSessionParameter> aNewValues)
        {
            // The editor is docked and the form shown before BuildSessionParameters, so the grid
            // is built in a live window; DoEvents then lets queued messages run before the test
            // reads the grid.
            ucSessionParameters editor = new ucSessionParameters { Dock = DockStyle.Fill };
            aHost.Controls.Add(editor);
            aHost.Show();
            editor.BuildSessionParameters(aHelper, aNewValues);
            Application.DoEvents();
            return editor;
        }

        static int Row(DevExpressGridView aView, string aName)
        {
            // Single also asserts that exactly one row carries the name: none or two throws.
            return Enumerable.Range(0, aView.RowCount).Single(i => (string)aView.GetRowCellValue(i, "DisplayName") == aName);
        }

        /// <summary>Opens the row's New Value editor as a click does.</summary>
        static Control OpenEditor(ucSessionParameters aEditor, string aName)
        {
            DevExpressGridView view = Get<DevExpressGridView>(aEditor, "grdViewSessionParameters");
            // Focusing the row and then the New Value column before ShowEditor opens the editor on
            // that cell. ActiveEditor is the control the grid created for it.
            view.FocusedRowHandle = Row(view, aName);
            view.FocusedColumn = aEditor.ColumnNewValue;
            view.ShowEditor();
            return view.ActiveEditor;
        }

        /// <summary>Opens the row's New Value editor as a click does, sets it, and stores it as Enter does.</summary>
        static void Edit(ucSessionParameters aEditor, string aName, Action<Control> aSet)
        {
            aSet(OpenEditor(aEditor, aName));
            // PostEditor must report success, so a value the editor rejects fails the test here
            // rather than later.
            Assert.True(Get<DevExpressGridView>(aEditor, "grdViewSessionParameters").PostEditor());
            // Lets the change events raised by posting run before the caller reads the editor's
            // state.
            Application.DoEvents();
        }

        [Fact]
        public void TheDatabasesSessionParametersAreListedWithAnEditorByTypeAndTwoChangesComeBack()
        {
            using (TDBAccessHelper helper = SystemHelper())
            using (Form host = new Form())
            {
                // Null means no saved new values, so every row starts unchanged.
                ucSessionParameters editor = Show(host, helper, null);
                DevExpressGridView view = Get<DevExpressGridView>(editor, "grdViewSessionParameters");
                Assert.True(editor.CanViewSessionParameters && editor.CanModifySessionParameters);
                List<string> listed = Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "DisplayName")).ToList();
                // Every parameter the helper read from the database must appear as a row, matched
                // by DisplayName.
                foreach (DataRow row in helper.Parameters.Rows)
                    Assert.Contains((string)row["name"], listed);
                // A session may change settings of context user, not those the server sets at its start.
                Assert.Contains("work_mem", listed);
                Assert.DoesNotContain("shared_buffers", listed);

                GridColumn column = editor.ColumnNewValue;
                // The New Value editor follows the parameter's type: a fixed list of allowed
                // values in this order, a spin editor for numbers, a TRUE/FALSE list for booleans,
                // and a text editor otherwise.
                RepositoryItemComboBox list = Assert.IsType<RepositoryItemComboBox>(view.GetRowCellRepositoryItem(Row(view, "bytea_output"), column));
                Assert.Equal(new object[] { "escape", "hex" }, list.Items.Cast<object>().ToArray());
                Assert.IsType<RepositoryItemSpinEdit>(view.GetRowCellRepositoryItem(Row(view, "commit_siblings"), column));
                RepositoryItemComboBox boolean = Assert.IsType<RepositoryItemComboBox>(view.GetRowCellRepositoryItem(Row(view, "array_nulls"), column));
                Assert.Equal(new object[] { "TRUE", "FALSE" }, boolean.Items.Cast<object>().ToArray());
                Assert.IsType<RepositoryItemTextEdit>(view.GetRowCellRepositoryItem(Row(view, "application_name"), column));

                string bytea = (string)view.GetRowCellValue(Row(view, "bytea_output"), "Value");
                string siblings = (string)view.GetRowCellValue(Row(view, "commit_siblings"), "Value");
                // Picks a value that differs from the current one. With bytea_output at "hex" the
                // choice is "escape", and with commit_siblings at "5" the new value is "12".
                string otherBytea = bytea == "hex" ? "escape" : "hex";
                string moreSiblings = (int.Parse(siblings) + 7).ToString();
                int changes = 0;
                // Counts ParameterChanged; each of the two edits below must raise it exactly once.
                editor.ParameterChanged += (s, e) => changes++;
                Edit(editor, "bytea_output", c => ((ComboBox)c).SelectedItem = otherBytea);
                Edit(editor, "commit_siblings", c => c.Text = moreSiblings);

                Assert.Equal(2, changes);
                List<TSessionParameter> changed = editor.GetCurrentChangedParametersValue();
                // Changed values come back as name:value pairs, sorted here so the editor's row
                // order does not matter.
                Assert.Equal(new[] { "bytea_output:" + otherBytea, "commit_siblings:" + moreSiblings }, changed.Select(p => p.Name + ":" + p.Value).OrderBy(t => t));
                // The change list's original values must be the values read before editing, found
                // by name.
                TSessionParameterChangesList shown = TSessionParameterChangesList.ToChangesList(editor.GetParametersCurrentValueList(), changed);
                Assert.Equal(new[] { bytea, siblings }, shown.OrderBy(c => c.Name).Select(c => c.ValueOriginal));

                List<TSessionParameter> newValues, modified;
                // Only the count of new values is checked; the modified list is not.
                editor.GetParametersNewValueList(out newValues, out modified);
                Assert.Equal(2, newValues.Count);

                // Set back to the current value, a row is no longer changed.
                Edit(editor, "commit_siblings", c => c.Text = " " + siblings);
                // The leading space is trimmed before comparing, so " 5" against "5" is no change
                // and commit_siblings drops out.
                Assert.Equal(new[] { "bytea_output" }, editor.GetCurrentChangedParametersValue().Select(p => p.Name));
            }
        }

        /// <summary>
        /// Escape in the open list keeps the old value and the window; Enter that picks a value
        /// stores it. Both keep the row.
        /// </summary>
        [Fact]
        public void EscapeInAnOpenListKeepsTheOldValueAndTheWindowAndEnterStoresItsValueOnTheSameRow()
        {
            using (TDBAccessHelper helper = SystemHelper())
            using (Form host = new Form())
            {
                // With a Cancel button as the form's CancelButton, an Escape that reached the form
                // would set DialogResult to Cancel; the assertion below shows it does not.
                Button cancel = new Button { DialogResult = DialogResult.Cancel };
                host.Controls.Add(cancel);
                host.CancelButton = cancel;
                ucSessionParameters editor = Show(host, helper, null);
                DevExpressGridView view = Get<DevExpressGridView>(editor, "grdViewSessionParameters");
                int row = Row(view, "bytea_output");
                string other = (string)view.GetRowCellValue(row, "Value") == "hex" ? "escape" : "hex";
                // ProcessDialogKey is protected on Control, so it is called by reflection to
                // deliver the key as the message loop would.
                MethodInfo dialogKey = typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // Escape runs first: nothing is stored, so the Enter pass starts from the same
                // unchanged row.
                foreach (Keys key in new[] { Keys.Escape, Keys.Enter })
                {
                    ComboBox list = (ComboBox)OpenEditor(editor, "bytea_output");
                    // The list is dropped down and an item selected while open, so the key arrives
                    // during a pending choice.
                    list.DroppedDown = true;
                    list.SelectedItem = other;
                    Assert.True(list.DroppedDown);
                    // The list hands the key on to the grid, as Mono does.
                    Assert.True((bool)dialogKey.Invoke(list, new object[] { key }));
                    Application.DoEvents();
                    Assert.Equal(row, view.FocusedRowHandle);
                    Assert.Equal(DialogResult.None, host.DialogResult);
                    // After Escape no row is changed; after Enter only bytea_output is changed, to
                    // the value picked.
                    Assert.Equal(key == Keys.Enter ? new[] { "bytea_output:" + other } : new string[0],
                        editor.GetCurrentChangedParametersValue().Select(p => p.Name + ":" + p.Value));
                }
            }
        }

        [Fact]
        public void FrozenChangedRowsStayOnTopAndTheChoiceIsThereOnReopening()
        {
            // The stored freeze preference is read first and written back in the finally block,
            // since the buttons below change it.
            string kept = TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.Session_Fb_FreezeRow);
            try
            {
                using (TDBAccessHelper helper = SystemHelper())
                using (Form host = new Form())
                {
                    ucSessionParameters editor = Show(host, helper, null);
                    // Shows the Freeze and Unfreeze buttons; the handlers are reached through the
                    // private button fields.
                    editor.ShowFreezeAndUnfreeze = true;
                    DevExpressGridView view = Get<DevExpressGridView>(editor, "grdViewSessionParameters");
                    Get<DevExpress.XtraBars.BarButtonItem>(editor, "btnUnfreeze").PerformClick();
                    Assert.False(editor.IsFreezeRow);
                    Edit(editor, "commit_siblings", c => c.Text = "42");
                    // Unfrozen, the edited row keeps its place and is not moved to the top.
                    Assert.NotEqual("commit_siblings", view.GetRowCellValue(0, "DisplayName"));

                    Get<DevExpress.XtraBars.BarButtonItem>(editor, "btnFreeze").PerformClick();
                    // Freezing moves the changed row to the first position.
                    Assert.Equal("commit_siblings", view.GetRowCellValue(0, "DisplayName"));
                    Edit(editor, "bytea_output", c => ((ComboBox)c).SelectedItem = "escape");
                    // A second change while frozen joins the top block: the first two rows are the
                    // two changed ones, in either order.
                    Assert.Equal(new[] { "bytea_output", "commit_siblings" }, new[] { 0, 1 }.Select(i => (string)view.GetRowCellValue(i, "DisplayName")).OrderBy(n => n));

                    // Built in a second form, with the first editor's changes passed in as saved
                    // values.
                    ucSessionParameters reopened = Show(new Form(), helper, editor.GetCurrentChangedParametersValue());
                    Assert.True(reopened.IsFreezeRow);
                    Assert.True(Get<DevExpressGridView>(reopened, "grdViewSessionParameters").EnableFixedRows);
                    // This form is not in a using block, so it is disposed here through the
                    // editor's FindForm.
                    reopened.FindForm().Dispose();
                }
            }
            finally
            {
                TConnectionManager.SetParameterValue(TParaBase.ParameterKey.Session_Fb_FreezeRow, kept);
            }
        }

        [Fact]
        public void AValueNotAmongTheAllowedOnesIsKeptButCannotBeChosen()
        {
            using (TDBAccessHelper helper = SystemHelper())
            using (Form host = new Form())
            {
                // "base64" is not among the values allowed for bytea_output.
                List<TSessionParameter> saved = new List<TSessionParameter> { new TSessionParameter("bytea_output", "base64", true) };
                ucSessionParameters editor = Show(host, helper, saved);
                DevExpressGridView view = Get<DevExpressGridView>(editor, "grdViewSessionParameters");
                RepositoryItemComboBox list = (RepositoryItemComboBox)view.GetRowCellRepositoryItem(Row(view, "bytea_output"), editor.ColumnNewValue);
                // Text editing is disabled, so only listed items can be entered by hand.
                Assert.Equal(TextEditStyles.DisableTextEditor, list.TextEditStyle);
                Assert.DoesNotContain("base64", list.Items.Cast<object>());

                // Opened and left without a choice, the list keeps the value.
                Edit(editor, "bytea_output", c => Assert.Equal(-1, ((ComboBox)c).SelectedIndex));
                Assert.Equal("bytea_output:base64", editor.GetCurrentChangedParametersValue().Select(p => p.Name + ":" + p.Value).Single());
            }
        }

        [Fact]
        public void FindDifferentComparesTrimmedValuesOfParametersInBothLists()
        {
            using (ucSessionParameters editor = new ucSessionParameters())
            {
                List<TSessionParameter> original = new List<TSessionParameter>
                {
                    new TSessionParameter("a", "10", false), new TSessionParameter("b", "x", true),
                    new TSessionParameter("c", null, true), new TSessionParameter("d", null, true),
                };
                List<TSessionParameter> changed = new List<TSessionParameter>
                {
                    new TSessionParameter("a", " 10 ", false), new TSessionParameter("b", "y", true),
                    new TSessionParameter("c", "", true), new TSessionParameter("d", " ", true),
                    new TSessionParameter("e", "new", true), new TSessionParameter("B", "z", true),
                };
                // Only names in both lists are compared, and the match is case-sensitive: "e" is
                // absent from the original and "B" matches nothing. "a" is equal once " 10 " is
                // trimmed, and "b" changed from x to y.
                Assert.Equal(new[] { "b:y", "d: " }, editor.FindDifferent(original, changed).Select(p => p.Name + ":" + p.Value));
            }
        }

        [Fact]
        public void TheChangeListHasEveryChangedItemWithTheOriginalFoundByName()
        {
            // The original list holds "a" twice, with 1 and 2.
            List<TSessionParameter> original = new List<TSessionParameter> { new TSessionParameter("a", "1", false), new TSessionParameter("a", "2", false) };
            List<TSessionParameter> changes = new List<TSessionParameter> { new TSessionParameter("a", "1", false), new TSessionParameter("z", "9", true) };
            TSessionParameterChangesList list = TSessionParameterChangesList.ToChangesList(original, changes);
            // Each item of the change list is kept even when its value is unchanged ("a:1>1"). The
            // original is the first one found by name, so "a" gets 1, not 2.
            Assert.Equal(new[] { "a:1>1", "z:>9" }, list.Select(c => c.Name + ":" + c.ValueOriginal + ">" + c.ValueChanged));
            // A name absent from the original list gets a null original value.
            Assert.Null(list[1].ValueOriginal);
        }

        [Fact]
        public void ParametersAreEqualByExactNameAndSortByName()
        {
            TSessionParameter a = new TSessionParameter("sort_area_size", "1", false);
            // Equality goes by name alone: the value and the third argument are ignored.
            Assert.Equal(a, new TSessionParameter("sort_area_size", "2", true));
            // Name comparison is case-sensitive.
            Assert.NotEqual(a, new TSessionParameter("SORT_AREA_SIZE", "1", false));
            // Any parameter sorts after null.
            Assert.Equal(1, a.CompareTo(null));
            // Properties are derived from the name.
            Assert.Equal(TSessionParameterProperties.SortAreaSize, a.Properties);

            List<TSessionParameter> list = new List<TSessionParameter> { new TSessionParameter("b", "", false), a, new TSessionParameter("a", "", false) };
            list.Sort();
            // Sort orders by name, so "sort_area_size" follows "a" and "b".
            Assert.Equal(new[] { "a", "b", "sort_area_size" }, list.Select(p => p.Name));

            TSessionParameter copy = (TSessionParameter)a.Clone();
            copy.Value = "3";
            // Clone gives an independent copy: changing the copy's Value leaves the original at
            // "1".
            Assert.Equal("1", a.Value);
        }
    }
}
