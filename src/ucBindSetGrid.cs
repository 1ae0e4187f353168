/*
 * Edits bind-variable value sets in a DevExpress grid. Each row is one CTRBindSet. The first two
 * columns show the set's source and name, and every further column is one CTRBindVar. All cells
 * are unbound: grid events read and write the set's Values list at the variable's position in
 * BindVars. LoadBindSets hands the data in, rebuilds the columns and restores a remembered sort,
 * and SetFlags then sets editability, validation marking and the Modified policy. Typing, batch
 * browse, file import, auto-fill and deletes all update BindSetValidation so per-set invalid
 * reasons stay current. The host delegate FOutsideEndisable is called after loads, cell edits,
 * deletes, new rows and selection changes. The processing counter stops automatic new-row creation
 * while focus is moved by code.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using DevExpress.Utils.Menu;
using System.Reflection;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// User control that owns the grid, a hidden data-type combo box that is laid over a column
    /// header on demand, a popup menu and a tooltip controller; all of them work on the
    /// CTRBindVarSets given to LoadBindSets.
    /// </summary>
    public class ucBindSetGrid : Quest.Tuning.Common.BaseXtraUserControl
    {
        public delegate void void_Bool(Boolean b);

        private DevExpressGridControl gridControl1;
        private DevExpressGridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditNormal;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit_BindSetNameNullText;
        /// <summary>
        /// Last pointer position handled by MouseMove, so hit testing and hint display run only
        /// when the pointer really moves and not on repeated move events at the same spot.
        /// </summary>
        private Point PrevMouse;
        /// <summary>
        /// Rebuilt on every LoadBindSets over the same CTRBindVarSets; it keeps the invalid reason
        /// for each set and must be told of every add, edit and removal.
        /// </summary>
        private BindSetValidation FValidation;
        /// <summary>
        /// Set only through SetFlags; it gates the new-item row, the in-cell editor, the data-type
        /// popup and the new-row outline and prompt text.
        /// </summary>
        private bool FEditable;
        /// <summary>
        /// When true, CustomDrawCell marks invalid sets and cells, and ShowErrorHint explains the
        /// reason for the name column.
        /// </summary>
        private bool FIndicateValidation;
        /// <summary>
        /// Copied into Modified on new user-entered sets; while true, any cell change also marks
        /// its set Modified. PopulateColumns resets it to false.
        /// </summary>
        private bool FModify;
        /// <summary>
        /// Host callback, invoked without a null check from many handlers, so LoadBindSets must
        /// receive a non-null delegate before any edit, selection or deletion occurs.
        /// </summary>
        private delegate_General FOutsideEndisable;
        private CTRBindVarSets FBindVarSets;
        /// <summary>
        /// Counter rather than flag so nested rebuilds and deferred refocusing can overlap; while
        /// above zero, focusing the new-item row does not call AddNewRow.
        /// </summary>
        private int processing;
        /// <summary>
        /// IDs of bind variables whose headers get the extra "new" marker and a wider caption; null
        /// means no variable is marked.
        /// </summary>
        private List<int> FNewBindVarList;
        /// <summary>
        /// Key under which EndSorting stores, and TryLoadSortOrder restores, the sort of the grid
        /// for the current data.
        /// </summary>
        private string FCurrentID;
        /// <summary>
        /// Rewritten on every key press; true only when the last key was Down, so arrowing into the
        /// new-item row does not create an empty set.
        /// </summary>
        private bool IsDownKeyPressed;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditDataType;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnChangeDataType;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.Utils.ImageCollection imageCollection2;
        /// <summary>
        /// Bold font used only to draw the red "!" on the name cell of an invalid set.
        /// </summary>
        private Font FontError = new Font(TCommon.DefaultFont.FontFamily, 10f, FontStyle.Bold);
        /// <summary>
        /// tagName and tagFlag are sentinel objects put in column Tag and compared by reference,
        /// which is how the name and source columns are told apart from bind-variable columns,
        /// whose Tag is the CTRBindVar itself.
        /// </summary>
        private object tagName = new object();
        private object tagFlag = new object();
        /// <summary>
        /// Per-ID memory of the first sorted column (its order and its Tag); it lives as long as
        /// the control, so switching IDs through LoadBindSets restores each one's last sort.
        /// </summary>
        private Dictionary<string, Tuple<ColumnSortOrder, object>> DictSort = new Dictionary<string, Tuple<ColumnSortOrder, object>>();
        
        public ucBindSetGrid()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The grid is built in code after InitializeComponent, so it is added to Controls
                // after the combo box and bar dock controls created there.
                InitGrid();
                // imageComboBoxEditDataType
                imageComboBoxEditDataType.Visible = false;

                // Puts the change-data-type button into popupMenu1 without a group separator;
                // Endisable later sets its caption, enabled state and visibility.
                AddPopupMenuItem(btnChangeDataType, false);

                //setup font
                CustomFontUtil.Subscribe(CustomFontUserType.DataGrid, gridView1);
            }
        }
        /// <summary>
        /// create and initialize grid
        /// </summary>
        private void InitGrid()
        {
            // This editor is handed to every cell except the source column by CustomRowCellEdit;
            // its Leave handler posts the typed value so it reaches SetData when the editor loses
            // focus.
            repositoryItemTextEditNormal = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEditNormal.AutoHeight = false;
            repositoryItemTextEditNormal.Leave += repositoryItemTextEditNormal_Leave;

            // Registered with the grid but never assigned to a column; CustomDrawCell only
            // compares display text against its NullText.
            repositoryItemTextEdit_BindSetNameNullText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit_BindSetNameNullText.AutoHeight = false;
            gridView1 = new DevExpressGridView();
            gridView1.Appearance.EvenRow.BackColor = Color.AliceBlue;
            gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            gridView1.Appearance.OddRow.BackColor = Color.White;
            gridView1.Appearance.OddRow.Options.UseBackColor = true;
            gridView1.GridControl = gridControl1;
            gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gridView1.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            gridView1.OptionsBehavior.FocusLeaveOnTab = true;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            // With UseTabKey off and FocusLeaveOnTab on, Tab moves focus out of the grid while
            // Enter moves to the next column.
            gridView1.OptionsNavigation.UseTabKey = false;
            // Multi-selection is needed because BrowseData and DeleteBindSet act on every selected
            // row, and CustomDrawCell treats selected rows differently for unused variables.
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.EnableAppearanceEvenRow = true;
            gridView1.OptionsView.EnableAppearanceOddRow = true;
            // Every event that drives data, drawing, sorting and hints is wired here;
            // CustomUnboundColumnData is the only path between the grid and the set values.
            gridView1.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.CustomDrawColumnHeader += gridView1_CustomDrawColumnHeader;
            gridView1.CustomDrawCell += gridView1_CustomDrawCell;
            gridView1.RowStyle += gridView1_RowStyle;
            gridView1.CustomRowCellEdit += gridView1_CustomRowCellEdit;
            gridView1.TopRowChanged += gridView1_TopRowChanged;
            gridView1.PopupMenuShowing += gridView1_PopupMenuShowing;
            gridView1.SelectionChanged += gridView1_SelectionChanged;
            gridView1.ShowingEditor += gridView1_ShowingEditor;
            gridView1.InitNewRow += gridView1_InitNewRow;
            gridView1.EndSorting += gridView1_EndSorting;
            gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
            gridView1.FocusedColumnChanged += gridView1_FocusedColumnChanged;
            gridView1.CellValueChanged += gridView1_CellValueChanged;
            gridView1.ValidateRow += gridView1_ValidateRow;
            gridView1.CustomColumnSort += gridView1_CustomColumnSort;
            gridView1.CustomUnboundColumnData += gridView1_CustomUnboundColumnData;
            gridView1.CustomColumnDisplayText += gridView1_CustomColumnDisplayText;
            gridView1.MouseDown += gridView1_MouseDown;
            gridView1.MouseMove += gridView1_MouseMove;
            gridView1.MouseLeave += gridView1_MouseLeave;
            gridView1.LostFocus += gridView1_LostFocus;
            gridView1.KeyDown += GridView1_KeyDown1;
            
            // Fills the whole control; the view created above becomes its main view and the two
            // text editors join its repository.
            gridControl1 = new DevExpressGridControl();
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.MainView = this.gridView1;
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditNormal,
            this.repositoryItemTextEdit_BindSetNameNullText});

            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                            this.gridView1});
            gridControl1.Paint += gridControl1_Paint;

            this.Controls.Add(gridControl1);

        }

        void GridView1_KeyDown1(object sender, KeyEventArgs e)
        {
            // Cleared first so that only a Down press leaves the flag set; any other key resets
            // it.
            IsDownKeyPressed = false;
            if (e.KeyCode == Keys.Down)
                IsDownKeyPressed = true;
            // Enter on an empty new-item row moves focus to another row and back to the new-item
            // row; that second focus change re-raises FocusedRowChanged, which calls AddNewRow
            // because the key was not Down.
            if(e.KeyCode==Keys.Return && gridView1.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle && gridView1.GetRow(gridView1.FocusedRowHandle) == null)
            {
                gridView1.FocusedRowHandle = gridView1.RowCount - 2;
                gridView1.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
            }
        }

        public void AttachCommonMenuItemInPopup()
        {
            // Adds the shared grid actions to popupMenu1; PopupMenuShowing later disables the sort
            // entries inside that shared functions submenu.
            TCommonPopupActions.GridView.AttachMenu(barManager1, popupMenu1, gridView1);
        }

        /// <summary>
        /// Load BindSets information
        /// </summary>
        /// <param name="id">ID for sorting</param>
        /// <param name="bindsets">data to be read from</param>
        /// <param name="outsideEndisable">notification delegate for endisabling outside controls</param>
        /// <param name="newBindVarList">list of newly added bindvars, these will be highlighted</param>
        public void LoadBindSets(string id, CTRBindVarSets bindsets, delegate_General outsideEndisable, List<int> newBindVarList)
        {
            // Order matters: FNewBindVarList and FValidation must be set before PopulateColumns,
            // which measures captions with the former and calls ValidateAll on the latter;
            // TryLoadSortOrder needs the new columns; the host is notified last.
            this.FCurrentID = id;
            FValidation = new BindSetValidation(bindsets);
            FBindVarSets = bindsets;
            FOutsideEndisable = outsideEndisable;
            FNewBindVarList = newBindVarList;
            PopulateColumns();
            TryLoadSortOrder(id);
            FOutsideEndisable();            
        }

        /// <summary>
        /// Add columns from BindVarSets
        /// </summary>
        private void PopulateColumns()
        {
            //properties
            imageComboBoxEditDataType.Visible = false;

            // A null source leaves the existing columns, data and validation untouched.
            if (FBindVarSets == null)
                return;

            TCommon.SuspendLayoutCascade(this);
            processing++;

            gridView1.BeginUpdate();
            // The unbound-data handler is detached while the data source is dropped and the
            // columns cleared, and is reattached before new columns exist.
            gridView1.CustomUnboundColumnData -= this.gridView1_CustomUnboundColumnData;
            gridControl1.DataSource = null;
            gridView1.Columns.Clear();
            gridView1.CustomUnboundColumnData += this.gridView1_CustomUnboundColumnData; //very time consuming when importing from file
           
            // Item value and caption are both the type string, so the combo box's EditValue is
            // exactly the string later stored in CTRBindVar.DataType.
            imageComboBoxEditDataType.Properties.Items.Clear();
            foreach (var txt in TOracleCommon.BindVarDataTypes)
            {
                imageComboBoxEditDataType.Properties.Items.Add(new ImageComboBoxItem(txt.ToString(), txt.ToString()));               
            }

            //first column is featurewise bindsets source
            DevExpress.XtraGrid.Columns.GridColumn dataTypeSource = gridView1.Columns.Add();
            {
                dataTypeSource.Caption = rcCustomTestRun.BindSetGrid_DataSource; //"&Source";
                // FieldName is the column count just after adding, so the source column gets "1",
                // the name column "2" and bind-variable columns "3", "4" and so on; unbound
                // columns only need these names to be distinct.
                dataTypeSource.FieldName = gridView1.Columns.Count.ToString();
                dataTypeSource.VisibleIndex = 0;
                dataTypeSource.Width = 26;
                dataTypeSource.UnboundType = DevExpress.Data.UnboundColumnType.Object;
                dataTypeSource.Tag = tagFlag;
                
                dataTypeSource.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                dataTypeSource.OptionsColumn.AllowMove = false;
                dataTypeSource.OptionsColumn.AllowShowHide = false;
                dataTypeSource.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                // Custom sort mode routes every sort of this column through
                // gridView1_CustomColumnSort; the same is set for the name and bind-variable
                // columns.
                dataTypeSource.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

                // CustomRowCellEdit does not replace the editor of the source column, so this
                // read-only editor stays with it; AllowFocus false also keeps BrowseData and the
                // data-type button off this column.
                DevExpress.XtraEditors.Repository.RepositoryItemTextEdit readOnlyEdit = gridControl1.RepositoryItems.Add("TextEdit") as DevExpress.XtraEditors.Repository.RepositoryItemTextEdit;
                readOnlyEdit.ReadOnly = true;
                dataTypeSource.ColumnEdit = readOnlyEdit;
                dataTypeSource.OptionsColumn.AllowEdit = false;
                dataTypeSource.OptionsColumn.AllowFocus = false;
            }
        
            //2nd column is test run name
            DevExpress.XtraGrid.Columns.GridColumn testRunName = gridView1.Columns.Add();
            {
                testRunName.Caption = rcCustomTestRun.BindSetGrid_SetName; // "&Name";
                testRunName.FieldName = gridView1.Columns.Count.ToString();
                testRunName.VisibleIndex = 1;
                testRunName.Width = 150;
                testRunName.UnboundType = DevExpress.Data.UnboundColumnType.Object;  
                testRunName.Tag = tagName;
                
                testRunName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                testRunName.OptionsColumn.AllowMove = false;
                testRunName.OptionsColumn.AllowShowHide = false;
                testRunName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                testRunName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }

            //columns for bindvars
            for (int i = 0; i < FBindVarSets.BindVars.Count; i++)
            {
                CTRBindVar curr = FBindVarSets.BindVars[i];
                if (curr.InUse())
                    AddColumn(curr);
            }
            //include other columns which are not in use
            for (int i = 0; i < FBindVarSets.BindVars.Count; i++)
            {
                CTRBindVar curr = FBindVarSets.BindVars[i];
                if (!curr.InUse())
                    AddColumn(curr);
            }
            // All sets are validated before binding, so the first paint already has the invalid
            // reasons for FIndicateValidation.
            FValidation.ValidateAll();

            gridControl1.DataSource = FBindVarSets.BindSets;
            gridView1.EndUpdate();
            processing--;
            // Modified tracking is switched off on every rebuild; a caller that wants it must call
            // SetFlags after LoadBindSets.
            FModify = false;
            if (FBindVarSets.BindVars.Count > 0)
            {
                // Focus goes to the column of BindVars[0], which is not the first visible
                // bind-variable column when that variable is unused.
                GridColumn column = FindColumn(gridView1, FBindVarSets.BindVars[0]);
                gridView1.FocusedColumn = column;
            }

            TCommon.ResumeLayoutCascade(this);
            
        }

        private void AddColumn(CTRBindVar curr)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = gridView1.Columns.Add();
            // The header font and character trimming are set per column because
            // CustomDrawColumnHeader draws the text itself and SpecialColumnCaption measures
            // against this font.
            col.Width = 230;
            Font f = TCommon.DefaultFont;
            col.AppearanceHeader.Font = f;
            col.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.Character;
            col.AppearanceHeader.Options.UseFont = true;
            col.AppearanceHeader.Options.UseTextOptions = true;

            SpecialColumnCaption(curr, col);
            // Same FieldName rule as the first two columns; the column count after adding is both
            // its name and its visible index, so each new column lands after those already
            // present.
            col.FieldName = gridView1.Columns.Count.ToString();
            col.VisibleIndex = gridView1.Columns.Count;
            col.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            col.Tag = curr;
            // Columns of unused variables are read-only and not editable; ShowingEditor also
            // cancels their editor, and CustomDrawCell greys them.
            col.OptionsColumn.ReadOnly = !curr.InUse();
            col.OptionsColumn.AllowEdit = curr.InUse();
            col.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            col.OptionsColumn.AllowShowHide = false;

            col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }

        //the caption is made of blank spaces as wide as the custom drawn header text
        private void SpecialColumnCaption(CTRBindVar curr, DevExpress.XtraGrid.Columns.GridColumn col)
        {
            // The real caption is a run of figure spaces (U+2007), so the grid's own layout and
            // best-fit widths match the width of the custom-drawn text. s1 is the width of the
            // whole header text and s2 the average width of one figure space measured over ten.
            // Example: text 120 px wide and spaces 6 px each gives 120 / 6 + 1 = 21 spaces.
            string str1, str2, str3;
            int strecher = 1;
            int datatypesample = 10;

            GetHeaderStrings(curr, out str1, out str2, out str3);
            string sample = str1 + " " + str2;
            // The "new" marker is counted in the width only for variables in FNewBindVarList,
            // which is the same rule GetHeaderStrings uses to draw it.
            if (FNewBindVarList != null)
                if (FNewBindVarList.Contains(curr.ID))
                    sample = sample + " " + str3;
            float s1 = TCommon.MeasureString(sample, col.AppearanceHeader.Font).Width;
            float s2 = ((TCommon.MeasureString(string.Empty.PadRight(datatypesample, '\u2007'), col.AppearanceHeader.Font).Width) / datatypesample);
            col.Caption = string.Empty.PadRight((int)(s1 / s2) + strecher, '\u2007');
            // The tooltip holds the readable text, since the caption itself is blank.
            col.ToolTip = sample;
        }

        private void gridView1_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // Three kinds of column are sorted three ways: the name column by set ID, the source
            // column by Flag, and bind-variable columns by their data type. Ties on a value
            // column, or a value column whose comparison never runs, fall through to an ID
            // compare, which gives a stable order.
            bool bIDCompare = false;
            bool bFlagCompare = false;
            if (e.Column.Tag == tagName)
            {
                bIDCompare = true;
            }
            else if (e.Column.Tag == tagFlag)
            {
                bFlagCompare = true;
            }
            else
            {
                CTRBindVar bv = e.Column.Tag as CTRBindVar;
                string str1 = e.Value1 as string;
                string str2 = e.Value2 as string;

                // "NUMBER" must match exactly. A value that fails TryParse, including an empty
                // one, sorts as 0, so "abc" and "0" compare equal and are then ordered by ID.
                if (bv.DataType == "NUMBER")
                {
                    double d1, d2;
                    double.TryParse(str1, out d1);
                    double.TryParse(str2, out d2);
                    e.Result = Comparer<double>.Default.Compare(d1, d2);
                    e.Handled = true;
                }
                else if (bv.DataType.StartsWith("Date"))
                {
                    string format;
                    Devart.Data.Oracle.OracleDate o1, o2;
                    if
                    (
                        TDBAccessHelper.GetOracleDateTimeFormat(bv.DataType, out format) &&
                        TDBAccessHelper.ParseOracleDate(str1, format, out o1) &&
                        TDBAccessHelper.ParseOracleDate(str2, format, out o2)
                    )
                    {
                        e.Result = Comparer<DateTime>.Default.Compare(o1.Value, o2.Value);
                        e.Handled = true;
                    }
                }
                else
                {
                    // Default string comparer: culture-aware, with null ordered before any string.
                    e.Result = Comparer<string>.Default.Compare(str1, str2);
                    e.Handled = true;
                }
            }

            // The source column returns here without an ID tie-break.
            if (bFlagCompare)
            {
                CTRBindSet b1 = e.RowObject1 as CTRBindSet;
                CTRBindSet b2 = e.RowObject2 as CTRBindSet;
                e.Result = Comparer<int>.Default.Compare(b1.Flag, b2.Flag);
                e.Handled = true;
                return;
            }


            // Runs for the name column and for any value compare that came out equal.
            if (bIDCompare || e.Result == 0)
            {
                CTRBindSet b1 = e.RowObject1 as CTRBindSet;
                CTRBindSet b2 = e.RowObject2 as CTRBindSet;
                e.Result = Comparer<int>.Default.Compare(b1.ID, b2.ID);
                e.Handled = true;
            }
        }


        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Only bind-variable columns are drawn by hand; the source and name columns keep the
            // default header.
            if (e.Column == null)            
                return;            
            CTRBindVar curr = e.Column.Tag as CTRBindVar;
            if (curr == null)            
                return;
            

            //double-background approach
            Rectangle recb = e.Bounds;
            // The header background is drawn twice: an outer gradient over the slightly shrunk
            // bounds and an inner gradient one pixel inside it, with a light top line and a darker
            // bottom line. The pressed state swaps in darker colours.
            recb = new Rectangle(recb.X, recb.Y + 2, recb.Width - 1, recb.Height - 3);
            Rectangle rec1 = recb;
            Rectangle rec2 = recb;
            Rectangle rec3 = recb;
            rec2.Inflate(-1, -1);

            LinearGradientBrush brush1 = null;
            LinearGradientBrush brush2 = null;
            Pen pen1 = null;
            Pen pen2 = null;
            if (e.Info.State != DevExpress.Utils.Drawing.ObjectState.Pressed)
            {
                brush1 = new LinearGradientBrush(rec1, Color.FromArgb(255, 255, 255), Color.FromArgb(245, 246, 249), LinearGradientMode.Vertical);
                brush2 = new LinearGradientBrush(rec2, Color.FromArgb(240, 241, 247), Color.FromArgb(219, 222, 235), LinearGradientMode.Vertical);
                pen1 = new Pen(Color.FromArgb(255, 255, 255));
                pen2 = new Pen(Color.FromArgb(201, 206, 226));
            }
            else
            {
                brush1 = new LinearGradientBrush(rec1, Color.FromArgb(241, 242, 247), Color.FromArgb(246, 247, 250), LinearGradientMode.Vertical);
                brush2 = new LinearGradientBrush(rec2, Color.FromArgb(197, 202, 223), Color.FromArgb(220, 223, 236), LinearGradientMode.Vertical);
                pen1 = new Pen(Color.FromArgb(197, 202, 223));
                pen2 = new Pen(Color.FromArgb(201, 206, 226));

            }

            e.Graphics.FillRectangle(brush1, rec1);
            e.Graphics.FillRectangle(brush2, rec2);
            e.Graphics.DrawLine(pen1, rec2.X, rec2.Y - 1, rec2.X + rec2.Width - 1, rec2.Y - 1);
            e.Graphics.DrawLine(pen2, rec2.X, rec2.Y + rec2.Height - 1, rec2.X + rec2.Width - 1, rec2.Y + rec2.Height - 1);

            Rectangle r = e.Bounds;
            // The border rectangle is widened one pixel to the left so it overlaps the
            // neighbouring header's edge.
            r = new Rectangle(r.X - 1, r.Y, r.Width + 1, r.Height);


            System.Windows.Forms.ControlPaint.DrawBorder(e.Graphics, r, Color.FromArgb(146, 155, 196), ButtonBorderStyle.Solid);

            var viewInfo = gridView1.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
            DevExpress.XtraGrid.Drawing.GridColumnInfoArgs cinfo = null;
            if (viewInfo != null)
            {
                cinfo = viewInfo.ColumnsInfo[e.Column];
            }
            if (cinfo == null)
                return;

            //the rest: custom grid has "▴" at start of text, for sorted column
            DevExpress.XtraGrid.Views.Grid.Drawing.GridElementsPainter painter = cinfo.GetType().GetProperty(Prop.ElementsPainter.ToString(),
                            BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cinfo, null) as DevExpress.XtraGrid.Views.Grid.Drawing.GridElementsPainter;
            // Inner elements are cleared so the default caption and glyph are not painted; only
            // the sort arrow is added back, and only when the column is sorted.
            e.Info.InnerElements.Clear();
            if (e.Column.SortOrder != ColumnSortOrder.None)
            {
                DevExpress.Utils.Drawing.SortedShapeObjectInfoArgs sinfo = new DevExpress.Utils.Drawing.SortedShapeObjectInfoArgs();
                sinfo.Ascending = e.Column.SortOrder == ColumnSortOrder.Ascending;
                e.Info.InnerElements.Add(painter.SortedShape, sinfo);
            }

            //header text
            int col_width_crop = 5; //"▴" width, so it will not too near the string

            // Both bounds lose 5 px on the right before the inner elements are laid out, so the
            // glyph sits clear of the text drawn afterwards.
            Rectangle nibounds = new Rectangle(((DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)e.Info).Bounds.X, ((DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)e.Info).Bounds.Y, ((DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)e.Info).Bounds.Width - col_width_crop, ((DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)e.Info).Bounds.Height);
            Rectangle cebounds = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - col_width_crop, e.Bounds.Height);

            e.Info.InnerElements.CalcBounds(e.Info, null, nibounds, cebounds);
            e.Painter.DrawObject(e.Info);

            //custom caption header
            StringFormat stringFormat = TOracleCommon.CustomDrawCellDrawStringFormat;
            string str1, str2, str3;
            GetHeaderStrings(curr, out str1, out str2, out str3);
            // The three strings are drawn over the painted header. The layout comes from
            // GetHeaderRects, the same method the mouse handlers use to hit-test the data-type
            // part.
            GetHeaderRects(e.Column, str1, str2, str3, out rec1, out rec2, out rec3);
            
            
          
            // The name is black, the type is blue and underlined as a link to the type popup, and
            // the "new" marker is green italic; for an unused variable all three are grey. Handled
            // stops DevExpress from drawing over them.
            e.Appearance.DrawString(e.Cache, str1, rec1, TCommon.DefaultFont, curr.InUse() ? Brushes.Black : Brushes.Gray, stringFormat);
            e.Appearance.DrawString(e.Cache, str2, rec2, TCommon.DefaultFontUnderline, curr.InUse() ? Brushes.Blue : Brushes.Gray, stringFormat);
            e.Appearance.DrawString(e.Cache, str3, rec3, TCommon.DefaultFontItalic, curr.InUse() ? Brushes.Green : Brushes.Gray, stringFormat);
            e.Handled = true;
        }

        #region "Header Caption Custom Draw"

        private void GetHeaderRects(GridColumn gc, string str1, string str2, string str3, out Rectangle r1, out Rectangle r2, out Rectangle r3)
        {
            var viewInfo = gc.View.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
            DevExpress.XtraGrid.Drawing.GridColumnInfoArgs cinfo = viewInfo.ColumnsInfo[gc];
            // A sorted column reserves 20 px on the right for the sort glyph, so the type and
            // "new" texts are clipped sooner.
            Rectangle bo = new Rectangle(cinfo.Bounds.X, cinfo.Bounds.Y, cinfo.Bounds.Width - (gc.SortOrder == ColumnSortOrder.None ? 0 : 20),
                cinfo.Bounds.Height);

            int xmargin = 5;

            //measure string1 caption
            int sizeheader1 = TextRenderer.MeasureText(str1, TCommon.DefaultFont).Width - 4; //no idea why this string move right

            int sizeheader2 = TextRenderer.MeasureText(str2, TCommon.DefaultFont).Width;

            int sizeheader3 = TextRenderer.MeasureText(str3, TCommon.DefaultFont).Width;

            r1 = new Rectangle(bo.X + xmargin, bo.Y, sizeheader1, bo.Height);
            r2 = new Rectangle(r1.X + sizeheader1, r1.Y, Math.Min(sizeheader2, bo.Width - r1.Width) - xmargin, r1.Height);
            r3 = new Rectangle(r2.X + sizeheader2, r2.Y, Math.Min(sizeheader3, bo.Width - r1.Width - r2.Width) - xmargin, r2.Height);

        }

        private void GetHeaderStrings(CTRBindVar bv, out string str1, out string str2, out string str3)
        {
            str1 = bv.Name;
            // A variable with no type shows the select-type prompt in parentheses in place of the
            // type name, so the clickable part always has text.
            str2 = "(" + ((!String.IsNullOrWhiteSpace(bv.DataType)) ? bv.DataType : rcCustomTestRun.BindSetGrid_SelectDataType) + ")";
            // The marker is empty unless FNewBindVarList contains the variable's ID.
            str3 = (FNewBindVarList != null) ? ((FNewBindVarList.Contains(bv.ID)) ? rcCustomTestRun.BindSetGrid_New : String.Empty) : String.Empty;
        }

        #endregion "Header Caption Custom Draw"

        private string GetSourceStr(int intFlag)
        {
            string strResult = string.Empty;

            // Flag codes: -2 shows nothing, -1 SQL detail, 0 file import, 1 user input, 2
            // auto-fill; any other value falls back to user input.
            switch (intFlag)
            {
                case -2:
                    strResult = string.Empty;
                    break;
                case -1:
                    strResult = rcCustomTestRun.BindSetGrid_FromSQLDetail;
                    break;
                case 0:
                    strResult = rcCustomTestRun.BindSetGrid_ImportFromFile;
                    break;
                case 1:
                    strResult = rcCustomTestRun.BindSetGrid_UserInput;
                    break;
                case 2:
                    strResult = rcCustomTestRun.BindSetGrid_AutoFill;
                    break;
                default:
                    strResult = rcCustomTestRun.BindSetGrid_UserInput;
                    break;
            }
            return strResult;
        }

        private void GetSourceHintStr(Int32 intFlag, Boolean bolModified, out string strDesc, out string strHint)
        {
            // Same flag codes as GetSourceStr. Modified selects the "modify" variant of each hint.
            // For -2 the header is empty, which ShowErrorHint takes as no hint at all.
            switch (intFlag)
            {
                case -2:
                    strDesc = string.Empty;
                    strHint = string.Empty;
                    break;
                case -1:
                    strDesc = rcCustomTestRun.BindSetGrid_FromSQLDetail;
                    if (bolModified)
                        strHint = rcCustomTestRun.BindSetGrid_FromSQLDetailModifyHint;
                    else
                        strHint = rcCustomTestRun.BindSetGrid_FromSQLDetailHint;
                    break;
                case 0:
                    strDesc = rcCustomTestRun.BindSetGrid_ImportFromFile;
                    if (bolModified)
                        strHint = rcCustomTestRun.BindSetGrid_ImportFromFileModifyHint;
                    else
                        strHint = rcCustomTestRun.BindSetGrid_ImportFromFileHint;
                    break;
                case 1:
                    strDesc = rcCustomTestRun.BindSetGrid_UserInput;
                    if (bolModified)
                        strHint = rcCustomTestRun.BindSetGrid_UserInputModifyHint;
                    else
                        strHint = rcCustomTestRun.BindSetGrid_UserInputHint;
                    break;
                case 2:
                    strDesc = rcCustomTestRun.BindSetGrid_AutoFill;
                    if (bolModified)
                        strHint = rcCustomTestRun.BindSetGrid_AutoFillModifyHint;
                    else
                        strHint = rcCustomTestRun.BindSetGrid_AutoFillHint;
                    break;
                default:
                    strDesc = rcCustomTestRun.BindSetGrid_UserInput;
                    if (bolModified)
                        strHint = rcCustomTestRun.BindSetGrid_UserInputModifyHint;
                    else
                        strHint = rcCustomTestRun.BindSetGrid_UserInputHint;
                    break;
            }
        }


        #region "Grid view custom drawing"

        private Rectangle GetCellRect(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle, DevExpress.XtraGrid.Columns.GridColumn column)
        {
            // Returns Rectangle.Empty when the cell is not in the current view info, for example
            // when it is scrolled out of view.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo CellInfo = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)view.GetViewInfo()).GetGridCellInfo(rowHandle, column);
            if (CellInfo != null)
                return CellInfo.Bounds;
            return Rectangle.Empty;
        }


        void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Data rows and the new-item row take separate paths; in a data row, a row object that
            // is not a CTRBindSet only gets the null-text colour.
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle)
            {
                CTRBindSet bs = gridView1.GetRow(e.RowHandle) as CTRBindSet;
                if (bs != null)
                {
                    CTRBindVar bv = e.Column.Tag as CTRBindVar;

                    // Empty values in bind-variable cells are shown as the NULL text in the null
                    // colour; the name and source columns keep their own text.
                    if (!IsBindSetNameColumn( e.Column) && !IsBindSetFlagColumn(e.Column) && string.IsNullOrEmpty(e.CellValue as string))
                    {
                        e.Appearance.ForeColor = Quest.Tuning.Common.CommonUserCtrls.ucBindVars.NullColor;
                        e.DisplayText = rcCommon.NULL;
                    }

                    if (IsBindSetFlagColumn(e.Column))
                    {
                        string strSource = GetSourceStr(bs.Flag);
                        if(bs.Modified)
                        {
                            // A modified set gets a green background over the whole source cell,
                            // whose bounds come from GetCellRect for Columns[0], the source
                            // column, since PopulateColumns adds it first.
                            using (Pen pen1 = new Pen(Color.Red, 1))
                            {
                                Rectangle r1 = e.Bounds;
                                r1.Width -= 1;
                                r1.Height -= 1;
                                r1 = GetCellRect(gridView1, e.RowHandle, gridView1.Columns[0]);
                                e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.FromArgb(141, 198, 63)), r1);
                            }
                        }

                        e.DisplayText = "";
                        Rectangle textOffset = e.Bounds;
                        // Icon index is Flag + 1 for plain sets and Flag + 5 for modified ones. By
                        // the key names set in InitializeComponent, this maps flags -1 to 2 onto
                        // images 0 to 3 and their "_New" forms 4 to 7. Example: an imported set
                        // (Flag 0) uses image 1, or 5 once modified. Flag -2 draws no icon.
                        if(bs.Flag > -2)
                        {
                            if(bs.Modified)
                            {
                                e.Graphics.DrawImageUnscaled(imageCollection2.Images[bs.Flag + 5], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                            }
                            else
                            {
                                e.Graphics.DrawImageUnscaled(imageCollection2.Images[bs.Flag + 1], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                            }
                        }
                        // The source text always starts 24 px in, after the icon slot, even when
                        // no icon is drawn.
                        textOffset.X += 24;
                        textOffset.Width -= 24;
                        if (bs.Modified)
                        {
                            e.Appearance.DrawString(e.Cache, strSource, textOffset, new SolidBrush(Color.Black), TOracleCommon.CustomDrawCellDrawStringFormat);
                        }
                        else
                        {
                            e.Appearance.DrawString(e.Cache, strSource, textOffset, new SolidBrush(Color.DarkGray), TOracleCommon.CustomDrawCellDrawStringFormat);
                        }
                    }

                    // Which cells show an invalid set depends on the column: the name cell always
                    // gets the mark, but a value cell is tinted only when that cell causes the
                    // reason.
                    if (FIndicateValidation)
                    {
                        //Must highlight invalid cells,
                        BindSetInvalidReason reason = FValidation.GetInvalidReason(bs);
                        if (reason != BindSetInvalidReason.None)
                        {
                            if (IsBindSetNameColumn(e.Column)) //the name column, indicate the whole bindset
                            {

                                Point p = e.Bounds.Location;
                                p.Offset(e.Bounds.Width - 10, 0);
                                e.Graphics.DrawString('!'.ToString(), FontError, new SolidBrush(Color.Red), p);
                            }
                            else if (!(IsBindSetFlagColumn(e.Column))) //the cell is a value regarding one bindvar, indicate only the cell
                            {
                                // An IncorrectDataType set tints only cells whose value does not
                                // fit the column's type. A NoDataType set tints only columns
                                // without a type. Name and duplicate reasons tint no value cell.
                                Boolean bolHighlightError = false;
                                switch (reason)
                                {
                                    case BindSetInvalidReason.IncorrectDataType:
                                        if (!FValidation.IsValidDataType(bs, bv))
                                            bolHighlightError = true;
                                        break;
                                    case BindSetInvalidReason.NoDataType:
                                        if (!FValidation.HasDataType(bv))
                                            bolHighlightError = true;
                                        break;
                                }

                                if (bolHighlightError)
                                {
                                    e.Appearance.ForeColor = Color.Black;
                                    e.Appearance.BackColor = Color.FromArgb(255, 242, 242);
                                }
                            }
                        }
                    }

                    //disable editor for autofill with no variable inuse
                    if (!(gridView1.IsRowSelected(e.RowHandle)) && bv != null)
                    {
                        if (!bv.InUse())
                        {
                            e.Appearance.ForeColor = Color.Gray;
                            e.Appearance.BackColor = Color.WhiteSmoke;
                        }
                    }

                }
                else
                {
                    //null text for bindset name
                    if(e.DisplayText == repositoryItemTextEdit_BindSetNameNullText.NullText)
                    {
                        e.Appearance.ForeColor = Quest.Tuning.Common.CommonUserCtrls.ucBindVars.NullColor;
                    }
                }

            }
            else
            {
                // The new-item row shows the add-a-set prompt in the name column only while
                // editable and not focused; once focused, the row is being edited and the prompt
                // would cover it.
                if (gridView1.FocusedRowHandle != DevExpress.XtraGrid.GridControl.NewItemRowHandle && FEditable && IsBindSetNameColumn(e.Column))
                {
                    Point p = e.Bounds.Location;
                    p.Offset(0, 2);
                    e.Graphics.DrawString(rcCustomTestRun.BindSetGrid_ClickHereToAddANewSetOfBindValues, this.Font,
                        new SolidBrush(Color.DarkGray), p);
                }

                // The source column of the new-item row is drawn here as well, with grey text
                // whatever the Modified state.
                if (IsBindSetFlagColumn(e.Column))
                {
                    //require if source column separately
                    CTRBindSet bs = gridView1.GetRow(e.RowHandle) as CTRBindSet;
                    if (bs != null)
                    {
                        string strSource = GetSourceStr(bs.Flag);
                        e.DisplayText = "";
                        Rectangle textOffset = e.Bounds;

                        if (bs.Flag > -2)
                        {
                            if (bs.Modified)
                            {
                                e.Graphics.DrawImageUnscaled(imageCollection2.Images[bs.Flag + 5], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                            }
                            else
                            {
                                e.Graphics.DrawImageUnscaled(imageCollection2.Images[bs.Flag + 1], e.Bounds.Location.X + 2, e.Bounds.Location.Y);
                            }
                        }
                        textOffset.X += 24;
                        textOffset.Width -= 24;
                        e.Appearance.DrawString(e.Cache, strSource, textOffset, new SolidBrush(Color.DarkGray), TOracleCommon.CustomDrawCellDrawStringFormat);
                    }
                }
            }
        }

        // modified version for getting Visible column width
        public int GetVisibleColumnWidth(DevExpress.XtraGrid.Views.Grid.GridView aView)
        {
            // Adds VisibleWidth of each visible column, so hidden columns and the row indicator
            // are left out.
            int result = 0;
            foreach (DevExpress.XtraGrid.Columns.GridColumn column in aView.VisibleColumns)
                result += column.VisibleWidth;
            return result;
        }

        private void gridControl1_Paint(object sender, PaintEventArgs e)
        {
            // The outline around the new-item row is drawn only while editable and only when that
            // row is not focused, as a companion to the prompt text in CustomDrawCell.
            if (gridView1.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle ||
                    !FEditable)
                return;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo viewInfo = gridView1.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
            if (viewInfo == null)
                return;
            var rowInfo = viewInfo.GetGridRowInfo(DevExpress.XtraGrid.GridControl.NewItemRowHandle);
            if (rowInfo == null)
                return;

            var totalColWidth = GetVisibleColumnWidth(gridView1);

            //Highlight the New Row, regardless of editing or not. User always know it can be editable
            Rectangle r1 = new Rectangle(18,
                    rowInfo.Bounds.Y -1,
                    totalColWidth ,
                    rowInfo.Bounds.Height);

            Point p = r1.Location;
            int w = r1.Width;
            int h = r1.Height;

            Pen pen = new Pen(Color.DodgerBlue);
            e.Graphics.DrawLine(pen, p.X, p.Y, p.X + w, p.Y);
            e.Graphics.DrawLine(pen, p.X, p.Y, p.X, p.Y + h);
            e.Graphics.DrawLine(pen, p.X + w, p.Y, p.X + w, p.Y + h);
            e.Graphics.DrawLine(pen, p.X, p.Y + h, p.X + w, p.Y + h);
        }
        #endregion "Grid view custom drawing"

      

       

        private void gridView1_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Every column except the source column uses the shared normal text editor, whose
            // Leave handler posts the value.
            if (!IsBindSetFlagColumn(e.Column))
            {
                e.RepositoryItem = repositoryItemTextEditNormal;
            }
        }

        #region Grid editing

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // The grid's data source is FBindVarSets.BindSets, so ListSourceRowIndex indexes that
            // list directly, whatever the current sort.
            if (e.IsGetData)
            {
                object o = GetData(e.Column, e.ListSourceRowIndex);
                e.Value = o;
            }
            else if (e.IsSetData)
            {
                SetData(e.Column, e.ListSourceRowIndex, e.Value);

            }
        }

        /// <summary>
        /// Make sure bindset name is not change to a duplicated name
        /// </summary>
        /// <param name="bs"></param>
        private void CheckBindSetName(ref CTRBindSet bs)
        {
            // Renames until FValidation reports the name as unique. Each try raises LastSerial,
            // assigns it as the set's ID and formats the name from it. Example: LastSerial 3 and a
            // clashing name gives ID 4 and a name built from 4; if that clashes too, ID 5, and so
            // on.
            while (FValidation.IsDuplicateName(bs.Name))
            {
                FBindVarSets.LastSerial++;
                bs.ID = FBindVarSets.LastSerial;
                bs.Name = string.Format(rcCustomTestRun.BindSetGrid_Set0, FBindVarSets.LastSerial);
            }
        }

        private void gridView1_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            // The grid has already created the row object; it is passed to FBindVarSets.NewBindSet
            // and marked as user input (Flag 1), with Modified following the current policy.
            CTRBindSet newBindSet = gridView1.GetRow(e.RowHandle) as CTRBindSet;
            FBindVarSets.NewBindSet(newBindSet);
            newBindSet.Flag = 1;
            newBindSet.Modified = FModify;

            CheckBindSetName(ref newBindSet);
            FValidation.Validate(newBindSet);
            // Selecting the row makes it count for IsAnySelectedBindSet and for host actions on
            // the selection.
            gridView1.SelectRow(e.RowHandle);
            FOutsideEndisable();
            // Focusing the column of BindVars[0] is deferred until the grid finishes its own
            // new-row focus handling; it assumes at least one bind variable exists.
            BeginInvoke((MethodInvoker)(() =>
            {
                GridColumn column = FindColumn(gridView1, FBindVarSets.BindVars[0]);
                gridView1.FocusedColumn = column;
            }));

        }

        private DevExpress.XtraGrid.Columns.GridColumn FindColumn(DevExpress.XtraGrid.Views.Grid.GridView gv, object tag)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gv.Columns)
            {
                // Equals is called on the tag, so tag must not be null; the first column whose Tag
                // matches is returned, else null.
                if (tag.Equals(gc.Tag))
                {
                    return gc;
                }
            }
            return null;
        }

        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            var hitInfo = gridView1.CalcHitInfo(new Point(e.X, e.Y));
            // The Hand cursor is set only by MouseMove over the type part of an in-use header
            // while editable, so the cursor test stands for those checks; the rectangles are then
            // recomputed to confirm the click hit the type text.
            if (e.Button == MouseButtons.Left &&
                gridControl1.Cursor == Cursors.Hand &&
                hitInfo.InColumnPanel &&
                hitInfo.Column != null)
            {
                string str1;
                string str2;
                string str3;
                CTRBindVar curr = hitInfo.Column.Tag as CTRBindVar;
                GetHeaderStrings(curr, out str1, out str2, out str3);
                Rectangle r1, r2, r3;
                GetHeaderRects(hitInfo.Column, str1, str2, str3, out r1, out r2, out r3);
                if (r2.Contains(e.Location))
                {
                    ShowDataTypePopup(hitInfo.Column);
                }
            }
        }

        /// <summary>
        /// Popup datatype combobox for a specified column
        /// </summary>
        /// <param name="col"></param>
        private void ShowDataTypePopup(GridColumn col)
        {
            // The popup opens only while editable and only for an in-use variable; a non-variable
            // column would make curr null.
            if(FEditable)
            {
                if (col != null)
                {
                    CTRBindVar curr = col.Tag as CTRBindVar;
                    if (curr.InUse())
                    {
                        // Sorting is switched off for the column while the combo box covers it, so
                        // clicks on it do not sort; CloseUp turns it back on. The column is kept
                        // in Tag for CloseUp and EditValueChanged.
                        col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                        imageComboBoxEditDataType.Tag = col;
                        imageComboBoxEditDataType.EditValue = curr.DataType;
                        //set size and location
                        DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo viewInfo = gridView1.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                        if (viewInfo != null)
                        {
                            DevExpress.XtraGrid.Drawing.GridColumnInfoArgs cinfo = viewInfo.ColumnsInfo[col];
                            if (cinfo != null)
                            {
                                var grid = gridView1.GridControl;
                                // The combo box is moved into the grid's parent and placed via
                                // screen coordinates, so it covers the header exactly at the
                                // header's size.
                                imageComboBoxEditDataType.Parent = grid.Parent;
                                imageComboBoxEditDataType.Location = grid.Parent.PointToClient(grid.PointToScreen(cinfo.Bounds.Location));
                                imageComboBoxEditDataType.Size = cinfo.Bounds.Size;
                            }
                        }
                        imageComboBoxEditDataType.Visible = true;
                        imageComboBoxEditDataType.Focus();
                        imageComboBoxEditDataType.ShowPopup();

                    }
                }
            }
        }

        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            switch (e.MenuType)
            {
                case DevExpress.XtraGrid.Views.Grid.GridMenuType.Column:
                    {
                        // Column-menu sort entries are found by their localized captions and
                        // disabled, leaving header clicks as the way to sort.
                        foreach (DevExpress.Utils.Menu.DXMenuItem menuColumn in ((DXSubMenuItem)e.Menu).Items)
                        {
                            if (menuColumn.Caption.Equals(DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortAscending)) ||
                               menuColumn.Caption.Equals(DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortDescending)))
                            {
                                menuColumn.Enabled = false;
                            }
                        }
                    }
                    break;
                case DevExpress.XtraGrid.Views.Grid.GridMenuType.Row:
                    {
                        // The grid's own row menu is suppressed; popupMenu1 is shown just below
                        // the focused cell in its place, and the sort entries in its shared
                        // functions submenu are disabled by caption as well.
                        e.Allow = false;
                        var viewInfo = gridView1.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo;
                        var cellInfo = viewInfo.GetGridCellInfo(gridView1.FocusedRowHandle, gridView1.FocusedColumn);
                        if (cellInfo != null)
                        {
                            Point p = cellInfo.Bounds.Location;
                            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenu1, gridControl1.PointToScreen(new Point(p.X, p.Y + cellInfo.Bounds.Height)), false, false);
                        }

                        foreach (DevExpress.XtraBars.BarItemLink link in ((DevExpress.XtraBars.BarCustomContainerItem)TCommonPopupActions.GridView.GetGridFunctionsMenuItem(popupMenu1)).ItemLinks)
                        {
                             if (link.Caption.Equals(DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortAscending)) ||
                                link.Caption.Equals(DevExpress.XtraGrid.Localization.GridLocalizer.Active.GetLocalizedString(DevExpress.XtraGrid.Localization.GridStringId.MenuColumnSortDescending)))
                             {
                                 link.Item.Enabled = false;
                             }
                        }

                    }
                    break;
            }
        }

        private void gridView1_TopRowChanged(object sender, EventArgs e)
        {
        }

        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            CTRBindSet bs = e.Row as CTRBindSet;
        }

        #endregion

        
        #region batch browse

        public void BrowseData(string datatype, object value)
        {
            {
                // Writes one value into the focused column of every selected row; the name column
                // and an invalid focused row are skipped.
                DevExpress.XtraGrid.Columns.GridColumn focusedColumn = gridView1.FocusedColumn;
                if (gridView1.FocusedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle &&
                    !IsBindSetNameColumn(focusedColumn))
                {
                    // For "DATE", value must be a DateTime. It is formatted with the column's
                    // Oracle date format, or with the fixed DD-MM-YYYY HH24:MI:SS format when the
                    // column type has none.
                    if (datatype.Equals("DATE"))
                    { 
                        string format;
                        if (!TDBAccessHelper.GetOracleDateTimeFormat((focusedColumn.Tag as CTRBindVar).DataType, out format))
                        {
                            TDBAccessHelper.GetOracleDateTimeFormat("DateTime (DD-MM-YYYY HH24:MI:SS)", out format);
                        }
                        value = TDBAccessHelper.ToOracleDateTimeString((DateTime)value, format);
                    }
                    // Each SetRowCellValue goes through CustomUnboundColumnData into SetData,
                    // which stores the string and revalidates; a null value is written as an empty
                    // string.
                    gridView1.BeginDataUpdate();
                    foreach (int row in gridView1.GetSelectedRows())
                    {
                        gridView1.SetRowCellValue(row, focusedColumn, value != null ? value.ToString() : string.Empty);
                    }
                    gridView1.EndDataUpdate();
                }
            }
        }

        #endregion batch browse

        #region binset management

        public bool IsAnySelectedBindSet /*is related only to selected. Focus row doesn't consider as a selection */
        {
            get
            {
                // Only selected rows count; a focused but unselected row gives false, as does a
                // grid not yet built.
                bool res = false;
                if (gridView1 != null)
                {
                    if (gridView1.GetSelectedRows().Length!=0)
                    {
                        res = true;
                    }
                    else
                    {
                        res = false;
                    }
                }
                return res;
            }
        }

        public void DeleteBindSet()
        {
            int[] selection = gridView1.GetSelectedRows();

            DialogResult result;
            // A single selected set is named in the confirmation; otherwise the generic text is
            // shown.
            if (selection.Count() == 1)
            {
                CTRBindSet bindSet = gridView1.GetRow(selection.First()) as CTRBindSet;
                result = MessageBox.ShowMessage.Confirmation(string.Format(rcCustomTestRun.BindSetGrid_Delete0, bindSet.Name), MessageBoxButtons.YesNo);
            }
            else
            {
                result = MessageBox.ShowMessage.Confirmation(rcCustomTestRun.BindSetGrid_DeleteTheSelectedSetsOfBindValues, MessageBoxButtons.YesNo);
            }

            if (result == DialogResult.Yes)
            {
                gridView1.BeginDataUpdate();
                // Row objects are collected before any removal, because removing sets shifts the
                // row handles in selection.
                List<CTRBindSet> deleting = new List<CTRBindSet>();
                foreach (int i in selection)
                {
                    CTRBindSet row = gridView1.GetRow(i) as CTRBindSet;
                    deleting.Add(row);
                }
                foreach (var row in deleting)
                {
                    // Each set leaves both the bound list and the validation state, so duplicate
                    // checks no longer count it.
                    FBindVarSets.BindSets.Remove(row);
                    FValidation.Remove(row);
                }
                gridView1.EndDataUpdate();
                gridView1.Focus();
                gridView1.MoveLast();
                FOutsideEndisable();
            }
        }

        private bool IsBindSetNameColumn(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            return (col != null ? col.Tag == tagName : false);
        }

        private bool IsBindSetFlagColumn(DevExpress.XtraGrid.Columns.GridColumn col)
        {
            return (col != null ? col.Tag == tagFlag : false);
        }

        private object GetData(DevExpress.XtraGrid.Columns.GridColumn col, int sourceIndex)
        {
            return GetData(col, FBindVarSets.BindSets[sourceIndex]);
        }

        private object GetData(DevExpress.XtraGrid.Columns.GridColumn col, CTRBindSet bindset)
        {
            // Name and source columns return text from the set itself. A bind-variable column
            // finds its slot with IndexOf and returns null when the column has no variable, the
            // variable is not in BindVars, or the set has no Values.
            if (IsBindSetNameColumn(col))
            {
                return bindset.Name;
            }

            if(IsBindSetFlagColumn(col))
            {
                return GetSourceStr(bindset.Flag);
            }

            CTRBindVar bv = col.Tag as CTRBindVar;
            if (bv == null)
                return null;
            int index = FBindVarSets.BindVars.IndexOf(bv);
            if (index < 0)
                return null;

            if (bindset.Values == null)
                return null;
            return bindset.Values[index];
        }

        private void SetData(DevExpress.XtraGrid.Columns.GridColumn col, int sourceIndex, object value)
        {
            SetData(col, FBindVarSets.BindSets[sourceIndex], value);
        }

        private void SetData(DevExpress.XtraGrid.Columns.GridColumn col, CTRBindSet bindset, object value)
        {
            // A name edit only revalidates, which covers the nameless and duplicate-name reasons.
            // A value edit stores the value as a string, so a non-string becomes null. It also
            // sets EngineHash to "-1" before revalidating. Both paths then notify the host.
            if (IsBindSetNameColumn(col))
            {
                bindset.Name = value as string;
                FValidation.Validate(bindset);
            }
            else
            {
                CTRBindVar bv = col.Tag as CTRBindVar;
                if (bv == null)
                    return;
                int index = FBindVarSets.BindVars.IndexOf(bv);
                if (index < 0)
                    return;

                if (bindset.Values == null)
                    return;

                bindset.Values[index] = value as string;
                bindset.EngineHash = (-1).ToString();
                FValidation.Validate(bindset);
            }

            FOutsideEndisable();
        }

        private void imageComboBoxEditDataType_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            // Hides the combo box and gives the column its sorting back, which ShowDataTypePopup
            // turned off.
            imageComboBoxEditDataType.Visible = false;
            GridColumn col = imageComboBoxEditDataType.Tag as GridColumn;
            col.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
        }

        private void imageComboBoxEditDataType_EditValueChanged(object sender, EventArgs e)
        {
            GridColumn col = imageComboBoxEditDataType.Tag as GridColumn;
            CTRBindVar bv = col.Tag as CTRBindVar;
            // The new type is stored on the variable. Sorting on the column is cleared because
            // values compare differently per type, and the caption is rebuilt because the header
            // text width changes with the type name.
            bv.DataType = imageComboBoxEditDataType.EditValue as string;
            col.SortOrder = DevExpress.Data.ColumnSortOrder.None;
            SpecialColumnCaption(bv, col);
            gridView1.InvalidateColumnHeader(col);
            gridControl1.Refresh();

            FOutsideEndisable();
        }

        /// <summary>
        /// Focus the New Row and start editing
        /// </summary>
        public void FocusInputRow()
        {
            // Focusing the new-item row raises FocusedRowChanged, which adds a new set unless
            // processing is above zero or the last key pressed was Down.
            gridControl1.Focus();
            gridView1.Focus();
            gridView1.FocusedRowHandle = DevExpress.XtraGrid.GridControl.NewItemRowHandle;
        }

        #endregion binset management

        #region gridview mouse event
        /// <summary>
        /// When mouse moving, check if mouse is hovering for datatype edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Work runs only when the pointer has really moved; PrevMouse is updated on every
            // call.
            if (PrevMouse != e.Location)
            {
                var hitInfo = gridView1.CalcHitInfo(e.Location);

                // Over an in-use header while editable, the Hand cursor appears only on the type
                // text, matching the test in MouseDown. Anywhere else the cursor is reset, and
                // over a data cell the hint for that cell is shown.
                if (FEditable && hitInfo.InColumnPanel && hitInfo.Column != null && IsBindVarInUse(hitInfo.Column.Tag))
                {
                    string str1;
                    string str2;
                    string str3;
                    CTRBindVar curr = hitInfo.Column.Tag as CTRBindVar;
                    GetHeaderStrings(curr, out str1, out str2, out str3);
                    Rectangle r1, r2, r3;
                    GetHeaderRects(hitInfo.Column, str1, str2, str3, out r1, out r2, out r3);
                    if (r2.Contains(e.Location))
                    {
                        gridControl1.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        gridControl1.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    gridControl1.Cursor = Cursors.Default;

                    if (hitInfo.InRowCell)
                    {
                        ShowErrorHint(hitInfo.RowHandle, hitInfo.Column);
                    }
                }
            }

            PrevMouse = e.Location;
        }
        private void ShowErrorHint(int row, DevExpress.XtraGrid.Columns.GridColumn col)
        {
            Boolean bolHideHint = false;
            // The source column shows what the flag means for any set; the name column shows the
            // invalid reason only while validation marking is on; every other cell hides the hint.
            if (IsBindSetFlagColumn(col)) //the cell is a source of the bindset
            {
                CTRBindSet bindset = gridView1.GetRow(row) as CTRBindSet;
                if (bindset == null)
                    return;

                string hintheader;
                string hintdescription;
                GetSourceHintStr(bindset.Flag, bindset.Modified, out hintheader, out hintdescription);
                if (hintheader != String.Empty)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo cellInfo = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)gridView1.GetViewInfo()).GetGridCellInfo(row, col);
                    if (cellInfo != null)
                    {
                        toolTipController1.ShowHint(hintdescription, hintheader, gridControl1.PointToScreen(new Point(cellInfo.Bounds.X, cellInfo.Bounds.Y)));
                    }
                }
            }
            else if (FIndicateValidation && IsBindSetNameColumn(col))
            {
                CTRBindSet bindset = gridView1.GetRow(row) as CTRBindSet;
                if (bindset == null)
                    return;

                string hintheader = string.Empty;
                string hintdescription = string.Empty;
                switch (FValidation.GetInvalidReason(bindset))
                {
                    case BindSetInvalidReason.NoDataType:
                        hintheader = rcCustomTestRun.BindSetGrid_MissingDataType;
                        hintdescription = rcCustomTestRun.BindSetGrid_TheDataTypesOfSomeBindVariablesHaveNotBeenInputtedPleaseSelectTheDataTypesInTheColumnHeaders;
                        break;
                    case BindSetInvalidReason.IncorrectDataType:
                        hintheader = rcCustomTestRun.BindSetGrid_IncorrectDataType;
                        hintdescription = rcCustomTestRun.BindSetGrid_ThereAreSomeValuesInThisSetNotMatchingTheDataTypeOfTheVariableCheckTheDataTypeUsedAndUpdateTheValues;
                        break;
                    case BindSetInvalidReason.Nameless:
                        hintheader = rcCustomTestRun.BindSetGrid_BlankSetName; // "Blank Set Name";
                        hintdescription = rcCustomTestRun.BindSetGrid_EachSetOfBindValuesShouldHaveAUniqueSetNameToBeIdentifiedPleaseNameThisSetForIdentification;
                        break;
                    case BindSetInvalidReason.DuplicateName:
                        hintheader = rcCustomTestRun.BindSetGrid_DuplicateSetName; // "Duplicated Set Name";
                        hintdescription = rcCustomTestRun.BindSetGrid_EachSetOfBindValuesShouldHaveAUniqueSetNameToBeIdentifiedPleaseChangeTheNameOfThisSetToAvoidDuplication;
                        break;
                    case BindSetInvalidReason.DuplicateValues:
                        hintheader = rcCustomTestRun.BindSetGrid_SameSetOfBindValuesFound; // "Same Set Of Bind Values Found";
                        // The hint names the first set with the same values, taken from the sorted
                        // set of conflicts.
                        SortedSet<CTRBindSet> sameVals = FValidation.GetValuesConflicts(bindset);
                        hintdescription = string.Format(rcCustomTestRun.BindSetGrid_TheListOfBindValuesDefinedHereIsTheSameAsThatDefinedIn0UpdateTheValuesOrDeleteThisSetIfItIsADuplicate, sameVals.First().Name);
                        
                        break;
                }
                // An empty header and description mean the set is valid, so the hint is hidden in
                // its place.
                if (hintheader + hintdescription != string.Empty)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo cellInfo = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo)gridView1.GetViewInfo()).GetGridCellInfo(row, col);
                    if (cellInfo != null)
                    {
                        hintdescription = hintdescription.Replace('&'.ToString(), '&'.ToString() + '&'.ToString()); //to avoid underline (&command_hotkey) of SuperTooltip, a & is replaced by 2 &s
                        toolTipController1.ShowHint(hintdescription, hintheader, gridControl1.PointToScreen(new Point(cellInfo.Bounds.X, cellInfo.Bounds.Y)));
                    }
                }
                else
                {
                    bolHideHint = true;
                }
            }
            else
            {
                bolHideHint = true;
            }

            if (bolHideHint)
                toolTipController1.HideHint();
        }
       

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if(e.FocusedRowHandle == DevExpress.XtraGrid.GridControl.NewItemRowHandle)
            {
                // Reaching the new-item row starts a new set at once, except while code moves
                // focus (processing) or when the user arrowed down into it.
                if(processing == 0 && !IsDownKeyPressed)
                    gridView1.AddNewRow();
            }
            else
            {
                // Moving to a data row shows that cell's hint, as if the pointer were over it.
                ShowErrorHint(e.FocusedRowHandle, gridView1.FocusedColumn);
            }
            
        }

        #endregion gridview mouse event

        #region grid popup datatye combobox menu

        public void AddPopupMenuItem(DevExpress.XtraBars.BarItem bar, bool begingrp)
        {
            // Appends the item to popupMenu1; begingrp puts a separator before it.
            var link = popupMenu1.AddItem(bar);
            link.BeginGroup = begingrp;
            link.Visible = true;
        }

        private void btnChangeDataType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridColumn col = gridView1.FocusedColumn;
            if (col == null)
                return;
            // ShowDataTypePopup checks editability and in-use itself, so the button can call it
            // for any focused column.
            ShowDataTypePopup(col);
        }
        private void gridView1_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            ShowErrorHint(gridView1.FocusedRowHandle, gridView1.FocusedColumn);
            // Refreshes the button caption and visibility for the new column.
            Endisable();
        }

        public void Endisable()
        {
            // The new-item row exists only while editable. The button caption names the focused
            // variable, but keeps its last text when the focused column is not a variable. The
            // button shows only for in-use variable columns.
            gridView1.OptionsView.NewItemRowPosition = FEditable ? DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom : DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;

            if(gridView1.FocusedColumn != null)
            {
                CTRBindVar curr = gridView1.FocusedColumn.Tag as CTRBindVar;
                if(curr != null)
                {
                    btnChangeDataType.Caption = string.Format(rcCustomTestRun.BindSetGrid_ModifyDataTypeFor0, curr.Name);
                }
            }

            btnChangeDataType.Enabled = FEditable;
            btnChangeDataType.Visibility = gridView1.FocusedColumn != null && IsBindVarInUse(gridView1.FocusedColumn.Tag) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void SetFlags(bool enable, bool indicateValidation, bool bolModify)
        {
            // Call after LoadBindSets when Modified tracking is wanted, since PopulateColumns
            // resets FModify.
            FEditable = enable;
            FIndicateValidation = indicateValidation;
            FModify = bolModify;
            Endisable();
        }

        private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Editing is cancelled when the control is read-only, or for any cell of an unused
            // variable; FocusedColumn is assumed non-null here.
            CTRBindVar curr = gridView1.FocusedColumn.Tag as CTRBindVar;

            if (curr != null)
            {
                e.Cancel = FEditable == false || curr.InUse() == false;
            }
            else
                e.Cancel = FEditable == false;
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            FOutsideEndisable();
        }

        private bool IsBindVarInUse(object tag)
        {
            CTRBindVar curr = tag as CTRBindVar;
            return curr != null && curr.InUse() == true;
        }

        #endregion grid popup datatye combobox menu

        public bool IsValid()
        {
            // Needs LoadBindSets first, since FValidation is created there.
            return FValidation.IsValid();
        }

        #region mouseleave
        private void gridView1_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        #endregion mouseleave

        #region lostfocus grid

        private void gridView1_LostFocus(object sender, EventArgs e)
        {
            // Posting the editor value on focus loss makes the last typed value reach SetData
            // before the host reads the sets.
            gridView1.PostEditor();
            toolTipController1.HideHint();
        }
        #endregion lostfocus grid

        public void ShowInvalidExplanationPopup()
        {
            MessageBox.ShowMessage.Error(rcCustomTestRun.BindSetGrid_ThereIsOneOrMoreUnresolvedErrorsInTheBindVariableValuesWindowPleaseCorrectAnyErrorShownThereBeforeProceedingToTheNextPage, MessageBoxButtons.OK);
            
            // Finds the first invalid set in list order and maps its list index to a row handle,
            // so the right row is shown under any sort. The grid scrolls to it and makes it the
            // only selected and focused row.
            for (int i = 0; i < FBindVarSets.BindSets.Count; i++)
            {
                CTRBindSet bs = FBindVarSets.BindSets[i];
                if (FValidation.GetInvalidReason(bs) != BindSetInvalidReason.None)
                {
                    int row = gridView1.GetRowHandle(i);
                    gridView1.TopRowIndex = row;
                    gridView1.ClearSelection();
                    
                    gridView1.SelectRow(row);
                    gridView1.FocusedRowHandle = row;
                    
                    return;
                }
            }
        }

        /// <summary>
        /// Returns false only when a QSO-format file lacks its "QSOBindvars" first line; any other
        /// problem returns true with strError set. Rows are still imported after a mismatch
        /// message.
        /// </summary>
        public bool ImportBindVarSetsFromFile(string strFilename, System.Text.Encoding encoding, string strQuotaStr, string strDelimiter, bool bolQSOFormat, ref string strError, Boolean bolModify)
        {
            string strRow;
            string strSeparator;
            string strItem = "";
            string[] arrItems;
            string[] arrNames;
            string[] arrTypes;
            string strType;
            int i;
            int intMissCount = 0;
            int[] arrImportIndex;
            System.IO.TextReader reader = new StreamReader(strFilename, encoding);

            if (bolQSOFormat)
            {
                strRow = reader.ReadLine();
                if (strRow != "QSOBindvars")
                {
                    reader.Close();
                    return false;
                }

                strRow = reader.ReadLine();
                if (strRow == null || strRow.Trim() == String.Empty)
                {
                    reader.Close();
                    strError = rcCustomTestRun.ReadBindVarListError;
                    return true;
                }

                strType = reader.ReadLine();
                if (strType == null || strType.Trim() == String.Empty)
                {
                    reader.Close();
                    strError = rcCustomTestRun.ReadBindVarListError;
                    return true;
                }

                // QSO header lines have one quote string at each end and quote+delimiter+quote
                // between fields. Example with quote " and delimiter ,: "A","B" is stripped to
                // A","B and split on "," into A and B.
                strRow = strRow.Substring(strQuotaStr.Length, strRow.Length - strQuotaStr.Length * 2);
                arrNames = strRow.Split(new string[] { strQuotaStr + strDelimiter + strQuotaStr }, StringSplitOptions.None);

                strType = strType.Substring(strQuotaStr.Length, strType.Length - strQuotaStr.Length * 2);
                arrTypes = strType.Split(new string[] { strQuotaStr + strDelimiter + strQuotaStr }, StringSplitOptions.None);

                arrImportIndex = new int[arrNames.Length];

                // arrImportIndex maps each file column: -2 for the QSOSetName column, the BindVars
                // index for a variable matched after DBObjConvert on both names, and -1 for a
                // column that is skipped.
                for (i = 0; i < arrNames.Length; i++)
                {
                    arrImportIndex[i] = -1;
                    if (arrNames[i] == "QSOSetName")
                    {
                        arrImportIndex[i] = -2;
                        continue;
                    }
                    for (int j = 0; j < FBindVarSets.BindVars.Count; j++)
                    {
                        if (TDBAccessHelper.DBObjConvert(FBindVarSets.BindVars[j].Name) == TDBAccessHelper.DBObjConvert(arrNames[i]))
                        {
                            arrImportIndex[i] = j;
                            // Types from the file are applied only when the grid has no sets yet,
                            // and only if the type is one of BindVarDataTypes, whatever its case.
                            if (FBindVarSets.BindSets.Count == 0 && arrTypes.Length > i)
                            {
                                int lType = TOracleCommon.BindVarDataTypes.FindIndex(t => String.Equals(t, arrTypes[i], StringComparison.OrdinalIgnoreCase));
                                if (lType >= 0)
                                {
                                    FBindVarSets.BindVars[j].DataType = TOracleCommon.BindVarDataTypes[lType];
                                }
                            }
                            // Despite its name, intMissCount counts matched variables. Zero
                            // matches sets BindVarNoMatch, and the row loop below then reads
                            // nothing; a partial match sets BindVarCountMissMatch.
                            intMissCount++;
                            break;
                        }
                    }
                }

                if (intMissCount == 0)
                {
                    strError = rcCustomTestRun.BindVarNoMatch;
                }
                else if (intMissCount < FBindVarSets.BindVars.Count)
                {
                    strError = rcCustomTestRun.BindVarCountMissMatch;
                }

               
            }
            else
            {
                // A plain file maps its columns to BindVars by position, with no header lines.
                arrImportIndex = new int[FBindVarSets.BindVars.Count];

                for(i = 0; i < FBindVarSets.BindVars.Count; i++)
                {
                    arrImportIndex[i] = i;
                }
            }



            if (bolQSOFormat)
            {
                strSeparator = strQuotaStr + strDelimiter + strQuotaStr;
            }
            else
            {
                strSeparator = strQuotaStr + strDelimiter + strQuotaStr;
            }

            // QSO rows are read only if at least one variable matched; blank lines are skipped.
            while ((strRow = reader.ReadLine()) != null && (!bolQSOFormat || intMissCount > 0))
            {
                int intItemCount;

                if (strRow.Trim() == "")
                    continue;

                arrItems = null;

                // QSO rows always lose one quote string at each end; plain rows lose it only where
                // it is present.
                if (bolQSOFormat)
                {
                    strRow = strRow.Substring(strQuotaStr.Length, strRow.Length - strQuotaStr.Length * 2);
                }
                else
                {
                    if (strRow.Substring(0, strQuotaStr.Length) == strQuotaStr)
                    {
                        strRow = strRow.Substring(strQuotaStr.Length, strRow.Length - strQuotaStr.Length);
                    }
                    if (strRow.Substring(strRow.Length - strQuotaStr.Length, strQuotaStr.Length) == strQuotaStr)
                    {
                        strRow = strRow.Substring(0, strRow.Length - strQuotaStr.Length);
                    }
                }

                arrItems = strRow.Split(new string[] { strSeparator }, StringSplitOptions.None);

                // Too few fields sets the count-mismatch message, but the row is still imported
                // with what it has. A QSO row needs the matched variables plus the name field.
                if ((bolQSOFormat && (arrItems.Length < (intMissCount + 1))) || (!bolQSOFormat && (arrItems.Length < FBindVarSets.BindVars.Count)))
                {
                    strError = rcCustomTestRun.BindVarCountMissMatch;
                }

                // The number of fields used is capped by the variable count for plain files and by
                // the index map for both formats, so extra fields are ignored.
                if (!bolQSOFormat)
                {
                    if (FBindVarSets.BindVars.Count < arrItems.Length)
                        intItemCount = FBindVarSets.BindVars.Count;
                    else
                        intItemCount = arrItems.Length;
                }
                else
                {
                    intItemCount = arrItems.Length;
                }
                if (arrImportIndex.Length < intItemCount)
                    intItemCount = arrImportIndex.Length;

                // Each row becomes a new file-import set (Flag 0) with a unique generated name. A
                // QSOSetName field then overwrites that name, so duplicates from the file show up
                // only through validation.
                CTRBindSet newBindSet = FBindVarSets.NewBindSet(null);
                newBindSet.Flag = 0;
                newBindSet.Modified = bolModify;

                 //check bindset name
                CheckBindSetName(ref newBindSet);

                for (i = 0; i < intItemCount; i++)
                {
                    if (arrImportIndex[i] != -1)
                    {
                        strItem = arrItems[i];
                        if (strItem != null)
                        {
                            // Undoes the escaping of ExportBindVarSetsToFile: doubled quotes
                            // become one and backslash-comma becomes a comma.
                            strItem = strItem.Replace("\"\"", "\"");
                            strItem = strItem.Replace("\\,", ",");
                        }

                        if (arrImportIndex[i] == -2)
                        {
                            newBindSet.Name = strItem;
                            //No need to check if duplicated, that is parsed in Validation
                        }
                        else
                        {
                            newBindSet.Values[arrImportIndex[i]] = strItem;
                        }
                    }
                }


                FBindVarSets.BindSets.Add(newBindSet);
                FValidation.Validate(newBindSet);
            }

            reader.Close();
            return true;
        }

        public void ExportBindVarSetsToFile(string strFilename, System.Text.Encoding encoding, string strQuotaStr, string strDelimiter)
        {
            string strItem = "";
            // Nothing is written when there are no bind variables. Otherwise the file has the
            // QSOBindvars line, a names line led by QSOSetName, a types line led by QSODataType,
            // and one line per set with its name and its values in BindVars order, which
            // ImportBindVarSetsFromFile reads back.
            if (FBindVarSets.BindVars.Count > 0)
            {
                using (System.IO.TextWriter writer = new StreamWriter(strFilename, false, encoding))
                {
                    string strName = strQuotaStr + "QSOSetName" + strQuotaStr + strDelimiter + strQuotaStr;
                    string strType = strQuotaStr + "QSODataType" + strQuotaStr + strDelimiter + strQuotaStr;
                    string strRow = strQuotaStr;

                    writer.WriteLine("QSOBindvars");

                    for (int i = 0; i < FBindVarSets.BindVars.Count; i++)
                    {
                        CTRBindVar bindVar = FBindVarSets.BindVars[i];
                        strName = strName + bindVar.Name + strQuotaStr + strDelimiter + strQuotaStr;
                        strType = strType + bindVar.DataType + strQuotaStr + strDelimiter + strQuotaStr;
                    }
                    // Each line is built with a trailing delimiter and quote, then trimmed.
                    // Example with quote " and delimiter , and variables A, B:
                    // "QSOSetName","A","B"," loses its last two characters and becomes
                    // "QSOSetName","A","B".
                    strName = strName.Substring(0, strName.Length - strDelimiter.Length - strQuotaStr.Length);
                    strType = strType.Substring(0, strType.Length - strDelimiter.Length - strQuotaStr.Length);

                    writer.WriteLine(strName);
                    writer.WriteLine(strType);

                    for (int j = 0; j < FBindVarSets.BindSets.Count; j++)
                    {
                        CTRBindSet bindset = FBindVarSets.BindSets[j];
                        strItem = bindset.Name;
                        if (strItem != null)
                        {
                            // Quotes are doubled and commas become backslash-comma whatever
                            // delimiter is chosen, matching the unescaping on import.
                            strItem = strItem.Replace("\"", "\"\"");
                            strItem = strItem.Replace(",", "\\,");
                        }
                        strRow = strQuotaStr + strItem + strQuotaStr + strDelimiter + strQuotaStr;

                        for (int i = 0; i < FBindVarSets.BindVars.Count; i++)
                        {
                            strItem = bindset.Values[i];
                            if (strItem != null)
                            {
                                strItem = strItem.Replace("\"", "\"\"");
                                strItem = strItem.Replace(",", "\\,");
                            }
                            strRow = strRow + strItem + strQuotaStr + strDelimiter + strQuotaStr;
                        }
                        strRow = strRow.Substring(0, strRow.Length - strDelimiter.Length - strQuotaStr.Length);

                        writer.WriteLine(strRow);
                    }

                    writer.Close();
                }
            }
        }

        private bool IsDuplicateBs(CTRBindSet bs)
        {
            //sample
            //bs: 123
            //existing bindsets are
            //12; 134; 567; 123
            //if we know the hashed-valueslist of bs, we will able to determine 123 = 123, It is duplicated bindset
            bool result = false;
            // Compares bs with each existing set over that set's value count; the first full match
            // returns true, and an empty list gives false.
            for (int j = 0; j < FBindVarSets.BindSets.Count; j++)
            {
                result = true;
                for (int k = 0; k < FBindVarSets.BindSets[j].Values.Count; k++)
                {
                    if (bs.Values[k] != FBindVarSets.BindSets[j].Values[k])
                    {
                        result = false;
                        break; //mismatch
                    }
                }
                if (result == true)
                    return true;
            }

            return result;
        }

        public void AutoFill(List<TBindVar> afbv, Boolean bolModify)
        {
            bool validcheck = true; //if any bindset is invalid, we will skip that bindset
            // Builds sets from the auto-fill list until it is empty or a pass matches nothing.
            // Each pass takes, for each bind variable, the first remaining entry with exactly the
            // same name and removes it from the caller's list. Example: entries A=1, B=2, A=3 over
            // variables A, B give one set (1, 2), then one set (3) with B unset.
            while (validcheck && (afbv.Count > 0))
            {
                validcheck = false;
                CTRBindSet bs = FBindVarSets.NewBindSet(null);
                bs.Flag = 2;
                bs.Modified = bolModify;

                //check bindset name
                CheckBindSetName(ref bs);

                for (int i = 0; i < FBindVarSets.BindVars.Count; i++)
                {
                    foreach (TBindVar bv in afbv)
                    {
                        CTRBindVar jbv = FBindVarSets.BindVars[i];
                        if ((String.Equals(bv.Name, jbv.Name)))
                        {
                            bs.Values[i] = bv.Value;

                            // A type from the entry is copied onto a variable only while no sets
                            // exist yet and the variable has no type.
                            if ((FBindVarSets.BindSets.Count == 0))
                            {
                                if ((jbv.DataType == String.Empty) && (jbv.DataType != bv.DataType)) 
                                {
                                    jbv.DataType = bv.DataType;
                                }
                            }
                            // Removing from afbv inside its foreach is followed by break at once,
                            // so the enumeration does not continue over the changed list.
                            afbv.Remove(bv);
                            validcheck = true;
                            break;
                        }
                    }
                }
                if (!IsDuplicateBs(bs))
                {
                    FBindVarSets.BindSets.Add(bs);
                    FValidation.Validate(bs);
                }
                else
                {
                    // A set identical to an existing one is dropped and LastSerial is stepped back
                    // by one.
                    FBindVarSets.LastSerial--;
                }
            }


            // processing stays raised from the focus changes here until the deferred block runs.
            // That block selects and focuses the last set in list order and notifies the host
            // after the grid has caught up.
            processing++;
            gridView1.ClearSelection();
            gridView1.SelectRow(0);
            gridView1.FocusedRowHandle = 0;
            BeginInvoke((MethodInvoker)(() =>
            {
                gridControl1.Focus();
                gridView1.ClearSelection();
                int row = gridView1.GetRowHandle(FBindVarSets.BindSets.Count - 1);
                gridView1.SelectRow(row);
                gridView1.FocusedRowHandle = row;
                FOutsideEndisable();
                processing--;

            }));


        }

        /// <summary>
        /// Convert the cell value (Oracle Date/DateTime) to correct human readable format
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                // DateTime values use the shared display format; anything else uses ToString, and
                // null keeps the grid's default text.
                if (e.Value is DateTime)
                {
                    e.DisplayText = DisplayFormat.ToTryParseDisplay(e.Value);
                }
                else
                {
                    e.DisplayText = e.Value.ToString();
                }
            }
        }
        private void gridView1_EndSorting(object sender, EventArgs e)
        {
            // Only the first sorted column is kept, with its order and Tag, under the current ID.
            if (!string.IsNullOrWhiteSpace(FCurrentID) &&
                gridView1.SortedColumns.Count > 0)
            {
                DevExpress.XtraGrid.Columns.GridColumn col = gridView1.SortedColumns[0];
                var tag = col.Tag;
                if (col.SortOrder != DevExpress.Data.ColumnSortOrder.None)
                {
                    DictSort[FCurrentID] = new Tuple<DevExpress.Data.ColumnSortOrder, object>(col.SortOrder, tag);
                }
            }
        }
        private void TryLoadSortOrder(string id)
        {
            Tuple<DevExpress.Data.ColumnSortOrder, object> tp;

            if (DictSort.TryGetValue(id, out tp))
            {
                DevExpress.XtraGrid.Columns.GridColumn colsel = null;
                CTRBindVar bv = tp.Item2 as CTRBindVar;
                foreach (DevExpress.XtraGrid.Columns.GridColumn gc in gridView1.Columns)
                {
                    // A stored sentinel tag matches by reference. A stored variable also matches a
                    // column whose variable has the same Name, so the sort survives a reload that
                    // brings new CTRBindVar objects.
                    if (tp.Item2 == gc.Tag)
                    {
                        colsel = gc;
                        break;
                    }
                    CTRBindVar bvg = gc.Tag as CTRBindVar;
                    if ((bv != null) && (bvg != null) && bv.Name == bvg.Name)
                    {
                        colsel = gc;
                        break;
                    }
                }

                if (colsel != null)
                {
                    colsel.SortOrder = tp.Item1;
                }
            }
        }

        #region Cell editor
     

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == null)
                return;

            CTRBindSet bs = gridView1.GetRow(e.RowHandle) as CTRBindSet;
            if(bs != null)
            {
                // With FModify on, any cell change in a data row marks its set Modified, which
                // switches the source icon and colours.
                if(FModify)
                {
                    bs.Modified = true;
                }
            }
        }

        private void repositoryItemTextEditNormal_Leave(object sender, EventArgs e)
        {
            // Posts the edited value as soon as the cell editor loses focus.
            gridView1.PostEditor();
        }

       

        #endregion

        private void gridView1_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
           e.Appearance.BorderColor = Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the data-type combo box, bar manager, popup menu, tooltip controller and two
        /// image collections. The key order of imageCollection2 matters, because CustomDrawCell
        /// picks source icons by Flag + 1 and Flag + 5.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBindSetGrid));
            this.imageComboBoxEditDataType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.btnChangeDataType = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            this.SuspendLayout();
            // imageComboBoxEditDataType
            this.imageComboBoxEditDataType.Location = new System.Drawing.Point(162, 21);
            this.imageComboBoxEditDataType.Name = "imageComboBoxEditDataType";
            this.imageComboBoxEditDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditDataType.Size = new System.Drawing.Size(100, 20);
            this.imageComboBoxEditDataType.TabIndex = 3;
            this.imageComboBoxEditDataType.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.imageComboBoxEditDataType_CloseUp);
            this.imageComboBoxEditDataType.EditValueChanged += new System.EventHandler(this.imageComboBoxEditDataType_EditValueChanged);
            // barManager1
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnChangeDataType});
            this.barManager1.MaxItemId = 2;
            // barDockControlTop
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(800, 0);
            // barDockControlBottom
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            this.barDockControlBottom.Size = new System.Drawing.Size(800, 0);
            // barDockControlLeft
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // barDockControlRight
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(800, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // imageCollection1
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "qso_ModifyDataType.png");
            // btnChangeDataType
            this.btnChangeDataType.Id = 1;
            this.btnChangeDataType.ImageIndex = 0;
            this.btnChangeDataType.Name = "btnChangeDataType";
            this.btnChangeDataType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnChangeDataType_ItemClick);
            // popupMenu1
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // toolTipController1
            this.toolTipController1.ToolTipStyle = DevExpress.Utils.ToolTipStyle.Windows7;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // imageCollection2
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            this.imageCollection2.Images.SetKeyName(0, "qso_BindSetSource_SQLDetails2.png");
            this.imageCollection2.Images.SetKeyName(1, "qso_BindSetSource_ImportedFromFiles2.png");
            this.imageCollection2.Images.SetKeyName(2, "qso_BindSetSource_ManualInput2.png");
            this.imageCollection2.Images.SetKeyName(3, "qso_BindSetSource_AutoFill2.png");
            this.imageCollection2.Images.SetKeyName(4, "qso_BindSetSource_SQLDetails_New2.png");
            this.imageCollection2.Images.SetKeyName(5, "qso_BindSetSource_ImportedFromFiles_New2.png");
            this.imageCollection2.Images.SetKeyName(6, "qso_BindSetSource_ManualInput_New2.png");
            this.imageCollection2.Images.SetKeyName(7, "qso_BindSetSource_AutoFill_New2.png");
            // ucBindSetGrid
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.imageComboBoxEditDataType);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucBindSetGrid";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
