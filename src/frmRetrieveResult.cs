/*
 * Shows one or more SQL statements read-only, runs them through a TDBAccessHelper when Execute is
 * clicked, and writes a timestamped output log plus, for queries, a grid of result rows. The
 * TUIMode chosen by the caller decides which dock windows are visible, how the editor text is
 * built and how each outcome is worded. Control flows from btnExecute_Click through the private
 * FExecuteSQLText event into frmScriptViewer_FExecuteSQLText, while BrowseData fetches query rows
 * in index ranges 0..50, 51..101 and so on, appending another range each time the user scrolls
 * down. After one run has completed, later runs can ask again for bind variable values through
 * OnPromptBindVar before executing.
 */
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public class frmRetrieveResult : XtraForm
    {
        /// <summary>
        /// Chooses the form's behaviour: the two maintenance modes close the result grid and show
        /// the warning label, while ResultSet shows the grid and pages query rows into it.
        /// </summary>
        public enum TUIMode
        {
            AnalyzeTable,
            ReorganizeIndex,
            ResultSet
        }

        /// <summary>
        /// Raised from btnExecute_Click on repeat runs; the ref parameters let the handler replace
        /// both the statement list and the bind variable list, and any result other than
        /// DialogResult.OK cancels that execution.
        /// </summary>
        public delegate DialogResult DelegatePromptBindVar(ref List<string> aListString, ref List<TBindVar> aListBindVar, object aObject, string aOriginalSQL);

        /// <summary>
        /// Signature of the private FExecuteSQLText event: takes one statement and returns the text
        /// to log for it.
        /// </summary>
        private delegate string delegate_ExecuteSQLText(string aSQLText);

        /// <summary>
        /// Parameterless signature used to marshal SetUIStyle through Invoke during Load.
        /// </summary>
        private delegate void delegate_GeneralProc();

        /// <summary>
        /// Runs every statement and fetch; btnExecute_Click and BrowseData dereference it directly,
        /// while frmScriptViewer_FExecuteSQLText returns an empty string when it is null.
        /// </summary>
        private TDBAccessHelper FHelper;

        private const string C_SurplusString = "\r\n\r\n";

        private const string C_WRAP = "\r\n";

        /// <summary>
        /// False until one Execute click has finished without an exception escaping; from then on
        /// each click offers the bind variable prompt again when the other conditions hold.
        /// </summary>
        private bool FRepromptBindVarForm;

        /// <summary>
        /// Passed back unchanged to the OnPromptBindVar handler; while it is null the prompt is
        /// skipped.
        /// </summary>
        private object FBindVarFormCallbackData;

        private frmRetrieveResult.TUIMode FCurrentUIMode;

        private const int BrowseDataOffset = 50;

        /// <summary>
        /// Created afresh on each ResultSet execution; it is null before the first one, which the
        /// null-conditional call in BrowseData tolerates when scrolling.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection CurrentBrowsedDataSortInfo;

        /// <summary>
        /// Format for one log line: {0} receives the short time and {1} the message.
        /// </summary>
        private string cScriptMessage_Content = "{0} - {1}";

        private string cScriptMessage_Foot = "---------------------------------";

        private string cScriptMessage_Title = rsOracleCommon._0HhMmSsExecuting;

        private string C_TABLE_ANALYZED = rsOracleCommon.TableAnalyzed;

        private string C_INDEX_ALTERED = rsOracleCommon.IndexAltered;

        private string C_TABLE_ANALYZED_FAILURE = rsOracleCommon.FailedToAnalyzeTable;

        private string C_INDEX_ALTERED_FAILURE = rsOracleCommon.FailedToAlterIndex;

        private string C_ROW_SELECTED = rsOracleCommon.RowsSelected;

        private string C_ROW_PROCEESS = rsOracleCommon._0Processed;

        private string C_R0LL_BACK = rsOracleCommon.RollBack;

        /// <summary>
        /// File name SaveLayout hands to SaveLoadLayout when the dock arrangement is stored.
        /// </summary>
        private string fileRunResultForm = "RunResultForm.xml";

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textItem = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;

        /// <summary>
        /// Statements to execute; in ResultSet mode only the first is run and fetched, and the
        /// OnPromptBindVar handler may replace the whole list.
        /// </summary>
        private System.Collections.Generic.List<string> FSQList;

        /// <summary>
        /// Editor text for the two maintenance modes; only the first constructor sets it, so it
        /// stays null with the second.
        /// </summary>
        private System.Collections.Generic.List<string> FDisplayedSQList;

        /// <summary>
        /// Bind variables handed to FHelper before every run; only the second constructor sets
        /// them.
        /// </summary>
        private System.Collections.Generic.List<TBindVar> FBindVars;

        /// <summary>
        /// Passed unchanged to the bind variable prompt together with the current statement list.
        /// </summary>
        private string FOriginalSQLText;

        /// <summary>
        /// UNKNOWN makes the query test fall back to the first word of the editor text through
        /// SelectState.
        /// </summary>
        private TSQLStatementType FStatementType = TSQLStatementType.UNKNOWN;

        private int FRowIndex;

        /// <summary>
        /// Top row index stored when the last range was appended; -1 until a refresh resets it to
        /// 0, and a scroll counts as forward when the new top row is at or beyond it.
        /// </summary>
        private int PreviousTopRowIndex = -1;

        /// <summary>
        /// Buffer that receives each fetched range before its rows are copied into
        /// tblBrowseDataOutput; it is cleared before every fetch.
        /// </summary>
        private System.Data.DataTable BrowserDataOutput = new System.Data.DataTable();

        /// <summary>
        /// Bounds of the last requested range; both are reset to -1 on refresh, so the first fetch
        /// asks for 0..50 and the next for 51..101.
        /// </summary>
        private int FStartRowIndex = -1;

        private int FEndRowIndex = -1;

        private System.ComponentModel.IContainer components;

        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditor;

        private Quest.Tuning.Common.DevExpressGridControl grdBrowseData;

        private Quest.Tuning.Common.DevExpressGridView grdViewBrowseData;

        private DevExpress.XtraEditors.MemoEdit medtOutputMessage;

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCopy;

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnExecute;

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnClose;

        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwResult;

        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLText;

        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwOutputMessage;

        private DevExpress.XtraEditors.LabelControl lblWarning;

        private System.Data.DataSet dsData;

        private System.Data.DataTable tblBindVars;

        private System.Data.DataColumn colJobName;

        private System.Data.DataColumn colSQLName;

        private System.Data.DataColumn colSQLText;

        private System.Data.DataColumn colVarName;

        private System.Data.DataColumn colDataType;

        private System.Data.DataColumn colIsNull;

        private System.Data.DataColumn colVarValue;

        private System.Data.DataColumn colJobID;

        private System.Data.DataColumn colSQLID;

        private System.Data.DataColumn colPreviousVarValue;

        private System.Data.DataColumn colBindVarID;

        private System.Data.DataColumn colExeConnection;

        private System.Data.DataColumn colExeSchema;

        private System.Data.DataColumn colRelatedDBTable;

        private System.Data.DataColumn colJobType;

        /// <summary>
        /// Collects every fetched range and serves as the grid's data source; on refresh it is
        /// replaced by a schema clone of the page buffer.
        /// </summary>
        private System.Data.DataTable tblBrowseDataOutput;

        private System.Data.DataTable tblRelatedDB;

        private System.Data.DataColumn colRelatedDBName;

        private System.Data.DataColumn colRelatedDBConnection;

        private System.Data.DataColumn colRelatedDBSchema;

        private System.Data.DataColumn colID;

        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;

        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;

        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;

        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;

        private DevExpress.XtraBars.BarDockControl barDockControlLeft;

        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        private DevExpress.XtraBars.BarDockControl barDockControlBottom;

        private DevExpress.XtraBars.BarDockControl barDockControlTop;

        private DevExpress.XtraBars.BarManager barManager1;

        private DevExpress.XtraBars.PopupMenu popupMenu1;

        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;

        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;

        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;

        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;

        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;

        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;

        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;

        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;

        private System.Windows.Forms.HelpProvider hpConnection;

        /// <summary>
        /// Read by Load, FillSQLText and each execution, so it has to be set before the form is
        /// shown.
        /// </summary>
        public frmRetrieveResult.TUIMode CurrentUIMode
        {
            get
            {
                return this.FCurrentUIMode;
            }
            set
            {
                this.FCurrentUIMode = value;
            }
        }

        public bool ShowTitle
        {
            set
            {
                this.lblWarning.Visible = value;
            }
        }

        public string TitleMessage
        {
            set
            {
                this.lblWarning.Text = value;
            }
        }

        /// <summary>
        /// Lets the caller declare the statement kind; SELECT, or UNKNOWN text whose first word is
        /// SELECT, takes the row-count branch and the paged grid.
        /// </summary>
        public TSQLStatementType StatementType
        {
            get
            {
                return this.FStatementType;
            }
            set
            {
                this.FStatementType = value;
            }
        }

        /// <summary>
        /// Wired to frmScriptViewer_FExecuteSQLText in both constructors; btnExecute_Click writes
        /// no log and runs nothing when it has no handler.
        /// </summary>
        private event frmRetrieveResult.delegate_ExecuteSQLText FExecuteSQLText;

        /// <summary>
        /// Must be assigned, along with bind variables and callback data, for btnExecute_Click to
        /// re-prompt.
        /// </summary>
        public event frmRetrieveResult.DelegatePromptBindVar OnPromptBindVar;

        /// <summary>
        /// Suits the maintenance modes: aDisplayedSQLs supplies the editor text while aSQLs are
        /// executed, and with no bind variables the re-prompt never happens.
        /// </summary>
        public frmRetrieveResult(string aFormName, System.Collections.Generic.List<string> aSQLs, System.Collections.Generic.List<string> aDisplayedSQLs, TDBAccessHelper aHelper)
        {
            this.InitializeComponent();
            this.Text = aFormName;
            this.medtOutputMessage.Text = string.Empty;
            this.sqlTextEditor.AttachCommonPopup(this.sqlTextEditor.syeSQLText.Document.ReadOnly);
            // Scrolling and click handlers are attached here rather than in InitializeComponent;
            // both constructors repeat this wiring.
            this.grdViewBrowseData.TopRowChanged += new System.EventHandler(this.grdViewBrowseData_TopRowChanged);
            this.grdViewBrowseData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewBrowseData_MouseDown);
            this.FExecuteSQLText += new frmRetrieveResult.delegate_ExecuteSQLText(this.frmScriptViewer_FExecuteSQLText);
            this.FSQList = aSQLs;
            this.FDisplayedSQList = aDisplayedSQLs;
            this.FHelper = aHelper;
            CustomFontUtil.Subscribe(CustomFontUserType.ResultGrids, this.grdViewBrowseData);
        }

        /// <summary>
        /// Suits result sets with bind variables: keeps the list, callback data and original SQL so
        /// later runs can re-prompt, while FDisplayedSQList stays null.
        /// </summary>
        public frmRetrieveResult(string aFormName, System.Collections.Generic.List<string> aSQLs, TDBAccessHelper aHelper, System.Collections.Generic.List<TBindVar> BindVars, object aBindVarFormCallbackData, string aOriginalSQLText)
        {
            this.InitializeComponent();
            this.Text = aFormName;
            this.medtOutputMessage.Text = string.Empty;
            this.sqlTextEditor.AttachCommonPopup(this.sqlTextEditor.syeSQLText.Document.ReadOnly);
            this.grdViewBrowseData.TopRowChanged += new System.EventHandler(this.grdViewBrowseData_TopRowChanged);
            this.grdViewBrowseData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewBrowseData_MouseDown);
            this.FExecuteSQLText += new frmRetrieveResult.delegate_ExecuteSQLText(this.frmScriptViewer_FExecuteSQLText);
            this.FSQList = aSQLs;
            this.FHelper = aHelper;
            this.FBindVars = BindVars;
            this.FOriginalSQLText = aOriginalSQLText;
            this.FBindVarFormCallbackData = aBindVarFormCallbackData;
            CustomFontUtil.Subscribe(CustomFontUserType.ResultGrids, this.grdViewBrowseData);
        }

        /// <summary>
        /// Any click other than a right click on a data cell moves focus to that row; right clicks
        /// return at once and leave the focused row as it is.
        /// </summary>
        private void grdViewBrowseData_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo gridHitInfo = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo();
            gridHitInfo = this.grdViewBrowseData.CalcHitInfo(e.X, e.Y);
            // A hit that lands in a row but on no column leaves focus unchanged.
            if (gridHitInfo.InRow && gridHitInfo.Column != null)
            {
                this.grdViewBrowseData.FocusedRowHandle = gridHitInfo.RowHandle;
            }
        }

        /// <summary>
        /// Scroll-driven loader: each forward scroll appends the next row range through
        /// BrowseData(false).
        /// </summary>
        private void grdViewBrowseData_TopRowChanged(object sender, System.EventArgs e)
        {
            // Nothing is fetched while the view is missing or reports a zero row height.
            if (this.grdViewBrowseData == null || this.grdViewBrowseData.RowHeight == 0)
            {
                return;
            }
            try
            {
                // Scrolling up fetches nothing and keeps the stored index; with previous 10 and
                // new top row 12, the next range (for example 51..101) is appended and 12 is
                // stored.
                if (this.PreviousTopRowIndex <= this.grdViewBrowseData.TopRowIndex)
                {
                    this.BrowseData(false);
                    this.PreviousTopRowIndex = this.grdViewBrowseData.TopRowIndex;
                }
            }
            catch (System.Exception e2)
            {
                ShowMessage.Error(e2.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Activates or closes the grid window, and the warning label always takes the opposite
        /// visibility.
        /// </summary>
        public void SetResultGrid(bool aShowResultGrid)
        {
            this.lblWarning.Visible = !aShowResultGrid;
            if (aShowResultGrid)
            {
                this.tlwResult.Activate();
                return;
            }
            this.tlwResult.Close();
        }

        /// <summary>
        /// Runs or reports one statement according to the mode and returns the log text for it. Any
        /// exception becomes the returned text, so failures show up in the output pane rather than
        /// in a dialog.
        /// </summary>
        private string frmScriptViewer_FExecuteSQLText(string aSQLText)
        {
            bool flag = false;
            string text = string.Empty;
            if (this.FHelper != null)
            {
                try
                {
                    if (this.CurrentUIMode == frmRetrieveResult.TUIMode.AnalyzeTable)
                    {
                        // Only the out success flag decides which message follows the statement;
                        // for example, a successful 'ANALYZE TABLE T;' is logged as 'ANALYZE TABLE
                        // T', a blank line, C_TABLE_ANALYZED and another blank line.
                        text = TXMLOperator.HtmlDecode(this.FHelper.ExecuteNonQuery(aSQLText, true, out flag, false, false));
                        if (flag)
                        {
                            // Every maintenance entry ends with a blank line; btnExecute_Click
                            // trims the last one before adding the footer.
                            text = this.NoSemicolon(aSQLText) + "\r\n\r\n" + this.C_TABLE_ANALYZED + "\r\n\r\n";
                        }
                        else
                        {
                            text = this.NoSemicolon(aSQLText) + "\r\n\r\n" + this.C_TABLE_ANALYZED_FAILURE + "\r\n\r\n";
                        }
                    }
                    else if (this.CurrentUIMode == frmRetrieveResult.TUIMode.ReorganizeIndex)
                    {
                        text += TXMLOperator.HtmlDecode(this.FHelper.ExecuteNonQuery(aSQLText, true, out flag, false, false));
                        if (flag)
                        {
                            text = this.NoSemicolon(aSQLText) + "\r\n\r\n" + this.C_INDEX_ALTERED + "\r\n\r\n";
                        }
                        else
                        {
                            text = this.NoSemicolon(aSQLText) + "\r\n\r\n" + this.C_INDEX_ALTERED_FAILURE + "\r\n\r\n";
                        }
                    }
                    else if (this.CurrentUIMode == frmRetrieveResult.TUIMode.ResultSet)
                    {
                        // BrowseData(true) has already fetched the first range before this handler
                        // runs, so the query is not executed again here and only FHelper.RowCount
                        // is logged.
                        if (this.StatementType == TSQLStatementType.SELECT || (this.StatementType == TSQLStatementType.UNKNOWN && this.SelectState(aSQLText) == "SELECT"))
                        {
                            int rowCount = this.FHelper.RowCount;
                            // A row count of -1 is logged as 0 rows.
                            if (rowCount == -1)
                            {
                                text = string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), string.Format(this.C_ROW_SELECTED, "0"));
                            }
                            else
                            {
                                text = string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), string.Format(this.C_ROW_SELECTED, DisplayFormat.ToDisplay(rowCount)));
                            }
                        }
                        else
                        {
                            // Non-query statements run with the helper's ExecuteUsingSchema
                            // setting; the returned text is logged as the processed count, with an
                            // empty string or "-1" shown as 0.
                            text = TXMLOperator.HtmlDecode(this.FHelper.ExecuteNonQuery(aSQLText, this.FHelper.ExecuteUsingSchema));
                            if (text == string.Empty || text == "-1")
                            {
                                text = string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), string.Format(this.C_ROW_PROCEESS, "0"));
                            }
                            else
                            {
                                text = string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), string.Format(this.C_ROW_PROCEESS, text));
                            }
                            // Non-query results always get a second timestamped line carrying the
                            // C_R0LL_BACK message.
                            text = text + "\r\n" + string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), this.C_R0LL_BACK);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    text = ex.Message;
                }
            }
            return text;
        }

        /// <summary>
        /// Removes every semicolon so the statement reads cleanly in the log; nothing is removed
        /// when there is none or when the first one sits at index 0.
        /// </summary>
        private string NoSemicolon(string aSQL)
        {
            if (aSQL.IndexOf(";") > 0)
            {
                aSQL = aSQL.Replace(";", "");
            }
            return aSQL;
        }

        /// <summary>
        /// Returns the first word of the editor's current text in upper case, splitting on spaces,
        /// parentheses, CR and LF and dropping blank pieces; for example "\r\n  select(a) from t"
        /// gives "SELECT". Callers compare the result with "SELECT" to treat a statement of UNKNOWN
        /// type as a query.
        /// </summary>
        private string SelectState(string aSQL)
        {
            string result = string.Empty;
            char[] separator = new char[]
            {
                ' ',
                '(',
                ')',
                '\r',
                '\n'
            };
            string sQLText = this.sqlTextEditor.SQLText;
            string text = string.Empty;
            string[] array = sQLText.ToUpper().Split(separator);
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            if (array.Length != 0)
            {
                string[] array2 = array;
                for (int i = 0; i < array2.Length; i++)
                {
                    string text2 = array2[i];
                    // Trim also strips tabs, which are not split characters, so "\tselect *" still
                    // yields "SELECT".
                    text = text2.Trim();
                    if (text != string.Empty)
                    {
                        list.Add(text);
                    }
                }
                result = list[0];
            }
            return result;
        }

        /// <summary>
        /// Fetches the next range of rows for FSQList[0] into tblBrowseDataOutput and refreshes the
        /// grid. With IsRefreshData true it first wipes the grid, the collected table and the
        /// paging state and closes the helper's data reader, so fetching restarts at row 0; with
        /// false it appends to what is already shown. Statements not taken as queries get only the
        /// reset.
        /// </summary>
        private void BrowseData(bool IsRefreshData)
        {
            if (IsRefreshData)
            {
                this.Cursor = Cursors.WaitCursor;
                this.tblBrowseDataOutput.Columns.Clear();
                this.tblBrowseDataOutput.Rows.Clear();
                this.grdBrowseData.DataSource = null;
                this.grdViewBrowseData.Columns.Clear();
                this.grdViewBrowseData.RefreshData();
                this.grdViewBrowseData.RefreshData();
                this.BrowserDataOutput = new System.Data.DataTable();
                this.FRowIndex = 0;
                this.PreviousTopRowIndex = 0;
                this.FStartRowIndex = -1;
                this.FEndRowIndex = -1;
                this.FHelper.CloseDataReader();
            }
            // Same query test as in frmScriptViewer_FExecuteSQLText, so both agree on whether rows
            // are fetched or a count is logged.
            if (this.StatementType == TSQLStatementType.SELECT || (this.StatementType == TSQLStatementType.UNKNOWN && this.SelectState(this.FSQList[0]) == "SELECT"))
            {
                try
                {
                    // Bounds advance by 51 indices per call: 0..50 after a refresh, then 51..101,
                    // then 102..152.
                    this.FStartRowIndex = this.FEndRowIndex + 1;
                    this.FEndRowIndex = this.FStartRowIndex + 50;
                    this.BrowserDataOutput.Clear();
                    this.FHelper.GetTableData(this.FSQList[0], this.FStartRowIndex, this.FEndRowIndex, false, this.BrowserDataOutput);
                }
                catch (System.Exception ex)
                {
                    ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
                }
                if (this.BrowserDataOutput == null)
                {
                    this.BrowserDataOutput = new System.Data.DataTable();
                }
                // The collected table takes its schema from the first range, so later ranges must
                // have the same column layout for their ItemArray values to be added.
                if (IsRefreshData || this.tblBrowseDataOutput.Columns.Count <= 0)
                {
                    this.tblBrowseDataOutput = this.BrowserDataOutput.Clone();
                }
                for (int i = 0; i < this.BrowserDataOutput.Rows.Count; i++)
                {
                    this.tblBrowseDataOutput.Rows.Add(this.BrowserDataOutput.Rows[i].ItemArray);
                }
                try
                {
                    if (IsRefreshData)
                    {
                        // Binding happens only on refresh; later ranges reach the grid through the
                        // data update that follows.
                        this.grdBrowseData.DataSource = this.tblBrowseDataOutput;
                    }
                    this.grdViewBrowseData.BeginDataUpdate();
                    this.grdViewBrowseData.RefreshData();
                    this.grdViewBrowseData.EndDataUpdate();
                }
                catch (System.Exception ex)
                {
                    ShowMessage.Warning(ex.Message, MessageBoxButtons.OK);
                }
                // Columns are fitted one by one here and all together again after sorting, so
                // widths follow the newly added rows.
                for (int i = 0; i < this.grdViewBrowseData.Columns.Count; i++)
                {
                    this.grdViewBrowseData.Columns[i].Visible = true;
                    this.grdViewBrowseData.Columns[i].BestFit();
                }
                // The view's sort is captured before it is cleared and reapplied after every page,
                // so appended rows are placed in sorted order rather than at the end.
                this.CurrentBrowsedDataSortInfo?.ClearAndAddRange(this.grdViewBrowseData.SortInfo.Cast<GridColumnSortInfo>().ToArray(), this.grdViewBrowseData.SortInfo.GroupCount);
                this.grdViewBrowseData.SortInfo.Clear();
                if (this.CurrentBrowsedDataSortInfo != null && this.CurrentBrowsedDataSortInfo.Count > 0)
                {
                    for (int i = 0; i < this.CurrentBrowsedDataSortInfo.Count; i++)
                    {
                        this.grdViewBrowseData.SortInfo.Add(this.CurrentBrowsedDataSortInfo[i]);
                    }
                }
                // BeginSort and EndSort make the view apply the re-added sort to the rows just
                // appended.
                this.grdViewBrowseData.BeginSort();
                this.grdViewBrowseData.EndSort();
                this.grdViewBrowseData.BestFitColumns();
            }
        }

        /// <summary>
        /// Maintenance modes show the warning label and close and hide the result window; ResultSet
        /// activates the window if needed and makes it visible.
        /// </summary>
        private void SetUIStyle()
        {
            if (this.FCurrentUIMode != frmRetrieveResult.TUIMode.AnalyzeTable && this.FCurrentUIMode != frmRetrieveResult.TUIMode.ReorganizeIndex)
            {
                if (this.FCurrentUIMode != frmRetrieveResult.TUIMode.ResultSet)
                {
                    return;
                }
                if (!this.tlwResult.Active)
                {
                    this.tlwResult.Activate();
                }
                this.tlwResult.Visible = true;
                return;
            }
            this.lblWarning.Visible = true;
            this.tlwResult.Close();
            this.tlwResult.Visible = false;
        }

        /// <summary>
        /// Optionally re-prompts for bind variables, resets and loads the grid in ResultSet mode,
        /// runs the statements for the current mode, and adds the results between a timestamped
        /// header and a footer line in the output pane.
        /// </summary>
        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            // Skipped on the first click because FRepromptBindVarForm is still false, so the
            // values given to the constructor are used as they are.
            if (this.FRepromptBindVarForm && this.FBindVars != null && this.FBindVars.Count > 0 && this.OnPromptBindVar != null && this.FBindVarFormCallbackData != null)
            {
                if (this.OnPromptBindVar(ref this.FSQList, ref this.FBindVars, this.FBindVarFormCallbackData, this.FOriginalSQLText) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                // The handler may have replaced FSQList, so the editor text is rebuilt from it.
                this.FillSQLText();
            }
            // Assigned on every run, which passes null when the first constructor was used.
            this.FHelper.FBindVars = this.FBindVars;
            if (this.FCurrentUIMode == frmRetrieveResult.TUIMode.ResultSet)
            {
                // A fresh sort collection tied to the view; BrowseData copies the view's current
                // sort into it for each range.
                this.CurrentBrowsedDataSortInfo = new DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection(this.grdViewBrowseData);
                // The first range is fetched before the log is written, so the ResultSet branch
                // below can report the helper's row count.
                this.BrowseData(true);
            }
            try
            {
                int length = 0;
                string text = string.Empty;
                // The header line goes to the output pane at once so it is visible while
                // statements run; length records where it ends so it can be cut from the builder
                // afterwards.
                StringBuilder stringBuilder = new StringBuilder(string.Format(this.cScriptMessage_Title, System.DateTime.Now.ToShortTimeString()));
                if (this.FExecuteSQLText != null)
                {
                    stringBuilder.Append("\r\n");
                    length = stringBuilder.Length;
                    this.medtOutputMessage.Text += stringBuilder.ToString();
                    this.Cursor = Cursors.WaitCursor;
                    this.btnExecute.Enabled = false;
                    switch (this.CurrentUIMode)
                    {
                        case frmRetrieveResult.TUIMode.AnalyzeTable:
                            {
                                // A single statement runs from the editor text rather than from
                                // FSQList and is wrapped in one timestamped line; several
                                // statements run from the list and each result is appended as
                                // returned.
                                if (this.FSQList.Count == 1)
                                {
                                    text = this.FExecuteSQLText(this.sqlTextEditor.SQLText);
                                    stringBuilder.Append(string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), text));
                                }
                                else
                                {
                                    foreach (string aSQLText in this.FSQList)
                                    {
                                        text = this.FExecuteSQLText(aSQLText);
                                        stringBuilder.Append(text);
                                    }
                                }
                                break;
                            }
                        case frmRetrieveResult.TUIMode.ReorganizeIndex:
                            // A header line with an empty message comes first, then one block per
                            // statement.
                            stringBuilder.Append(string.Format(this.cScriptMessage_Content, System.DateTime.Now.ToShortTimeString(), string.Empty));
                            for (int i = 0; i < this.FSQList.Count; i++)
                            {
                                text = this.FExecuteSQLText(this.FSQList[i]);
                                stringBuilder.Append(text);
                            }
                            break;
                        case frmRetrieveResult.TUIMode.ResultSet:
                            // Only the first statement runs in ResultSet mode.
                            text = this.FExecuteSQLText(this.FSQList[0]);
                            stringBuilder.Append(text);
                            break;
                    }
                    // Drops the blank line ending the last block by replacing only within the
                    // final four characters; ResultSet output does not end that way and is left
                    // alone. For example '...ALTERED\r\n\r\n' becomes '...ALTERED', and a line
                    // break, the footer and another line break follow.
                    stringBuilder = stringBuilder.Replace("\r\n\r\n", string.Empty, stringBuilder.Length - "\r\n\r\n".Length, "\r\n\r\n".Length);
                    stringBuilder.Append("\r\n");
                    stringBuilder.Append(this.cScriptMessage_Foot);
                    stringBuilder.Append("\r\n");
                    // Cuts the header already written above so it is not added twice.
                    stringBuilder = stringBuilder.Remove(0, length);
                    this.medtOutputMessage.Text += stringBuilder.ToString();
                }
                // Reached only when no exception escaped, so an earlier failed run does not enable
                // the re-prompt.
                this.FRepromptBindVarForm = true;
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                // The button and cursor are restored whether execution succeeded or not.
                this.btnExecute.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Selects the whole editor text and copies it to the clipboard; nothing is copied when the
        /// editor is empty.
        /// </summary>
        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            this.sqlTextEditor.syeSQLText.SelectedView.Selection.SelectAll();
            if (!string.IsNullOrEmpty(this.sqlTextEditor.syeSQLText.SelectedView.SelectedText))
            {
                this.sqlTextEditor.syeSQLText.SelectedView.CopyToClipboard();
            }
        }

        /// <summary>
        /// Moves the caret to the end after each change so the newest output stays in view.
        /// </summary>
        private void medtOutputMessage_EditValueChanged(object sender, System.EventArgs e)
        {
            this.medtOutputMessage.SelectionStart = this.medtOutputMessage.Text.Length;
            this.medtOutputMessage.ScrollToCaret();
        }

        /// <summary>
        /// Saves the dock layout before closing; pressing Esc also reaches this handler because the
        /// button is the form's CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.SaveLayout();
            base.Close();
        }

        private void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(this.dockManager1, this.fileRunResultForm);
        }

        /// <summary>
        /// Applies the mode's window layout, fills the editor, clears the log and makes the grid
        /// read-only with grouping and user sorting disabled before attaching the shared grid popup
        /// menu.
        /// </summary>
        private void frmRetrieveResult_Load(object sender, System.EventArgs e)
        {
            if (base.IsHandleCreated)
            {
                // Invoke runs SetUIStyle synchronously on the UI thread; when no handle exists yet
                // the call is skipped and the mode's window layout is not applied.
                base.Invoke(new frmRetrieveResult.delegate_GeneralProc(this.SetUIStyle));
            }
            this.FillSQLText();
            this.medtOutputMessage.Text = string.Empty;
            this.grdViewBrowseData.OptionsView.ColumnAutoWidth = false;
            this.grdViewBrowseData.OptionsBehavior.Editable = false;
            this.grdViewBrowseData.OptionsCustomization.AllowGroup = false;
            this.grdViewBrowseData.OptionsCustomization.AllowSort = false;
            this.grdViewBrowseData.OptionsMenu.EnableGroupPanelMenu = false;
            this.grdViewBrowseData.OptionsView.ShowIndicator = false;
            TCommonPopupActions.GridView.AttachMenu(this.barManager1, this.popupMenu1, this.grdViewBrowseData);
            this.LoadLayout();
        }

        /// <summary>
        /// In ResultSet mode the editor shows FSQList[0] followed directly by FSQList[1] when
        /// present, and any further entries are not shown. In the maintenance modes each
        /// FDisplayedSQList entry is appended to the editor's existing text.
        /// </summary>
        private void FillSQLText()
        {
            StringBuilder stringBuilder;
            if (this.FCurrentUIMode != frmRetrieveResult.TUIMode.AnalyzeTable && this.FCurrentUIMode != frmRetrieveResult.TUIMode.ReorganizeIndex)
            {
                if (this.FCurrentUIMode != frmRetrieveResult.TUIMode.ResultSet)
                {
                    return;
                }
                this.sqlTextEditor.SQLText = this.FSQList[0];
                if (this.FSQList.Count > 1)
                {
                    this.sqlTextEditor.SQLText += this.FSQList[1];
                    return;
                }
            }
            else
            {
                stringBuilder = new StringBuilder(this.sqlTextEditor.SQLText);
                foreach (string value in this.FDisplayedSQList)
                {
                    stringBuilder.Append(value);
                }
                this.sqlTextEditor.SQLText = stringBuilder.ToString();
            }
        }

        /// <summary>
        /// Has an empty body, so the layout stored by SaveLayout is not read back here.
        /// </summary>
        private void LoadLayout()
        {
        }

        /// <summary>
        /// Runs whenever the grid's data source is replaced, which BrowseData does on every
        /// refresh.
        /// </summary>
        private void grdViewBrowseData_DataSourceChanged(object sender, System.EventArgs e)
        {
            TCommon.ShowTimeForDateColumnInGridTable(this.grdBrowseData, this.grdViewBrowseData);
        }

        /// <summary>
        /// DateTime values are formatted through DisplayFormat.ToTryParseDisplay, other values
        /// through ToString, and null values keep the grid's default text.
        /// </summary>
        private void grdViewBrowseData_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Value is System.DateTime)
                {
                    e.DisplayText = DisplayFormat.ToTryParseDisplay(e.Value);
                    return;
                }
                e.DisplayText = e.Value.ToString();
            }
        }

        private void grdViewBrowseData_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.popupMenu1, System.Windows.Forms.Control.MousePosition, false, false);
        }

        /// <summary>
        /// Help file and topic are assigned once the form has been shown.
        /// </summary>
        private void frmRetrieveResult_Shown(object sender, System.EventArgs e)
        {
            this.hpConnection.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(this.hpConnection, this, HelpTopics.Retrieve_Result_Set);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their events: the grid, SQL editor and output memo each
        /// sit in a non-closable, non-floating tool window under dockManager1, the three buttons
        /// share a flow panel with Close as the cancel button, and a data set holds the bind
        /// variable, browse output and related database tables with their composite primary keys.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRetrieveResult));
            this.sqlTextEditor = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.grdBrowseData = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewBrowseData = new Quest.Tuning.Common.DevExpressGridView();
            this.medtOutputMessage = new DevExpress.XtraEditors.MemoEdit();
            this.btnCopy = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnExecute = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnClose = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.tlwResult = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.tlwSQLText = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.tlwOutputMessage = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.dsData = new System.Data.DataSet();
            this.tblBindVars = new System.Data.DataTable();
            this.colJobName = new System.Data.DataColumn();
            this.colSQLName = new System.Data.DataColumn();
            this.colSQLText = new System.Data.DataColumn();
            this.colVarName = new System.Data.DataColumn();
            this.colDataType = new System.Data.DataColumn();
            this.colIsNull = new System.Data.DataColumn();
            this.colVarValue = new System.Data.DataColumn();
            this.colJobID = new System.Data.DataColumn();
            this.colSQLID = new System.Data.DataColumn();
            this.colPreviousVarValue = new System.Data.DataColumn();
            this.colBindVarID = new System.Data.DataColumn();
            this.colExeConnection = new System.Data.DataColumn();
            this.colExeSchema = new System.Data.DataColumn();
            this.colRelatedDBTable = new System.Data.DataColumn();
            this.colJobType = new System.Data.DataColumn();
            this.tblBrowseDataOutput = new System.Data.DataTable();
            this.tblRelatedDB = new System.Data.DataTable();
            this.colRelatedDBName = new System.Data.DataColumn();
            this.colRelatedDBConnection = new System.Data.DataColumn();
            this.colRelatedDBSchema = new System.Data.DataColumn();
            this.colID = new System.Data.DataColumn();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.hpConnection = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)this.grdBrowseData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.grdViewBrowseData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.medtOutputMessage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dockManager1).BeginInit();
            this.tlwResult.SuspendLayout();
            this.tlwSQLText.SuspendLayout();
            this.tlwOutputMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dsData).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tblBindVars).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tblBrowseDataOutput).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.tblRelatedDB).BeginInit();
            this.toolWindowContainer2.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.popupMenu1).BeginInit();
            base.SuspendLayout();
            // 
            // sqlTextEditor
            // 
            resources.ApplyResources(this.sqlTextEditor, "sqlTextEditor");
            this.sqlTextEditor.Modified = false;
            this.sqlTextEditor.Name = "sqlTextEditor";
            this.sqlTextEditor.ReadOnly = true;
            this.sqlTextEditor.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditor.ShowOptimizeBatchMenuItem = false;
            this.sqlTextEditor.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditor.ShowOptimizeInQueueBtn = false;
            this.sqlTextEditor.ShowOptimizeInSQLabBtn = false;
            this.sqlTextEditor.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditor.ShowToolBar = false;
            this.sqlTextEditor.SQLText = "";
            // 
            // grdBrowseData
            // 
            resources.ApplyResources(this.grdBrowseData, "grdBrowseData");
            this.grdBrowseData.MainView = this.grdViewBrowseData;
            this.grdBrowseData.Name = "grdBrowseData";
            this.grdBrowseData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
            {
                this.grdViewBrowseData
            });
            // 
            // grdViewBrowseData
            // 
            this.grdViewBrowseData.GridControl = this.grdBrowseData;
            this.grdViewBrowseData.Name = "grdViewBrowseData";
            this.grdViewBrowseData.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewBrowseData.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.grdViewBrowseData_PopupMenuShowing);
            this.grdViewBrowseData.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdViewBrowseData_CustomColumnDisplayText);
            this.grdViewBrowseData.DataSourceChanged += new System.EventHandler(this.grdViewBrowseData_DataSourceChanged);
            // 
            // medtOutputMessage
            // 
            resources.ApplyResources(this.medtOutputMessage, "medtOutputMessage");
            this.medtOutputMessage.Name = "medtOutputMessage";
            this.medtOutputMessage.Properties.ReadOnly = true;
            this.medtOutputMessage.EditValueChanged += new System.EventHandler(this.medtOutputMessage_EditValueChanged);
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.AutosizeGroupID = "frmRetrieveResult";
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnExecute
            // 
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.AutosizeGroupID = "frmRetrieveResult";
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.AutosizeGroupID = "frmRetrieveResult";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.ToolWindowInnerFill;
            this.dockManager1.HostContainerControl = this;
            // 
            // tlwResult
            // 
            this.tlwResult.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwResult.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwResult.Controls.Add(this.grdBrowseData);
            resources.ApplyResources(this.tlwResult, "tlwResult");
            this.tlwResult.DockedSize = new System.Drawing.Size(200, 191);
            this.tlwResult.DockManager = this.dockManager1;
            this.tlwResult.Key = "tlwResult";
            this.tlwResult.Name = "tlwResult";
            // 
            // tlwSQLText
            // 
            this.tlwSQLText.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQLText.Controls.Add(this.sqlTextEditor);
            resources.ApplyResources(this.tlwSQLText, "tlwSQLText");
            this.tlwSQLText.DockedSize = new System.Drawing.Size(533, 200);
            this.tlwSQLText.DockManager = this.dockManager1;
            this.tlwSQLText.Key = "tlwSQLText";
            this.tlwSQLText.Name = "tlwSQLText";
            // 
            // tlwOutputMessage
            // 
            this.tlwOutputMessage.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOutputMessage.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwOutputMessage.Controls.Add(this.medtOutputMessage);
            resources.ApplyResources(this.tlwOutputMessage, "tlwOutputMessage");
            this.tlwOutputMessage.DockedSize = new System.Drawing.Size(194, 245);
            this.tlwOutputMessage.DockManager = this.dockManager1;
            this.tlwOutputMessage.Key = "tlwOutputMessage";
            this.tlwOutputMessage.Name = "tlwOutputMessage";
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("lblWarning.Appearance.ForeColor");
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            // 
            // dsData
            // 
            this.dsData.DataSetName = "BrowseData";
            this.dsData.Tables.AddRange(new System.Data.DataTable[]
            {
                this.tblBindVars,
                this.tblBrowseDataOutput,
                this.tblRelatedDB
            });
            // 
            // tblBindVars
            // 
            this.tblBindVars.Columns.AddRange(new System.Data.DataColumn[]
            {
                this.colJobName,
                this.colSQLName,
                this.colSQLText,
                this.colVarName,
                this.colDataType,
                this.colIsNull,
                this.colVarValue,
                this.colJobID,
                this.colSQLID,
                this.colPreviousVarValue,
                this.colBindVarID,
                this.colExeConnection,
                this.colExeSchema,
                this.colRelatedDBTable,
                this.colJobType
            });
            this.tblBindVars.Constraints.AddRange(new System.Data.Constraint[]
            {
                new System.Data.UniqueConstraint("Constraint1", new string[]
                {
                    "colSQLID",
                    "colJobID",
                    "colBindVarID"
                }, true)
            });
            this.tblBindVars.PrimaryKey = new System.Data.DataColumn[]
            {
                this.colSQLID,
                this.colJobID,
                this.colBindVarID
            };
            this.tblBindVars.TableName = "tblBindVars";
            // 
            // colJobName
            // 
            this.colJobName.AllowDBNull = false;
            this.colJobName.Caption = "Job Name";
            this.colJobName.ColumnName = "colJobName";
            // 
            // colSQLName
            // 
            this.colSQLName.Caption = "SQL Name";
            this.colSQLName.ColumnName = "colSQLName";
            // 
            // colSQLText
            // 
            this.colSQLText.Caption = "SQL Text";
            this.colSQLText.ColumnName = "colSQLText";
            // 
            // colVarName
            // 
            this.colVarName.Caption = "Varviable Name";
            this.colVarName.ColumnName = "colVarName";
            // 
            // colDataType
            // 
            this.colDataType.Caption = "Data Type";
            this.colDataType.ColumnName = "colDataType";
            // 
            // colIsNull
            // 
            this.colIsNull.Caption = "Null";
            this.colIsNull.ColumnName = "colIsNull";
            this.colIsNull.DataType = typeof(bool);
            this.colIsNull.DefaultValue = false;
            // 
            // colVarValue
            // 
            this.colVarValue.Caption = "Value";
            this.colVarValue.ColumnName = "colVarValue";
            // 
            // colJobID
            // 
            this.colJobID.AllowDBNull = false;
            this.colJobID.ColumnName = "colJobID";
            // 
            // colSQLID
            // 
            this.colSQLID.AllowDBNull = false;
            this.colSQLID.ColumnName = "colSQLID";
            this.colSQLID.DataType = typeof(int);
            // 
            // colPreviousVarValue
            // 
            this.colPreviousVarValue.Caption = "colPreviousVarValue";
            this.colPreviousVarValue.ColumnName = "colPreviousVarValue";
            // 
            // colBindVarID
            // 
            this.colBindVarID.AllowDBNull = false;
            this.colBindVarID.ColumnName = "colBindVarID";
            // 
            // colExeConnection
            // 
            this.colExeConnection.ColumnName = "colExeConnection";
            // 
            // colExeSchema
            // 
            this.colExeSchema.ColumnName = "colExeSchema";
            // 
            // colRelatedDBTable
            // 
            this.colRelatedDBTable.ColumnName = "colRelatedDBTable";
            this.colRelatedDBTable.DataType = typeof(object);
            this.colRelatedDBTable.DefaultValue = "null";
            // 
            // colJobType
            // 
            this.colJobType.ColumnName = "colJobType";
            this.colJobType.DataType = typeof(object);
            // 
            // tblBrowseDataOutput
            // 
            this.tblBrowseDataOutput.TableName = "tblBrowseDataOutput";
            // 
            // tblRelatedDB
            // 
            this.tblRelatedDB.CaseSensitive = true;
            this.tblRelatedDB.Columns.AddRange(new System.Data.DataColumn[]
            {
                this.colRelatedDBName,
                this.colRelatedDBConnection,
                this.colRelatedDBSchema,
                this.colID
            });
            this.tblRelatedDB.Constraints.AddRange(new System.Data.Constraint[]
            {
                new System.Data.UniqueConstraint("Constraint1", new string[]
                {
                    "colRelatedDBName",
                    "colRelatedDBConnection",
                    "colRelatedDBSchema"
                }, true)
            });
            this.tblRelatedDB.PrimaryKey = new System.Data.DataColumn[]
            {
                this.colRelatedDBName,
                this.colRelatedDBConnection,
                this.colRelatedDBSchema
            };
            this.tblRelatedDB.TableName = "tblRelatedDB";
            // 
            // colRelatedDBName
            // 
            this.colRelatedDBName.AllowDBNull = false;
            this.colRelatedDBName.Caption = "Database Table";
            this.colRelatedDBName.ColumnName = "colRelatedDBName";
            // 
            // colRelatedDBConnection
            // 
            this.colRelatedDBConnection.AllowDBNull = false;
            this.colRelatedDBConnection.Caption = "Execution Connection";
            this.colRelatedDBConnection.ColumnName = "colRelatedDBConnection";
            // 
            // colRelatedDBSchema
            // 
            this.colRelatedDBSchema.AllowDBNull = false;
            this.colRelatedDBSchema.Caption = "Execution Schema";
            this.colRelatedDBSchema.ColumnName = "colRelatedDBSchema";
            // 
            // colID
            // 
            this.colID.ColumnName = "colID";
            this.colID.DataType = typeof(int);
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwSQLText);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwOutputMessage);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwResult);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnClose);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCopy);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnExecute);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // autoHideTabStripPanel1
            // 
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
            // 
            // autoHideContainer1
            // 
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";
            // 
            // autoHideTabStripPanel2
            // 
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
            // 
            // autoHideContainer2
            // 
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";
            // 
            // autoHideTabStripPanel3
            // 
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
            // 
            // autoHideContainer3
            // 
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";
            // 
            // autoHideTabStripPanel4
            // 
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
            // 
            // autoHideContainer4
            // 
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            // 
            // frmRetrieveResult
            // 
            base.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.btnClose;
            base.Controls.Add(this.toolWindowContainer3);
            base.Controls.Add(this.toolWindowContainer2);
            base.Controls.Add(this.autoHideContainer1);
            base.Controls.Add(this.autoHideContainer2);
            base.Controls.Add(this.toolWindowContainer1);
            base.Controls.Add(this.autoHideContainer3);
            base.Controls.Add(this.autoHideContainer4);
            base.Controls.Add(this.autoHideTabStripPanel2);
            base.Controls.Add(this.autoHideTabStripPanel4);
            base.Controls.Add(this.autoHideTabStripPanel3);
            base.Controls.Add(this.autoHideTabStripPanel1);
            base.Controls.Add(this.lblWarning);
            base.Controls.Add(this.vsFlowLayoutPanel1);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmRetrieveResult";
            base.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmRetrieveResult_Load);
            this.Shown += new System.EventHandler(this.frmRetrieveResult_Shown);
            ((System.ComponentModel.ISupportInitialize)this.grdBrowseData).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.grdViewBrowseData).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.medtOutputMessage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dockManager1).EndInit();
            this.tlwResult.ResumeLayout(false);
            this.tlwSQLText.ResumeLayout(false);
            this.tlwOutputMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dsData).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tblBindVars).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tblBrowseDataOutput).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.tblRelatedDB).EndInit();
            this.toolWindowContainer2.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.popupMenu1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
