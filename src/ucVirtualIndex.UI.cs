/*
 * Drives the UI side of a virtual index editor. It binds its grids and list box to in-memory
 * lists, switches between a full editing layout and a read-only layout, and enables or disables
 * controls from the current state. It also copies the focused index into the editor controls and
 * builds a new index object back from them. One list, FAvailableIndexObjectsList, backs three
 * grids at once, so code that changes it refreshes each grid's data source. Details are shown in a
 * fixed order: PopulateIndexDetailToUI sets the table combo, then PopulateColumnsAndOptionsToUI
 * fills the columns and options, then PopulateTableColumns refills the table's column list. Edits
 * to columns flow back through UIToIndexObject into IndexModifyUpdate.
 */
#region Using

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

using ActiproSoftware.SyntaxEditor;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common.Business;

using DevExpress.XtraBars;
using Devart.Data.Oracle;

using CodeBox = ActiproSoftware.SyntaxEditor.SyntaxEditor;
using rcMessageDialog = Quest.Tuning.Common.rcMessageDialog;

using DevExpress.XtraEditors.Drawing;
using DevExpress.Utils.Menu;

#endregion

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region Private Fields
        
        /// <summary>
        /// When true, gridcontrolIndex is shown and gridControlIndexStandard is hidden;
        /// ShowHideIdxGridView applies this, and EnDisableHplEditAddIndex shows its link only while
        /// it is true.
        /// </summary>
        private bool FIsCardView = true;
        private int ModifyIndexedColumnItemIndex = -1;
        /// <summary>
        /// Columns of the index being edited. Being a BindingList, adds, removes and inserts show
        /// in gridControlIndexedColumn without an explicit refresh; PopulateColumnsAndOptionsToUI
        /// rebuilds it and UIToIndexObject reads it.
        /// </summary>
        private BindingList<TIndexColumn> FIndexedColumn = new BindingList<TIndexColumn>();
        /// <summary>
        /// Its Count decides two things: whether PopulateIndexDetailToUI reads the focused row at
        /// all, and whether IndexAdd treats an action as producing the first index.
        /// </summary>
        private List<TIndexReference> FIndexReferences = new List<TIndexReference>();
        private Dictionary<int, TIndexObject> FAvailableIndexObjects = new Dictionary<int, TIndexObject>();
        /// <summary>
        /// One list instance is the data source of three grids; a List&lt;T&gt; raises no change
        /// notifications, so after changing it each grid needs RefreshDataSource, as IndexAdd does.
        /// </summary>
        private List<TIndexObject> FAvailableIndexObjectsList = new List<TIndexObject>();
        /// <summary>
        /// Data source of listBoxTableColumn; PopulateTableColumns clears and refills it for the
        /// focused index's table.
        /// </summary>
        private List<ColumnIndexRelation> FColumnIndexRelation = new List<ColumnIndexRelation>();
        private List<string> FRefreshDescDetailsFailedList = new List<string>();
        private bool firstTimePopupStatus = true;
        /// <summary>
        /// Same RGB values as the focused-row colors returned by GetBackgroundColor.
        /// </summary>
        private readonly Color ColorActiveRow = Color.FromArgb(49, 106, 197);
        private readonly Color ColorInactiveRow = Color.FromArgb(122, 150, 223);
        private readonly Color EnableBackColor = Color.FromArgb(249, 249, 251);
        /// <summary>
        /// This value is also written out literally as the disabled back color in
        /// EnDisableHplEditAddIndex.
        /// </summary>
        private readonly Color DisableBackColor = Color.FromArgb(238, 239, 246);
        private readonly Color ColorHyperLink = Color.Blue;
        private bool FAutoSelectFirstTableWhenAddIndex = true;
        /// <summary>
        /// Shown as the table combo's NullText, so it appears whenever the combo's EditValue is
        /// null.
        /// </summary>
        private string C_SELECTTABLE = rcIndex.SelectATable;
        #endregion Private Fields

        #region Constructors

        public ucVirtualIndex()
        {
            this.InitializeComponent();
            // Binding, the static event subscription and the font subscriptions happen only at run
            // time; in the designer the control gets just what InitializeComponent builds.
            if (!this.DesignMode)
            {
                // Batches the many property changes below into one layout pass at ResumeLayout.
                this.SuspendLayout();
                listBoxTableColumn.DataSource = FColumnIndexRelation;
                grdAvailableIndexes.DataSource = FAvailableIndexObjectsList;
                gridcontrolIndex.DataSource = FAvailableIndexObjectsList;
                gridControlIndexStandard.DataSource = FAvailableIndexObjectsList;
                // The indexed-column grid gets the BindingList, so column edits show at once; the
                // other grids above need manual refreshes.
                gridControlIndexedColumn.DataSource = FIndexedColumn;
                this.SetIndexScriptPopupMenuItems();
                // The handler is subscribed to a static event and is detached again in Dispose.
                TConnectionManager.OnConnected += TConnectionManager_OnConnected;
                // Called after the data sources are assigned, so the first enable states are
                // computed against the empty lists.
                this.EnDisable();
                this.pnlAddAvailableIndex.Dock = DockStyle.Fill;
                // The panel is moved onto the separate add-existing form and fills it; Dispose
                // disposes the panel explicitly.
                frmAddAvailableIndex.Controls.Add(this.pnlAddAvailableIndex);
                // Setting CancelButton makes the Esc key on that form press
                // btnCloseAvailableIndexes.
                frmAddAvailableIndex.CancelButton = this.btnCloseAvailableIndexes;
                this.hplConnect.MaskBox.Cursor = Cursors.Hand;
                // Throws for any display mode other than Full or ReadonlyGrid, so construction
                // fails on such a mode.
                this.RefreshDisplayUIStyle();
                comboBoxEditTableList.Properties.NullText = C_SELECTTABLE;
                // Each subscription leads to UseCustomFont calls; Dispose removes them with one
                // Unsubscribe(this).
                CustomFontUtil.Subscribe(CustomFontUserType.Maintenance, this);
                CustomFontUtil.Subscribe(CustomFontUserType.Maintenance, gridViewIndexedColumn);
                CustomFontUtil.Subscribe(CustomFontUserType.Maintenance, gridViewIndexStandard);
                this.ResumeLayout();
            }
        }

        #endregion Constructors

        #region Resource Cleanup
        protected override void Dispose(bool disposing)
        {
            // These two steps run whether or not disposing is true, so the static OnConnected
            // event no longer refers to this control after any Dispose call.
            CustomFontUtil.Unsubscribe(this);
            TConnectionManager.OnConnected -= TConnectionManager_OnConnected;
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Its panel sits on the shared add-existing form: it goes with this editor.
            if (disposing)
                pnlAddAvailableIndex.Dispose();

            base.Dispose(disposing);
        }
        #endregion Resource Cleanup

        #region Public Method

        /// <summary>
        /// Only the Maintenance font type is handled. Row and item height scale from a base of 19
        /// pixels: a ratio of 1.5 gives (int)28.5 = 28.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (type == CustomFontUserType.Maintenance)
            {
                comboBoxEditTableList.Properties.AppearanceDropDown.Options.UseFont = true;
                comboBoxEditTableList.Properties.AppearanceDropDown.Font = listBoxTableColumn.Font = comboBoxEditTableList.Font = font;
                double ratio = CustomFontUtil.Scale(CustomFontUtil.FontDataGridDefault, font);
                listBoxTableColumn.ItemHeight = gridViewIndexedColumn.RowHeight = (int)(19 * ratio);
                advBandedViewRefIndex.Appearance.Row.Font = advBandedViewAvailIndex.Appearance.Row.Font = font;
                // The cached rich-text view infos and heights were measured with the old font;
                // clearing them before RefreshData forces the banded views to measure again.
                DictHighlightRichTextEditViewInfo.Clear();
                DictNormalRichTextEditViewInfo.Clear();
                DictRichTextHeight.Clear();
                advBandedViewRefIndex.RefreshData();
                advBandedViewAvailIndex.RefreshData();
            }
        }
        #endregion Public Method

        #region Private Methods

        /// <summary>
        /// Applies FDisplayMode to buttons, split panels and column editors. Full shows the editing
        /// buttons, both split panels and text editors for names. ReadonlyGrid hides the editing
        /// buttons, keeps only Panel2, and turns the name columns into hyperlink editors that can
        /// be neither edited nor focused. Any other mode throws.
        /// </summary>
        private void RefreshDisplayUIStyle()
        {
            switch (this.FDisplayMode)
            {
                case TIndexControlDisplayMode.Full:
                    this.btnIndexAdd.Visible = true;
                    this.btnIndexAddAvail.Visible = true;
                    this.btnIndexRemove.Visible = true;
                    this.btnIndexClear.Visible = true;
                    this.btnIndexRename.Visible = true;
                    this.hypGoIndexScript.Visible = false;
                    this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;

                    //Standard view
                    gridViewIndexStandard.OptionsBehavior.ReadOnly = false;

                    this.colIdxName.ColumnEdit = this.repositoryItemTextEditIndexNameStandard;

                    this.colIdxStatus.Visible = true;
                    this.colIdxLinked.Visible = true;
                    // In both modes the usage column follows FShowPlanUsage.
                    this.colIdxUsage.Visible = FShowPlanUsage;

                    //Reference Index
                    advBandedViewRefIndex.OptionsBehavior.ReadOnly = false;
                    this.grdColRefIndexName.ColumnEdit = this.repositoryItemTextEditRefIndexName;

                    this.grdColRefIndexStatus.Visible = true;
                    this.grdColRefIndexStatus2.Visible = true;
                    this.grdColRefIndexStatus3.Visible = true;

                    break;
                case TIndexControlDisplayMode.ReadonlyGrid:
                    this.btnIndexAdd.Visible = false;
                    this.btnIndexAddAvail.Visible = false;
                    this.btnIndexRemove.Visible = false;
                    this.btnIndexClear.Visible = false;
                    this.btnIndexRename.Visible = false;
                    this.hypGoIndexScript.Visible = true;
                    this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;

                    this.colIdxName.ColumnEdit = this.repositoryItemHyperLinkEditIndexNameStandard;
                    this.colIdxName.OptionsColumn.AllowEdit = false;
                    this.colIdxName.OptionsColumn.AllowFocus = false;

                    // In read-only mode the status column is relabeled and fixed at 40 pixels by
                    // giving it equal min, max and width.
                    this.colIdxStatus.Caption = rcIndex.Usage;
                    this.colIdxStatus.MaxWidth = 40;
                    this.colIdxStatus.MinWidth = 40;
                    this.colIdxStatus.Width = 40;
                    this.colIdxStatus.Visible = true;
                    this.colIdxLinked.Visible = false;
                    this.colIdxUsage.Visible = FShowPlanUsage;

                    this.colIdxLinked.OptionsColumn.ShowInCustomizationForm = false;
                    this.colIdxUsage.OptionsColumn.ShowInCustomizationForm = FShowPlanUsage;


                    this.grdColRefIndexName.ColumnEdit = this.repositoryItemHyperLinkEditRefIndexName;
                    this.grdColRefIndexName.OptionsColumn.AllowEdit = false;
                    this.grdColRefIndexName.OptionsColumn.AllowFocus = false;

                    this.grdColRefIndexStatus.Visible = true;
                    this.grdColRefIndexStatus2.Visible = true;
                    this.grdColRefIndexStatus3.Visible = true;

                    break;
                default:
                    throw new Exception(string.Format(rcMessageDialog.UnhandleTIndexControlDisplayModeModeAtRefreshDisplayUIStyleValueIs0, this.FDisplayMode));
            }
        }

        /// <summary>
        /// The argument is stored into FIsCardView as is. Nothing happens unless the value changes;
        /// on a change the current grid view reloads its rows and enable states are recomputed.
        /// </summary>
        private void ChangeGridViewMode(bool aIsClassic)
        {
            if (this.FIsCardView != aIsClassic)
            {
                this.FIsCardView = aIsClassic;
                CurrentGridView.RefreshData();
                this.EnDisable(); 
            }
        }

        /// <summary>
        /// Returns a tooltip holding the given title and content. A null or empty tooltip is
        /// replaced by a new one with a title item (indent 6) and a content item (indent 12).
        /// Otherwise the same instance is updated in place: title items are checked first, and
        /// every item of a kind gets the same text.
        /// </summary>
        private SuperToolTip RefreshSuperToolTip(SuperToolTip aSuperToolTip, string aTitle, string aContent)
        {

            ToolTipTitleItem lTitleItem = null;
            ToolTipItem lToolTipItem = null;

            if (aSuperToolTip == null || aSuperToolTip.IsEmpty)
            {
                aSuperToolTip = new SuperToolTip();

                lTitleItem = new ToolTipTitleItem();
                lTitleItem.LeftIndent = 6;
                lTitleItem.Text = aTitle;

                lToolTipItem = new ToolTipItem();
                lToolTipItem.LeftIndent = 12;
                lToolTipItem.Text = aContent;

                aSuperToolTip.Items.Add(lTitleItem);
                aSuperToolTip.Items.Add(lToolTipItem);
            }
            else
            {
                foreach (BaseToolTipItem item in aSuperToolTip.Items)
                {
                    if (item is ToolTipTitleItem)
                    {
                        lTitleItem = item as ToolTipTitleItem;
                        lTitleItem.Text = aTitle;
                    }
                    else if (item is ToolTipItem)
                    {
                        lToolTipItem = item as ToolTipItem;
                        lToolTipItem.Text = aContent;
                    }
                }
            }

            return aSuperToolTip;
        }

        private void SetIndexScriptPopupMenuItems()
        {
            MenuPopup lMenuPopup = new MenuPopup();
            lMenuPopup.ShowOpenButton = false;
            lMenuPopup.ShowUndoRedoButton = false;
            lMenuPopup.ShowCopyButton = true;
            lMenuPopup.ShowCutButton = true;
            lMenuPopup.ShowPasteButton = true;
            lMenuPopup.ShowDeleteButton = true;
            lMenuPopup.ShowSelectAllButton = true;
            lMenuPopup.ShowSaveButton = true;
            lMenuPopup.ShowPrintButton = true;
            
        }

        /// <summary>
        /// The link shows only when the reference grid has no rows, FIsCardView is true, and the
        /// editor is neither read-only nor display-only.
        /// </summary>
        private void EnDisableHplEditAddIndex()
        {
            bool visible = (advBandedViewRefIndex.RowCount <= 0 && this.FIsCardView && !EditorReadOnly && !DisplayOnly);
            hplEditAddIndex.Visible = visible;
            if (visible)
            {
                hplEditAddIndex.BackColor = hplEditAddIndex.Enabled ? Color.White : Color.FromArgb(238, 239, 246);
                // Point (5,5) inside gridcontrolIndex is mapped through screen coordinates into
                // Panel1's coordinates. BringToFront then draws the link over the grid.
                hplEditAddIndex.Location = splitContainerControl1.Panel1.PointToClient(gridcontrolIndex.PointToScreen(new Point(5, 5)));
                hplEditAddIndex.BringToFront();
            }
        }

        /// <summary>
        /// Appends the column with order None, then rebuilds the index object from every control
        /// and passes it to IndexModifyUpdate with the Column check. UIToIndexObject returns null
        /// when no index is focused.
        /// </summary>
        private void AddIndexedColumn(string s, bool b)
        {
            this.FIndexedColumn.Add(new TIndexColumn(s, b, TColumnOrder.None));
            this.IndexModifyUpdate(this.UIToIndexObject(), IndexModifyStatusCheck.Column);
        }

        private void AddSelectedTableColumnAsIndexedColumn(bool aIndexCanModify)
        {
            if (listBoxTableColumn.SelectedIndex >= 0 & aIndexCanModify)
            {
                // SelectedValue is cast straight to ColumnIndexRelation, since that is the list
                // box's item type; the column is added as non-functional.
                string lTableColumn = ((ColumnIndexRelation)listBoxTableColumn.SelectedValue).ColumnName;
                this.AddIndexedColumn(lTableColumn, false);
            }
        }

        /// <summary>
        /// Moves the focused column by offset, clamped to the list. With 3 columns and the focus on
        /// index 0, offset -1 gives Max(-1,0)=0. With the focus on index 2, offset +1 gives
        /// Min(3,2)=2. The target is clamped against the count before removal, and Insert at
        /// Count-1 of the original is the end of the shortened list, so it stays valid.
        /// </summary>
        private void MoveColumnUpDown(int offset)
        {
            TIndexColumn column = gridViewIndexedColumn.GetRow(gridViewIndexedColumn.FocusedRowHandle) as TIndexColumn;
            if (null != column)
            {
                // Begin/EndDataUpdate keep the grid from reacting to the moment between RemoveAt
                // and Insert when the column is missing.
                gridViewIndexedColumn.BeginDataUpdate();
                int rowIndex = gridViewIndexedColumn.GetDataSourceRowIndex(gridViewIndexedColumn.FocusedRowHandle);
                int newRowInex = Math.Max(Math.Min(rowIndex + offset, this.FIndexedColumn.Count - 1), 0);
                this.FIndexedColumn.RemoveAt(rowIndex);
                this.FIndexedColumn.Insert(newRowInex, column);
                gridViewIndexedColumn.EndDataUpdate();
                this.IndexModifyUpdate(this.UIToIndexObject(), IndexModifyStatusCheck.Column);
                // Focus is set after the update and the modify notification, so the moved column
                // ends up focused.
                gridViewIndexedColumn.FocusedRowHandle = newRowInex;
            }
        }

        /// <summary>
        /// Raises OnConnectClick only when something is subscribed; otherwise the click does
        /// nothing.
        /// </summary>
        private void TryConnect()
        {
            if (OnConnectClick != null)
            {
                OnConnectClick();
            }
        }


        /// <summary>
        /// Shows exactly one of the two index grids. The toggle buttons are written only when they
        /// differ from FIsCardView, so an already matching Checked state is never reassigned.
        /// </summary>
        private void ShowHideIdxGridView()
        {
            gridcontrolIndex.Visible = this.FIsCardView;
            gridControlIndexStandard.Visible = !this.FIsCardView;

            if (btnClissicView.Checked != this.FIsCardView)
            {
                btnClissicView.Checked = this.FIsCardView;
            }

            if (btnStandardView.Checked != !this.FIsCardView)
            {
                btnStandardView.Checked = !this.FIsCardView;
            }
        }

        private void EndisableAdvancedOptions(bool aIndexCanModify)
        {
            popupContainerEdit_AdvancedOptions.Enabled = aIndexCanModify;
            if (aIndexCanModify)
            {
                popupContainerEdit_AdvancedOptions.Properties.Buttons[0].Appearance.ForeColor = Color.Black;
            }
            else
            {
                // The disabled text color comes from the current skin's DisabledControl color, so
                // it follows the active look and feel.
                Color TextColor = CommonSkins.GetSkin(UserLookAndFeel.Default).Colors.GetColor(CommonColors.DisabledControl);
                popupContainerEdit_AdvancedOptions.Properties.Buttons[0].Appearance.ForeColor = TextColor;
            }
        }

        private void EnDisableRemoveColumn(bool aIndexCanModify)
        {
            // Enabled only while editing is allowed and a row with a non-negative handle is
            // focused.
            btnColumnRemove.Enabled = aIndexCanModify && !(gridViewIndexedColumn.FocusedRowHandle < 0);
        }

        /// <summary>
        /// Example with 3 columns: focus on 2 disables Down (2 &lt; 2 is false) and enables Up;
        /// focus on 0 enables only Down.
        /// </summary>
        private void EnDisableMoveUpDown(bool HasAnyIndexColumn, bool aIndexCanModify)
        {
            btnColumnMoveDown.Enabled = aIndexCanModify & HasAnyIndexColumn && gridViewIndexedColumn.FocusedRowHandle < FIndexedColumn.Count - 1;
            btnColumnMoveUp.Enabled = aIndexCanModify & HasAnyIndexColumn && gridViewIndexedColumn.FocusedRowHandle > 0;
        }

        /// <summary>
        /// Hidden when no table is chosen or no connection profile is set; otherwise visible
        /// exactly while not connected.
        /// </summary>
        public void EnDisableConnectLink()
        {
            if (comboBoxEditTableList.EditValue == null ||
                string.IsNullOrEmpty(this.FConnectionProfile) == true)
            {
                hplConnect.Visible = false;
            }
            else
            {
                hplConnect.Visible = !this.IsConnected();
            }
        }

        private void EnDisableAddTableColumn(bool aIndexCanModify)
        {
            // Besides needing a selected item, the button stays disabled when that column name is
            // already in FIndexedColumn, which keeps the index free of duplicate columns.
            btnColumnAdd.Enabled = aIndexCanModify && listBoxTableColumn.ItemCount > 0 &&
                listBoxTableColumn.SelectedIndex >= 0 && listBoxTableColumn.SelectedValue != null &&
                !HasSameIndexedColumn(((ColumnIndexRelation)listBoxTableColumn.SelectedValue).ColumnName);
        }

        private bool HasSameIndexedColumn(string s)
        {
            foreach (TIndexColumn c in FIndexedColumn)
            {
                // string.Equals is an ordinal, case-sensitive comparison, so names differing only
                // in case count as different columns.
                if (s.Equals(c.Name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Radio index 0 and 1 map to non-unique and unique, and 2 maps to bitmap, as in
        /// PopulateColumnsAndOptionsToUI. Bitmap clears and disables both compress and reverse. The
        /// counter brackets these programmatic changes and is restored at the end, so nested calls
        /// balance.
        /// </summary>
        private void EnDisableIndexTypeConstraint()
        {
            this.DuringSystemChangeOption++;
            int lindex = radioGroupIndexType.SelectedIndex;
            if (lindex == 0 || lindex == 1)
            {
                chkCompress.Enabled = true;
                chkReverse.Enabled = true;
            }
            else if (lindex == 2) //Bitmap
            {
                chkCompress.Enabled = false;
                chkReverse.Checked = false;
                edtCompress.EditValue = null;
                chkReverse.Enabled = false;
                chkCompress.Checked = false;
            }

            // Runs for every index type, so the prefix-length editor is enabled exactly when
            // compression is checked.
            edtCompress.Enabled = chkCompress.Checked;
            this.DuringSystemChangeOption--;
        }

        /// <summary>
        /// A null argument updates both the parallel and compress groups; passing chkParallel or
        /// chkCompress updates only that group.
        /// </summary>
        private void EnDisableOptionConstraint(object aO)
        {
            this.DuringSystemChangeOption++;
            if (aO == null || aO == chkParallel)
            {
                // Unchecking parallel also clears degree and instances, so UIToIndexObject does
                // not carry stale numbers into a later parallel setting.
                if (!chkParallel.Checked)
                {
                    edtDegree.EditValue = null;
                    edtInstances.EditValue = null;
                }
                edtDegree.Enabled = chkParallel.Checked;
                edtInstances.Enabled = chkParallel.Checked;
            }
            if (aO == null || aO == chkCompress)
            {
                if (!chkCompress.Checked)
                {
                    edtCompress.EditValue = null;
                }

                edtCompress.Enabled = chkCompress.Checked;
            }

            this.DuringSystemChangeOption--;
        }

        /// <summary>
        /// Refills the table-column list for the focused index's schema and table under
        /// FConnectionProfile. With no focused index, or a null result, the list stays empty.
        /// </summary>
        public void PopulateTableColumns()
        {
            FColumnIndexRelation.Clear();
            TIndexObject lIndexObject = GetFocusedIndexOjbect();
            if (lIndexObject != null)
            {
                List<ColumnIndexRelation> columns = TLabConnectionTablesInfos.Instance.
                    GetColumnIndexRelation(this.FConnectionProfile, lIndexObject.TableObject.Schema, lIndexObject.TableObject.Name);

                if (columns != null)
                {
                    FColumnIndexRelation.AddRange(columns);
                }
            }

            // The list box needs Refresh because its source is a plain List; invalidating the
            // indexed-column grid makes it repaint against the new table columns.
            this.listBoxTableColumn.Refresh();
            this.gridViewIndexedColumn.Invalidate();

            if (this.listBoxTableColumn.ItemCount > 0)
            {
                // The first column is preselected so the add-column button can be enabled without
                // a click.
                this.listBoxTableColumn.SelectedIndex = 0;
            }

        }

        public void PopulateAllTables(string aSchema)
        {
            RelatedTables = TLabConnectionTablesInfos.Instance.GetAllTables(this.FConnectionProfile, aSchema);
        }

        /// <summary>
        /// Adding an existing index is allowed only outside single-source mode and only when the
        /// focused available index is not already referenced by the current scenario.
        /// </summary>
        private void EnDisableAddAvailableIndex()
        {
            TIndexObject lIndexObject = this.advBandedViewAvailIndex.GetRow(advBandedViewAvailIndex.FocusedRowHandle) as TIndexObject;

            if (lIndexObject != null)
            {
                btnAddAvailableIndexes.Enabled = !this.FSingleSourceMode && !lIndexObject.ReferenceByScenarios.Contains(this.FScenarioID);
            }
            else
            {
                btnAddAvailableIndexes.Enabled = false;
            }
        }

        public void PopulateIndexDetailToUI()
        {
            // With no references the detail is populated from null, which resets every control to
            // defaults.
            PopulateIndexDetailToUI(this.FIndexReferences.Count > 0 ? CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) as TIndexObject : null);
        }

        private void PopulateIndexDetailToUI(TIndexObject io)
        {
            // The flag is raised only while the combo is set in code; a table whose name is empty
            // maps to null, so the combo shows the select-a-table text.
            DuringSystemChangeTable = true;
            comboBoxEditTableList.EditValue = (io != null && io.TableObject != null && io.TableObject.Name!= string.Empty)? io.TableObject : null;
            DuringSystemChangeTable = false;
            PopulateColumnsAndOptionsToUI(io);
        }

        /// <summary>
        /// Copies the index into the column list and option controls. Columns are copied as new
        /// TIndexColumn objects with order None, so editing FIndexedColumn does not change io's own
        /// list. An option value of -1 means "not set" and becomes an empty editor. A null index
        /// resets every option to off and the type to 0.
        /// </summary>
        private void PopulateColumnsAndOptionsToUI(TIndexObject io)
        {
            this.DuringSystemChangeOption++;
            FIndexedColumn.Clear();
            if (io != null)
            {
                foreach (TIndexColumn column in io.TableObject.Columns)
                {
                    string name = column.Name;
                    FIndexedColumn.Add(new TIndexColumn(name, column.IsFunctional, TColumnOrder.None));
                }

                switch (io.Type)
                {
                    case TIndexType.Unique:
                        radioGroupIndexType.SelectedIndex = 1;
                        break;
                    case TIndexType.Bitmap:
                        radioGroupIndexType.SelectedIndex = 2;
                        break;
                    default:
                        radioGroupIndexType.SelectedIndex = 0;
                        break;
                }

                chkParallel.Checked = io.Options.Parallelism == TIndexOptionParallelism.Parallel;

                if (io.Options.ParallelismDegree != -1)
                {
                    edtDegree.EditValue = io.Options.ParallelismDegree;
                }
                else
                {
                    edtDegree.EditValue = null;
                }

                if (io.Options.ParallelismInstances != -1)
                {
                    edtInstances.EditValue = io.Options.ParallelismInstances;
                }
                else
                {
                    edtInstances.EditValue = null;
                }

                chkReverse.Checked = io.Options.Reverse;
                chkCompress.Checked = io.Options.Compression == TIndexOptionCompression.Compress;
                if (io.Options.CompressionPrefixLength != -1)
                {
                    edtCompress.EditValue = io.Options.CompressionPrefixLength;
                }
                else
                {
                    edtCompress.EditValue = null;
                }
            }
            else
            {
                chkCompress.Checked = false;
                chkParallel.Checked = false;
                chkReverse.Checked = false;
                radioGroupIndexType.SelectedIndex = 0;
                edtCompress.EditValue = null;
                edtDegree.EditValue = null;
                edtInstances.EditValue = null;
            }

            // The counter is lowered before PopulateTableColumns, so the column refill runs
            // outside the option-change window.
            this.DuringSystemChangeOption--;

            this.PopulateTableColumns();
        }

        /// <summary>
        /// Builds a new index object from the focused index's ID, schema, name and status plus the
        /// current control values; returns null when no index is focused. Numbers that fail to
        /// parse become -1. For example, a compress text of "2" gives prefix length 2, and an empty
        /// text gives -1, which PopulateColumnsAndOptionsToUI turns back into an empty editor.
        /// </summary>
        public TIndexObject UIToIndexObject()
        {
            TIndexObject io = GetFocusedIndexOjbect();
            TIndexObject result = null;
            if (io != null)
            {
                result = new TIndexObject();
                result.ID = io.ID;
                result.Schema = io.Schema;
                result.Name = io.Name;
                result.RenamedByUser = io.RenamedByUser;

                int lValue;
                if (chkCompress.Checked)
                {
                    result.Options.Compression = TIndexOptionCompression.Compress;
                    result.Options.CompressionPrefixLength = Quest.Tuning.Common.DisplayFormat.TryParse(edtCompress.Text, out lValue) ? lValue : -1;
                }
                else
                {
                    result.Options.Compression = TIndexOptionCompression.NoCompress;
                }

                if (chkParallel.Checked)
                {
                    result.Options.Parallelism = TIndexOptionParallelism.Parallel;
                    result.Options.ParallelismDegree = Quest.Tuning.Common.DisplayFormat.TryParse(edtDegree.Text, out lValue) ? lValue : -1;
                    result.Options.ParallelismInstances = Quest.Tuning.Common.DisplayFormat.TryParse(edtInstances.Text, out lValue) ? lValue : -1;
                }
                else
                {
                    result.Options.Parallelism = TIndexOptionParallelism.NoParallel;
                }

                result.Options.Reverse = chkReverse.Checked;

                foreach (TIndexColumn c in FIndexedColumn)
                {
                    // Every column is written with ascending order, whereas the editing list holds
                    // order None.
                    result.TableObject.Columns.Add(new TIndexColumn(c.Name, c.IsFunctional, TColumnOrder.Asc));
                }

                // Table name and schema are copied only when the combo holds a TTableObject; with
                // no table chosen they are left as the new object had them.
                TTableObject tableObject = comboBoxEditTableList.EditValue as TTableObject;
                if (tableObject != null)
                {
                    result.TableObject.Name = tableObject.Name;
                    result.TableObject.Schema = tableObject.Schema;
                }

                switch (radioGroupIndexType.SelectedIndex)
                {
                    case 1:
                        result.Type = TIndexType.Unique;
                        break;
                    case 2:
                        result.Type = TIndexType.Bitmap;
                        break;
                    default:
                        result.Type = TIndexType.NonUnique;
                        break;
                }
                result.IndexStatus = io.IndexStatus;
            }

            return result;
        }

        /// <summary>
        /// A focused row gets a dark blue when the control is active and a lighter blue when it is
        /// not; every other row is white.
        /// </summary>
        private static Color GetBackgroundColor(bool isFocusRow, bool isControlActive)
        {
            Color lControlActiveFocusRow = Color.FromArgb(255, 49, 106, 197);
            Color lControlInActiveFocusRow = Color.FromArgb(255, 122, 150, 223);
            Color lUnFocusRow = Color.White;


            if (isFocusRow)
            {
                if (isControlActive)
                {
                    return lControlActiveFocusRow;
                }
                else
                {
                    return lControlInActiveFocusRow;
                }
            }
            else
            {
                return lUnFocusRow;
            }


        }

        /// <summary>
        /// Sends the action, the reference and the current reference count to OnIndexCommand, and
        /// processes only returned objects marked Add or Modify. Each one goes to
        /// ManageAvailableIndex and becomes a reference, which is appended unless an equal one is
        /// already in FIndexReferences.
        /// </summary>
        private void IndexAdd(TIdxAction aAction, TIndexReference aIndexReference)
        {
            try
            {
                List<TIndexObject> IndexInfo = this.OnIndexCommand(new IndexUIEventArgument(aAction, aIndexReference, FIndexReferences.Count));
                if (IndexInfo != null)
                {
                    bool hasAnyActionDone = false;
                    foreach (TIndexObject i in IndexInfo)
                    {
                        if (i.UIAction == TLabSessionAndScenarioUIAction.Add || i.UIAction == TLabSessionAndScenarioUIAction.Modify)
                        {
                            hasAnyActionDone = true;
                            ManageAvailableIndex(new TIndexObject[] { i });
                            TIndexReference indexReference = i.ToIndexReference();
                            if (!FIndexReferences.Contains(indexReference))
                            {
                                FIndexReferences.Add(indexReference);
                            }
                        }
                    }

                    if (hasAnyActionDone)
                    {
                        // A count of exactly 1 means the editor just got its first index, so its
                        // details are refreshed, FIndexCanModify is reset to null and the editor
                        // is filled from the focused row.
                        if (this.FIndexReferences.Count == 1)
                        {
                            this.RefreshDescDetail();
                            this.FIndexCanModify = null;
                            PopulateIndexDetailToUI(CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) as TIndexObject);
                        }

                        if (OnUpdateUIAfterIndexAction != null)
                        {
                            OnUpdateUIAfterIndexAction(aAction);
                        }

                        EnDisable();
                        // The three grids share a plain List source, so each needs
                        // RefreshDataSource before the last row can be focused.
                        grdAvailableIndexes.RefreshDataSource();
                        gridcontrolIndex.RefreshDataSource();
                        gridControlIndexStandard.RefreshDataSource();
                        this.ChangeFocusRowIndex(CurrentGridView, TFocusRowType.LastRow);

                        //Auto select first table
                        if (aAction == TIdxAction.NewIndex && this.AutoSelectFirstTableWhenAddIndex)
                        {
                            this.SelectFirstTable();
                        }
                    }
                }
            }
            finally
            {
                // The finally block makes OnAfterIndexCommand fire even when OnIndexCommand
                // returns null, nothing is added, or an exception is thrown.
                if (null != this.OnAfterIndexCommand)
                    this.OnAfterIndexCommand();
            }
        }

        #endregion Private Methods
    }

}
