/*
 * Drives ucBindSetGrid hosted in a Form the way a user does, and checks what ends up in the
 * CTRBindVarSets the grid was loaded with. xUnit builds a new instance of the class for each test,
 * so every test gets its own form, grid and temp file, and Dispose removes them again. A test
 * builds its sets with Sets and then calls Load, which sets the grid's flags, loads the sets for a
 * statement, shows the form and pumps messages. Input goes through the grid's own edit, key,
 * wheel, import and export calls. Results are read back from the sets, from the view, and from
 * private fields reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The bind value sets grid in a form, as the start program hosts it: sets added through the
    /// new-item row and typed into, import and export of sets files.
    /// </summary>
    public class BindSetGridTests : IDisposable
    {
        /// <summary>
        /// The form has a fixed size, so the grid that fills it has a bounded height;
        /// TwentyThreeSetsOfOneNumber depends on this to have more sets than fit on screen.
        /// </summary>
        readonly Form FHost = new Form { Width = 900, Height = 400 };
        readonly ucBindSetGrid FGrid = new ucBindSetGrid { Dock = DockStyle.Fill };
        /// <summary>
        /// A fresh Guid in "N" form (32 hex digits) gives each instance its own import and export
        /// file, so tests never read each other's files.
        /// </summary>
        readonly string FFile = Path.Combine(Path.GetTempPath(), "bindsets" + Guid.NewGuid().ToString("N") + ".csv");
        /// <summary>
        /// Counts calls of the callback that Load passes to LoadBindSets.
        /// </summary>
        int FNotified;

        public BindSetGridTests()
        {
            // The grid must be a child of the form before Load shows the form, or it would never
            // get a window or a layout.
            FHost.Controls.Add(FGrid);
        }

        public void Dispose()
        {
            // Disposing the form also disposes its child controls, FGrid among them.
            FHost.Dispose();
            if (File.Exists(FFile))
                File.Delete(FFile);
        }

        /// <summary>
        /// Arguments alternate name and data type. i steps by two, so IDs start at 1: (":A",
        /// "NUMBER", ":B", "") gives :A as ID 1 and :B as ID 2, both with RefCount 1. An odd count
        /// throws at aNameTypes[i + 1].
        /// </summary>
        static CTRBindVarSets Sets(params string[] aNameTypes)
        {
            CTRBindVarSets sets = new CTRBindVarSets { BindVars = new List<CTRBindVar>(), BindSets = new BindingList<CTRBindSet>() };
            for (int i = 0; i < aNameTypes.Length; i += 2)
                sets.BindVars.Add(new CTRBindVar { ID = i / 2 + 1, Name = aNameTypes[i], DataType = aNameTypes[i + 1], RefCount = 1 });
            return sets;
        }

        void Load(CTRBindVarSets aSets)
        {
            FGrid.SetFlags(true, true, false);
            // NumbersSortByValueAndTheSortIsKeptPerStatement reloads with this same statement text
            // to get its kept sort back. The callback only increments FNotified.
            FGrid.LoadBindSets("select 1 from dual", aSets, () => FNotified++, null);
            // Showing the form creates the grid's handles, and DoEvents runs the queued messages,
            // before any test reads the view.
            FHost.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Single throws if the grid holds no GridControl or more than one.
        /// </summary>
        GridControl Grid => FGrid.Controls.OfType<GridControl>().Single();

        GridView View => (GridView)Grid.MainView;

        static T Get<T>(object aOwner, string aField)
        {
            // GetField returns null for a name that does not exist, so a misspelt field name ends
            // in a NullReferenceException rather than a default value.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        /// <summary>Types aText into the cell of the focused row under the column of aVar, as a user does.</summary>
        void Type(CTRBindVar aVar, string aText)
        {
            // Columns are found by reference equality of their Tag with the CTRBindVar.
            GridColumn column = View.Columns.First(c => c.Tag == aVar);
            View.FocusedColumn = column;
            // Both BeginEdit and EndEdit are asserted true, so an edit the grid refuses fails the
            // test. NotifyCurrentCellDirty marks the typed text as changed so that EndEdit commits
            // it.
            Assert.True(Grid.BeginEdit(true));
            Grid.EditingControl.Text = aText;
            Grid.NotifyCurrentCellDirty(true);
            Assert.True(Grid.EndEdit());
            Application.DoEvents();
        }

        /// <summary>Two sets of one number variable, typed in through the new item row.</summary>
        CTRBindVarSets TwoSetsOfOneNumber()
        {
            CTRBindVarSets sets = Sets(":DEPTNO", "NUMBER");
            Load(sets);
            foreach (string value in new[] { "10", "20" })
            {
                // Focusing the input row before each value makes every value start a new set, so
                // the loop leaves two sets, "10" then "20", with the second set last edited.
                FGrid.FocusInputRow();
                Application.DoEvents();
                Type(sets.BindVars[0], value);
            }
            return sets;
        }

        [Fact]
        public void SetsAddedThroughTheNewItemRowAndTypedIntoAreReadBackFromTheSets()
        {
            CTRBindVarSets sets = Sets(":DEPTNO", "NUMBER", ":HIRED", "Date (DD-MM-YYYY)");
            Load(sets);

            FGrid.FocusInputRow();
            Application.DoEvents();
            Type(sets.BindVars[0], "10");
            Type(sets.BindVars[1], "01-02-2026");
            FGrid.FocusInputRow();
            Application.DoEvents();
            Type(sets.BindVars[0], "20");

            Assert.Equal(2, sets.BindSets.Count);
            Assert.Equal(new[] { "10", "01-02-2026" }, sets.BindSets[0].Values);
            // The second set has only :DEPTNO typed, so its :HIRED value stays null. The differing
            // names show that each new set gets its own name.
            Assert.Equal(new[] { "20", null }, sets.BindSets[1].Values);
            Assert.Equal(1, sets.BindSets[1].Flag);
            Assert.NotEqual(sets.BindSets[0].Name, sets.BindSets[1].Name);
            Assert.True(FGrid.IsValid());
            Assert.Equal("20", View.GetRowCellDisplayText(1, View.Columns.First(c => c.Tag == sets.BindVars[0])));
        }

        /// <summary>More sets of one number variable than the grid shows at once.</summary>
        CTRBindVarSets TwentyThreeSetsOfOneNumber()
        {
            CTRBindVarSets sets = Sets(":DEPTNO", "NUMBER");
            // The values "1" to "23" are added to the sets before Load, so the grid starts with 23
            // rows, handles 0 to 22.
            for (int i = 0; i < 23; i++)
            {
                CTRBindSet set = sets.NewBindSet();
                set.Values[0] = (i + 1).ToString();
                sets.BindSets.Add(set);
            }
            Load(sets);
            return sets;
        }

        /// <summary>
        /// Enter at the end of a set goes to the next set's name, past the data-source column that
        /// takes no focus; Down from the last set, with the wheel turned up to the first sets or
        /// down to the end, shows the new-item row it goes to, and Up from there goes back to the
        /// last set and selects it.
        /// </summary>
        [Fact]
        public void EnterAtTheEndOfASetGoesToTheNextSetsNameAndDownAndUpGoBetweenTheLastSetAndTheNewItemRowShown()
        {
            CTRBindVarSets sets = TwentyThreeSetsOfOneNumber();
            // Handle 22 is the last of the 23 sets.
            View.FocusedRowHandle = 22;
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo wheel = typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic);
            // The first pass turns the wheel 20 notches up (a delta of 120 is one notch up). The
            // second pass goes 20 up and then 20 down, so Down is tried with the view scrolled to
            // the top and to the bottom.
            foreach (int[] turns in new[] { new[] { 120 }, new[] { 120, -120 } })
            {
                foreach (int delta in turns)
                    for (int i = 0; i < 20; i++)
                        wheel.Invoke(Grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, delta) });
                // OnKeyDown is protected, so it is called through reflection to deliver the key as
                // the control itself would receive it.
                keyDown.Invoke(Grid, new object[] { new KeyEventArgs(Keys.Down) });
                Assert.True(View.IsNewItemRow(View.FocusedRowHandle));
                // A non-null row info for NewItemRowHandle is taken as the sign that the new-item
                // row is laid out on screen after the move, whichever way the view was scrolled.
                Assert.NotNull(((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)View.GetViewInfo()).GetGridRowInfo(GridControl.NewItemRowHandle));
                keyDown.Invoke(Grid, new object[] { new KeyEventArgs(Keys.Up) });
                Assert.Equal(22, View.FocusedRowHandle);
                // Up leaves row 22 as the only selected row.
                Assert.Equal(new[] { 22 }, View.GetSelectedRows());
            }

            View.FocusedRowHandle = 0;
            View.FocusedColumn = View.Columns.First(c => c.Tag == sets.BindVars[0]);
            MethodInfo dialogKey = typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic);
            // ProcessDialogKey returns true when the grid handles Enter. From the variable column
            // of row 0 it moves to row 1 and to the first visible column that allows focus.
            Assert.True((bool)dialogKey.Invoke(Grid, new object[] { Keys.Enter }));
            Assert.Equal(1, View.FocusedRowHandle);
            Assert.Same(View.VisibleColumns.First(c => c.OptionsColumn.AllowFocus), View.FocusedColumn);
        }

        [Fact]
        public void TheDataTypeItemIsHiddenWhenAClickMovesToTheSetNameOfAnotherSet()
        {
            CTRBindVarSets sets = TwoSetsOfOneNumber();
            // btnChangeDataType is a private field. It is visible while the focus is on a variable
            // column of the second set, where typing left it.
            DevExpress.XtraBars.BarButtonItem item = Get<DevExpress.XtraBars.BarButtonItem>(FGrid, "btnChangeDataType");
            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Always, item.Visibility);

            // Setting the current cell to the grid column whose Tag is the view's column 1 (the
            // set name column that Hint also uses) on row 0 acts like a click on the first set's
            // name.
            Grid.CurrentCell = Grid.Rows[0].Cells[Grid.Columns.Cast<DataGridViewColumn>().Single(c => c.Tag == View.Columns[1]).Index];
            Application.DoEvents();

            Assert.Equal(DevExpress.XtraBars.BarItemVisibility.Never, item.Visibility);
        }

        static string Text(string aKey)
        {
            // The expected texts are read by reflection from the rcCustomTestRun property named
            // aKey in the grid's assembly, so the assertions follow whatever the resources hold.
            return (string)typeof(ucBindSetGrid).Assembly.GetType("Quest.Tuning.Oracle.Common.rcCustomTestRun")
                .GetProperty(aKey, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        bool Import(string aContent, ref string aError)
        {
            File.WriteAllText(FFile, aContent);
            // The file is written as UTF-8 with " as the quote and , as the separator. aError
            // receives any message, separately from the returned bool.
            return FGrid.ImportBindVarSetsFromFile(FFile, Encoding.UTF8, "\"", ",", true, ref aError, false);
        }

        /// <summary>The hint the grid shows for the set's name cell when the set is focused.</summary>
        string Hint(int aRow)
        {
            // Column 1 is the set's name column, and the hint is read after focusing that cell.
            GridColumn name = View.Columns[1];
            View.FocusedRowHandle = aRow;
            View.FocusedColumn = name;
            ToolTipController hints = Get<ToolTipController>(FGrid, "toolTipController1");
            // Title and text are joined by ": ", so a result of ": " alone means the set has no
            // hint.
            return hints.ActiveTitle + ": " + hints.ActiveText;
        }

        [Fact]
        public void ImportedSetsWithABadValueOrTheSameValuesAsAnotherAreMarkedAndExplained()
        {
            // Both data types start empty, so the types in the import file are taken over.
            CTRBindVarSets sets = Sets(":DEPTNO", "", ":HIRED", "");
            Load(sets);
            string error = null;

            // The file is laid out as a QSOBindvars line, a QSOSetName row with the variable
            // names, a QSODataType row with their types, and one row per set. ":hired" still
            // matches :HIRED. S2 has "ten" for a NUMBER, and S3 repeats every value of S1.
            Assert.True(Import("QSOBindvars\n\"QSOSetName\",\":DEPTNO\",\":hired\"\n\"QSODataType\",\"NUMBER\",\"Date (DD-MM-YYYY)\"\n"
                + "\"S1\",\"10\",\"01-02-2026\"\n\"S2\",\"ten\",\"02-02-2026\"\n\"S3\",\"10\",\"01-02-2026\"\n", ref error));
            Application.DoEvents();

            Assert.Null(error);
            Assert.Equal(new[] { "NUMBER", "Date (DD-MM-YYYY)" }, sets.BindVars.Select(v => v.DataType));
            Assert.Equal(new[] { "S1", "S2", "S3" }, sets.BindSets.Select(b => b.Name));
            // S3 keeps Flag 0, and the hint for row 2 names S1 as the set it repeats.
            Assert.Equal(0, sets.BindSets[2].Flag);
            Assert.False(FGrid.IsValid());
            Assert.Equal(": ", Hint(0));
            Assert.StartsWith(Text("BindSetGrid_IncorrectDataType") + ": ", Hint(1));
            Assert.Equal(Text("BindSetGrid_SameSetOfBindValuesFound") + ": "
                + string.Format(Text("BindSetGrid_TheListOfBindValuesDefinedHereIsTheSameAsThatDefinedIn0UpdateTheValuesOrDeleteThisSetIfItIsADuplicate"), "S1"), Hint(2));
        }

        [Fact]
        public void ExportedSetsImportBackEqual()
        {
            // The first value holds a quote and a comma, so export must quote and escape it. The
            // second set has a null date.
            CTRBindVarSets sets = Sets(":NAME", "VARCHAR2", ":HIRED", "DateTime (DD-MM-YYYY HH24:MI:SS)");
            foreach (string[] values in new[] { new[] { "O\"Brien, Jr", "01-02-2026 10:30:00" }, new[] { "Smith", null } })
            {
                CTRBindSet set = sets.NewBindSet();
                set.Values = values.ToList();
                sets.BindSets.Add(set);
            }
            Load(sets);
            FGrid.ExportBindVarSetsToFile(FFile, Encoding.UTF8, "\"", ",");

            // A separate form and grid, with the types left empty, read the exported file, so the
            // types and values can only come from the file.
            CTRBindVarSets back = Sets(":NAME", "", ":HIRED", "");
            using (Form host = new Form())
            {
                ucBindSetGrid grid = new ucBindSetGrid();
                host.Controls.Add(grid);
                grid.LoadBindSets("again", back, () => { }, null);
                string error = null;
                Assert.True(grid.ImportBindVarSetsFromFile(FFile, Encoding.UTF8, "\"", ",", true, ref error, false));
                Assert.Null(error);
            }

            Assert.Equal(sets.BindVars.Select(v => v.DataType), back.BindVars.Select(v => v.DataType));
            Assert.Equal(sets.BindSets.Select(b => b.Name), back.BindSets.Select(b => b.Name));
            // A null value comes back as an empty string, so nulls on the import side are mapped
            // to "" before the values are compared.
            Assert.Equal(sets.BindSets.Select(b => string.Join("|", b.Values)), back.BindSets.Select(b => string.Join("|", b.Values.Select(v => v ?? ""))));
        }

        [Fact]
        public void NumbersSortByValueAndTheSortIsKeptPerStatement()
        {
            CTRBindVarSets sets = Sets(":DEPTNO", "NUMBER");
            // Descending by number gives 100, 10, 9. Descending by text would give "9", "100",
            // "10", so the first assert shows the sort is numeric.
            foreach (string value in new[] { "10", "9", "100" })
            {
                CTRBindSet set = sets.NewBindSet();
                set.Values[0] = value;
                sets.BindSets.Add(set);
            }
            Load(sets);
            View.Columns.First(c => c.Tag == sets.BindVars[0]).SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            Func<string[]> shown = () => Enumerable.Range(0, View.RowCount).Select(r => ((CTRBindSet)View.GetRow(r)).Values[0]).ToArray();
            Assert.Equal(new[] { "100", "10", "9" }, shown());

            FGrid.LoadBindSets("another statement", Sets(":X", "VARCHAR2"), () => { }, null);
            // Loading a different statement clears the sort. Reloading the first statement brings
            // it back, while the order of sets.BindSets itself stays as it was added.
            Assert.Empty(View.SortedColumns);
            FGrid.LoadBindSets("select 1 from dual", sets, () => { }, null);

            Assert.Equal(new[] { "100", "10", "9" }, shown());
            Assert.Equal(new[] { "10", "9", "100" }, sets.BindSets.Select(b => b.Values[0]));
        }

        [Fact]
        public void AListFillsOneSetPerRoundOfNamesAndDropsARepeatedSet()
        {
            CTRBindVarSets sets = Sets(":A", "NUMBER", ":B", "VARCHAR2");
            Load(sets);
            // These are name and value pairs. (:A 1, :B x) fills set 1|x and (:A 2, :B y) fills
            // 2|y. (:B x, :A 1) gives 1|x again, so it is dropped rather than added as a third
            // set.
            string[] list = { ":A", "1", ":B", "x", ":A", "2", ":B", "y", ":B", "x", ":A", "1" };

            // Each pair becomes a TBindVar with the name as the third argument and the value as
            // the last.
            FGrid.AutoFill(Enumerable.Range(0, list.Length / 2).Select(i => new TBindVar("", "", list[2 * i], false, "", list[2 * i + 1])).ToList(), false);
            Application.DoEvents();

            Assert.Equal(new[] { "1|x", "2|y" }, sets.BindSets.Select(b => string.Join("|", b.Values)));
            Assert.All(sets.BindSets, b => Assert.Equal(2, b.Flag));
            Assert.True(FGrid.IsValid());
        }

        [Fact]
        public void ABrowsedDateGoesIntoEverySelectedSetInTheColumnsFormat()
        {
            CTRBindVarSets sets = Sets(":HIRED", "Date (DD-MM-YYYY)");
            for (int i = 0; i < 3; i++)
            {
                CTRBindSet set = sets.NewBindSet();
                // The values are 01-01-2026, 02-01-2026 and 03-01-2026.
                set.Values[0] = "0" + (i + 1) + "-01-2026";
                sets.BindSets.Add(set);
            }
            Load(sets);
            View.FocusedRowHandle = 0;
            View.FocusedColumn = View.Columns.First(c => c.Tag == sets.BindVars[0]);
            View.ClearSelection();
            View.SelectRow(0);
            View.SelectRow(2);

            FGrid.BrowseData("DATE", new DateTime(2026, 3, 15));

            // Only the selected rows 0 and 2 get the browsed date, written as DD-MM-YYYY to match
            // the column's type. Row 1 keeps its value.
            Assert.Equal(new[] { "15-03-2026", "02-01-2026", "15-03-2026" }, sets.BindSets.Select(b => b.Values[0]));
        }

        /// <summary>Two of 23 sets chosen and deleted, Yes answered in the confirmation box: no other set takes their selection.</summary>
        [Fact]
        public void DeletedSetsLeaveTheSelectionToNoOtherSet()
        {
            CTRBindVarSets sets = TwentyThreeSetsOfOneNumber();
            View.FocusedRowHandle = 4;
            View.ClearSelection();
            View.SelectRow(4);
            View.SelectRow(5);
            using (Timer yes = new Timer { Interval = 50 })
            {
                // The WinForms timer ticks on the UI thread inside the message loop of the
                // confirmation box. Setting DialogResult on each modal form answers Yes and closes
                // it, so DeleteBindSet can return.
                yes.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        box.DialogResult = DialogResult.Yes;
                };
                yes.Start();
                FGrid.DeleteBindSet();
            }
            Application.DoEvents();

            // Rows 4 and 5 are deleted: 23 - 2 = 21 sets remain, and handle 20 is the last of
            // them.
            Assert.Equal(21, sets.BindSets.Count);
            Assert.Equal(20, View.FocusedRowHandle);
            // No row other than the focused one may stay selected.
            Assert.DoesNotContain(View.GetSelectedRows(), r => r != View.FocusedRowHandle);
        }

        [Fact]
        public void AnImportNamingAnUnknownVariableOrTypeIsRefused()
        {
            CTRBindVarSets sets = Sets(":DEPTNO", "");
            Load(sets);
            string error = null;

            // :OTHER matches no variable. Import still returns true, but it reports the
            // BindVarNoMatch text and adds no sets.
            Assert.True(Import("QSOBindvars\n\"QSOSetName\",\":OTHER\"\n\"QSODataType\",\"NUMBER\"\n\"S1\",\"10\"\n", ref error));
            Assert.Equal(Text("BindVarNoMatch"), error);
            Assert.Empty(sets.BindSets);

            error = null;
            // WIDGET is not a known type, so :DEPTNO keeps its empty type and the grid reports
            // itself invalid.
            Assert.True(Import("QSOBindvars\n\"QSOSetName\",\":DEPTNO\"\n\"QSODataType\",\"WIDGET\"\n\"S1\",\"10\"\n", ref error));
            Assert.Equal("", sets.BindVars[0].DataType);
            Assert.False(FGrid.IsValid());
        }
    }
}
