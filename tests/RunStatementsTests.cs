using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Localization;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The run statements window on a table of scott's, made for these tests in the PostgreSQL
    /// stand-in reached through a test Oracle home.
    /// </summary>
    public class RunStatementsTests : IDisposable
    {
        const string cTable = "run_rows";
        const int cRows = 130;
        readonly TestOracleHome FHome = new TestOracleHome();
        ConnectionProfile FProfile;

        public RunStatementsTests()
        {
            FProfile = new ConnectionProfile { LoginName = "scott", Pin = "tiger", SavePin = true, Host = "ORCL" };
            DataTable table = null;
            Assert.Equal(TConnectionManager.DONE, TConnectionManager.NewConnection(ref FProfile, ref table));
            Ddl("DROP TABLE IF EXISTS " + cTable);
            Ddl(string.Format("CREATE TABLE {0} AS SELECT g AS id, 'row ' || g AS name FROM generate_series(1, {1}) g", cTable, cRows));
        }

        public void Dispose()
        {
            Ddl("DROP TABLE IF EXISTS " + cTable);
            TConnectionManager.RemoveConnection(FProfile);
            FHome.Dispose();
        }

        void Ddl(string aSQL)
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(FProfile.ProfileString))
            {
                bool succeeded;
                helper.ExecuteNonQuery(aSQL, false, out succeeded, true, true);
            }
        }

        static T Get<T>(object aOwner, string aField)
        {
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        frmRetrieveResult Open(TDBAccessHelper aHelper, params string[] aSQLs)
        {
            List<string> sqls = new List<string>(aSQLs);
            frmRetrieveResult form = new frmRetrieveResult("Run", sqls, sqls.ConvertAll(s => s + ";\r\n"), aHelper);
            form.CurrentUIMode = frmRetrieveResult.TUIMode.ResultSet;
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Clicks Execute. A message box the run opens is closed at once (no test waits on one);
        /// the texts of those shown are returned.
        /// </summary>
        static List<string> Execute(frmRetrieveResult aForm)
        {
            List<string> boxes = new List<string>();
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (open == aForm || !open.Modal)
                            continue;
                        FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        boxes.Add(text == null ? open.Text : (string)text.GetValue(open));
                        open.Close();
                    }
                };
                closer.Start();
                Get<Button>(aForm, "btnExecute").PerformClick();
                Application.DoEvents();
            }
            return boxes;
        }

        /// <summary>Runs the query of the test table's rows in a new window, then aCheck on it and its grid.</summary>
        void RunQuery(Action<frmRetrieveResult, DevExpressGridView> aCheck)
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(FProfile.ProfileString))
            using (frmRetrieveResult form = Open(helper, "SELECT id, name FROM " + cTable + " ORDER BY id"))
            {
                Execute(form);
                aCheck(form, Get<DevExpressGridView>(form, "grdViewBrowseData"));
            }
        }

        /// <summary>The user drags the grid's scroll bar to its end, page after page.</summary>
        static void ScrollToTheEnd(frmRetrieveResult aForm, DevExpressGridView aView)
        {
            ScrollBar bar = (ScrollBar)typeof(DataGridView).GetProperty("VerticalScrollBar", BindingFlags.Instance | BindingFlags.NonPublic)
                .GetValue(Get<DevExpressGridControl>(aForm, "grdBrowseData"));
            for (int i = 0; i < 10 && aView.RowCount < cRows; i++)
            {
                bar.Value = bar.Maximum - bar.LargeChange + 1;
                Application.DoEvents();
            }
        }

        [Fact]
        public void AQueryOverSeveralPagesShowsEveryRowAsTheGridScrolls()
        {
            RunQuery((form, view) =>
            {
                int firstPage = view.RowCount;
                Assert.InRange(firstPage, 1, cRows - 1);
                ScrollToTheEnd(form, view);
                Assert.Equal(cRows, view.RowCount);
                Assert.Equal("row " + cRows, view.GetRowCellValue(cRows - 1, view.Columns[1]));
                Assert.Contains(string.Format(rsOracleCommon.RowsSelected, cRows), Get<MemoEdit>(form, "medtOutputMessage").Text);
            });
        }

        /// <summary>
        /// Grid Functions > Sort Descending after the first page: the later pages come in under
        /// that sort, and none of their rows is lost on the way.
        /// </summary>
        [Fact]
        public void ASortChosenAfterTheFirstPageHoldsForTheRowsOfTheLaterPages()
        {
            RunQuery((form, view) =>
            {
                view.FocusedColumn = view.Columns[0];
                BarSubItem functions = (BarSubItem)TCommonPopupActions.GridView.GetGridFunctionsMenuItem(Get<PopupMenu>(form, "popupMenu1"));
                string descending = GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortDescending);
                functions.ItemLinks.Cast<BarItemLink>().First(l => l.Item.Caption == descending).Item.PerformClick();
                ScrollToTheEnd(form, view);
                List<int> ids = Enumerable.Range(0, view.RowCount).Select(r => Convert.ToInt32(view.GetRowCellValue(r, view.Columns[0]))).ToList();
                Assert.Equal(Enumerable.Range(1, cRows).Reverse(), ids);
            });
        }

        /// <summary>
        /// PageDown to the last row of a sorted result: each page that comes in on the way is
        /// sorted in after the grid has finished the key's move, so no move reads a row that is gone,
        /// and the focused row stays among the rows drawn.
        /// </summary>
        [Fact]
        public void PageDownThroughASortedResultKeepsTheFocusedRowShownAndReachesTheLastRow()
        {
            RunQuery((form, view) =>
            {
                view.Columns[0].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                view.FocusedRowHandle = 0;
                DevExpressGridControl grid = Get<DevExpressGridControl>(form, "grdBrowseData");
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 30 && view.FocusedRowHandle < cRows - 1; i++)
                {
                    keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.PageDown) });
                    Application.DoEvents();
                    // Rows of a page that came in sort in before the focused one; it stays shown.
                    Assert.InRange(view.FocusedRowHandle, view.TopRowIndex, view.TopRowIndex + grid.DisplayedRowCount(false) - 1);
                    Assert.Equal(grid.ColumnHeadersHeight + 1, grid.GetRowDisplayRectangle(view.TopRowIndex, false).Y);
                }
                Assert.Equal(cRows, view.RowCount);
                Assert.Equal(cRows - 1, view.FocusedRowHandle);
                Assert.Equal(1, Convert.ToInt32(view.GetRowCellValue(view.FocusedRowHandle, view.Columns[0])));
            });
        }

        [Fact]
        public void AnUpdateLogsItsRowCountAndAFailingStatementShowsTheDatabaseError()
        {
            using (TDBAccessHelper helper = new TDBAccessHelper(FProfile.ProfileString))
            {
                using (frmRetrieveResult form = Open(helper, "UPDATE " + cTable + " SET name = 'changed' WHERE id <= 7"))
                {
                    Assert.Empty(Execute(form));
                    string log = Get<MemoEdit>(form, "medtOutputMessage").Text;
                    Assert.Contains(string.Format(rsOracleCommon._0Processed, 7), log);
                    Assert.Contains(rsOracleCommon.RollBack, log);
                }
                using (frmRetrieveResult form = Open(helper, "UPDATE " + cTable + " SET WHERE id = 1"))
                {
                    List<string> boxes = Execute(form);
                    Assert.Contains(boxes, b => b.Contains("ORA-"));
                    Assert.Contains(string.Format(rsOracleCommon._0Processed, 0), Get<MemoEdit>(form, "medtOutputMessage").Text);
                }
            }
        }
    }
}
