/*
 * Event handlers for the virtual index control. They tie several grids to editing, hints, custom
 * painting, row filtering and popups: the indexed-column grid, the referenced-index view, the
 * available-index view and the standard index grid. A flag, FIsEditFunctionalColumn, moves the
 * function-index popup between add and modify modes, and ObjectWhoseToolTipIsBeingShown keeps a
 * hint from being shown again on every mouse move. Most handlers that change data first pass
 * CheckAllowChange(FScenarioID), then call IndexAdd, IndexModify, IndexModifyUpdate or
 * IndexUnlink, and then refresh button states through EnDisable or EnDisableAddAvailableIndex.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        #region FunctionalIndexAndColumnEditor Activate related stuffs
        /// <summary>
        /// Switches the function-index popup to add mode. It shows only the Add button and resets
        /// PopupOffset to zero, so the popup does not reuse the cell-aligned offset set by the
        /// modify path. If the last session was a modify (FIsEditFunctionalColumn), it clears the
        /// editor so the old expression is not offered as a new one, then clears the flag.
        /// </summary>
        private void ActivateAddFunctionIndexPopup()
        {
            this.btnFunctionIndexAdd.Visible = true;
            this.btnFunctionIndexModify.Visible = false;
            this.popupContainerEditFunctionIndex.Properties.PopupOffset = new Point();
            if (FIsEditFunctionalColumn)
            {
                EditorFunctionIndex.SQLText = string.Empty;
                FIsEditFunctionalColumn = false;
            }
            // Both buttons share one Enabled value, so whichever button is visible is enabled only
            // while the editor is not blank.
            this.btnFunctionIndexAdd.Enabled = this.btnFunctionIndexModify.Enabled = !IsFunctionIndexEditorBlank;
        }

        /// <summary>
        /// Applies the same blank-editor rule after every document change, so the Add or Modify
        /// button tracks what is typed.
        /// </summary>
        private void EditorFunctionIndex_DocumentTextChanged(object sender, ActiproSoftware.SyntaxEditor.DocumentModificationEventArgs e)
        {
            this.btnFunctionIndexAdd.Enabled = this.btnFunctionIndexModify.Enabled = !IsFunctionIndexEditorBlank;
        }
        #endregion

        /// <summary>
        /// Recomputed on each focus change. Moving is offered only when the grid has at least one
        /// row, and IndexCanModify decides the rest.
        /// </summary>
        private void gridViewIndexedColumn_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            EnDisableMoveUpDown(this.gridViewIndexedColumn.RowCount > 0, IndexCanModify);
        }

        /// <summary>
        /// In-place editing is allowed only on functional columns, so plain column rows cancel the
        /// editor. If the focused row is not a TIndexColumn, the event is left as it came.
        /// </summary>
        private void gridViewIndexedColumn_ShowingEditor(object sender, CancelEventArgs e)
        {
            TIndexColumn tIndexColumn = this.gridViewIndexedColumn.GetRow(this.gridViewIndexedColumn.FocusedRowHandle) as TIndexColumn;
            if(tIndexColumn != null)
            {
                e.Cancel = !tIndexColumn.IsFunctional;
            }
        }

        private void gridViewIndexedColumn_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            TIndexColumn tIndexColumn = this.gridViewIndexedColumn.GetRow(e.RowHandle) as TIndexColumn;
            if(tIndexColumn != null)
            {
                // Chooses the editor per row: non-functional rows get the text edit item, and
                // functional rows get the button edit whose button opens the expression popup. The
                // cast makes both branches of the conditional share the RepositoryItem type.
                e.RepositoryItem = !tIndexColumn.IsFunctional ? repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex : (RepositoryItem)repositoryItemButtonEditIndexedColumnForFunctionalIndex;
            }
        }

        /// <summary>
        /// Opens the function-index popup in modify mode for the focused functional column, but
        /// only when changes are allowed for the current scenario.
        /// </summary>
        private void repositoryItemButtonEditIndexedColumnForFunctionalIndex_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if(CheckAllowChange(FScenarioID))
            {
                TIndexColumn tIndexColumn = this.gridViewIndexedColumn.GetRow(this.gridViewIndexedColumn.FocusedRowHandle) as TIndexColumn;
                if(tIndexColumn != null)
                {
                    // The focused row handle is saved before the popup opens, while the row being
                    // modified is still focused.
                    ModifyIndexedColumnItemIndex = this.gridViewIndexedColumn.FocusedRowHandle;
                    this.btnFunctionIndexAdd.Visible = false;
                    this.btnFunctionIndexModify.Visible = true;
                    // The column's Name is loaded into the SQL editor as the text to edit, and the
                    // buttons are then enabled to match it.
                    EditorFunctionIndex.SQLText = tIndexColumn.Name;
                    this.btnFunctionIndexAdd.Enabled = this.btnFunctionIndexModify.Enabled = !IsFunctionIndexEditorBlank;

                    // Works out the popup offset. It takes the cell's popup point in grid client
                    // coordinates, converts it to screen coordinates, moves it up by the popup
                    // edit's height, and converts it back into the edit's client coordinates. For
                    // example, a cell point that maps to screen (500, 300) with a 20 px tall edit
                    // becomes (500, 280) before the last conversion.
                    System.Drawing.Point popPoint = new System.Drawing.Point();
                    DevExpressGridView.GetCellPopupPoint(gridViewIndexedColumn, gridViewIndexedColumn.FocusedRowHandle, gridColumnIndexedColumnName, out popPoint);
                    popPoint = this.gridViewIndexedColumn.GridControl.PointToScreen(popPoint);
                    // Moving up by the edit's height counters the popup's usual place below the
                    // edit, so the popup lines up with the cell.
                    popPoint.Offset(0, -(popupContainerEditFunctionIndex.Height));
                    popupContainerEditFunctionIndex.Properties.PopupOffset = (popupContainerEditFunctionIndex.PointToClient(popPoint));

                    popupContainerEditFunctionIndex.Tag = btnFunctionIndexModify;
                    popupContainerEditFunctionIndex.ShowPopup();
                    // Set after the popup is shown, so a later ActivateAddFunctionIndexPopup knows
                    // it has to clear the modify text.
                    FIsEditFunctionalColumn = true;
                }
            }
        }

        /// <summary>
        /// Double-clicking an available index adds it as a referenced index.
        /// </summary>
        private void layoutView_AvailableIndexes_DoubleClick(object sender, EventArgs e)
        {
            if(CheckAllowChange(FScenarioID))
            {
                // MousePosition is in screen coordinates and must be converted to grid client
                // coordinates before the hit test. A handle above -1 keeps clicks on headers or
                // empty space from adding anything.
                GridHitInfo hitInfo = this.advBandedViewAvailIndex.CalcHitInfo(grdAvailableIndexes.PointToClient(MousePosition));
                if(hitInfo.InRow && hitInfo.RowHandle > -1)
                {
                    TIndexObject availableIndex = this.advBandedViewAvailIndex.GetRow(this.advBandedViewAvailIndex.FocusedRowHandle) as TIndexObject;
                    if(availableIndex != null)
                    {
                        IndexAdd(TIdxAction.AddIndexReference, availableIndex.ToIndexReference());
                        // The data source is refreshed so the grid reapplies
                        // advBandedViewAvailIndex_CustomRowFilter to the list. The Add button
                        // state is then updated, and the status popup and the dialog are closed.
                        this.grdAvailableIndexes.RefreshDataSource();
                        EnDisableAddAvailableIndex();
                        this.popupContainerEdit_IndexStatusDetails.ClosePopup();
                        frmAddAvailableIndex.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Adds the focused available index through the same IndexAdd path as the double-click. The
        /// row handle must be above -1 and the row must be non-null.
        /// </summary>
        private void btnAddAvailableIndexes_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.advBandedViewAvailIndex.FocusedRowHandle > -1 && this.advBandedViewAvailIndex.GetRow(this.advBandedViewAvailIndex.FocusedRowHandle) != null)
                {
                    TIndexObject availableIndex = this.advBandedViewAvailIndex.GetRow(this.advBandedViewAvailIndex.FocusedRowHandle) as TIndexObject;
                    if(availableIndex != null)
                    {
                        IndexAdd(TIdxAction.AddIndexReference, availableIndex.ToIndexReference());
                    }
                }
            }
            finally
            {
                this.popupContainerEdit_IndexStatusDetails.ClosePopup();
                frmAddAvailableIndex.Close();
            }
        }

        /// <summary>
        /// Closes the status popup and the add dialog without adding anything.
        /// </summary>
        private void btnCloseAvailableIndexes_Click(object sender, EventArgs e)
        {
            this.popupContainerEdit_IndexStatusDetails.ClosePopup();
            frmAddAvailableIndex.Close();
        }

        /// <summary>
        /// Hides any column hint once the pointer leaves the indexed-column grid.
        /// </summary>
        private void gridControlIndexedColumn_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }

        /// <summary>
        /// Shows a hint for a non-functional indexed column when FColumnIndexRelation holds an
        /// indexed relation with the same column name. Names are compared with String.Equals, which
        /// is ordinal and case-sensitive, and the first match wins.
        /// </summary>
        private void gridViewIndexedColumn_MouseMove(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = this.gridViewIndexedColumn.CalcHitInfo(gridControlIndexedColumn.PointToClient(MousePosition));
            if(hi.RowHandle >= 0)
            {
                TIndexColumn indexedColumn = this.gridViewIndexedColumn.GetRow(hi.RowHandle) as TIndexColumn;
                if(indexedColumn != null && !indexedColumn.IsFunctional && FColumnIndexRelation != null)
                {
                    foreach(ColumnIndexRelation cs in FColumnIndexRelation)
                    {
                        if(cs.IsIndexed && String.Equals(indexedColumn.Name, cs.ColumnName))
                        {
                            // The relation being shown is remembered so that repeated moves over
                            // the same cell do not show the hint again and make it flicker.
                            if(!cs.Equals(ObjectWhoseToolTipIsBeingShown))
                            {
                                ObjectWhoseToolTipIsBeingShown = cs;
                                toolTipControllerMainlyForTableColumn.ShowHint(cs.DisplayedText, cs.DisplayedTitle, MousePosition);
                            }
                            // Returning here keeps the current hint open. Every other path falls
                            // through to HideToolTip.
                            return;
                        }
                    }
                }
            }
            HideToolTip();
        }

        /// <summary>
        /// Custom-paints non-focused, non-functional indexed columns that match an indexed
        /// relation: leading columns in red, others in blue. The focused row and functional rows
        /// keep the default painting.
        /// </summary>
        private void gridViewIndexedColumn_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Handled starts false, so the grid paints the cell normally unless a matching
            // relation is found below.
            e.Handled = false;

            TIndexColumn indexedColumn = this.gridViewIndexedColumn.GetRow(e.RowHandle) as TIndexColumn;
            if(e.RowHandle != this.gridViewIndexedColumn.FocusedRowHandle && indexedColumn != null && FColumnIndexRelation != null && !indexedColumn.IsFunctional)
            {
                foreach(ColumnIndexRelation cs in FColumnIndexRelation)
                {
                    if(String.Equals(indexedColumn.Name, cs.ColumnName) && cs.IsIndexed)
                    {
                        Color cl = cs.IsIndexed ? (cs.IsLeading ? Color.Red : Color.Blue) : e.Appearance.ForeColor;

                        // The background is filled 1 px in from each side, and the text is drawn 2
                        // px in and 1 px higher, using the cell's own font and string format.
                        e.Cache.FillRectangle(e.Cache.GetSolidBrush(e.Appearance.BackColor), new Rectangle(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height));
                        e.Cache.DrawString(cs.ColumnName, e.Appearance.Font, e.Cache.GetSolidBrush(cl), new Rectangle(e.Bounds.X + 2, e.Bounds.Y - 1, e.Bounds.Width - 4, e.Bounds.Height), e.Appearance.GetStringFormat());

                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the index status popup when focus leaves the index grid.
        /// </summary>
        private void gridcontrolIndex_Leave(object sender, EventArgs e)
        {
            this.popupContainerEdit_IndexStatusDetails.ClosePopup();
        }

        /// <summary>
        /// Closes the same popup when focus leaves its own container.
        /// </summary>
        private void popupContainerControl_IndexStatusDetails_Leave(object sender, EventArgs e)
        {
            this.popupContainerEdit_IndexStatusDetails.ClosePopup();
        }

        private void advBandedViewAvailIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // Passes null for the first status column because this view supplies only two status
            // columns. The final flag is true, as for the other banded view.
            PopupForIcon(advBandedViewAvailIndex, null, grdColAvailIndexIndexStatus, grdColAvailIndexIndexStatus2, e.Location, true);
        }

        private void gridcontrolIndex_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }

        private void grdAvailableIndexes_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }

        private void advBandedViewRefIndex_MouseMove(object sender, MouseEventArgs e)
        {
            // Updates the status-icon hint as the pointer moves over the referenced view's three
            // status columns.
            HoverToolTipForIcon(advBandedViewRefIndex, this.grdColRefIndexStatus, this.grdColRefIndexStatus2, this.grdColRefIndexStatus3, true);
        }

        private void advBandedViewAvailIndex_MouseMove(object sender, MouseEventArgs e)
        {
            // Same hover handling for the available view, again with null for the missing first
            // column.
            HoverToolTipForIcon(advBandedViewAvailIndex, null, this.grdColAvailIndexIndexStatus, this.grdColAvailIndexIndexStatus2, true);
        }

        /// <summary>
        /// Handle CustomRowFilter for advBandedViewReferencedIndex to filter out the that are not applicable to the chosen referenced scenario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advBandedViewRefIndex_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            // In single-source mode the grid's normal filtering applies. Otherwise a row is
            // visible only when its index is referenced by the current scenario.
            if(!FSingleSourceMode)
            {
                // Handled is set even when the row index is past the end of the list, so such rows
                // keep the Visible value the grid passed in.
                if(FAvailableIndexObjectsList.Count > e.ListSourceRow)
                {
                    e.Visible = FAvailableIndexObjectsList[e.ListSourceRow].ReferenceByScenarios.Contains(this.FScenarioID);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// The complement of the referenced filter: an in-range row appears in exactly one of the
        /// two grids. For example, with FScenarioID 3, an index referenced by scenarios {1, 3}
        /// shows in the referenced grid and is hidden here.
        /// </summary>
        private void advBandedViewAvailIndex_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            if(!FSingleSourceMode)
            {
                if(FAvailableIndexObjectsList.Count > e.ListSourceRow)
                {
                    e.Visible = !FAvailableIndexObjectsList[e.ListSourceRow].ReferenceByScenarios.Contains(this.FScenarioID);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handled is never set, so the grid's default comparison decides the order.
        /// </summary>
        private void advBandedViewRefIndex_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {

        }

        /// <summary>
        /// Checks a rename of the focused index. A blank or whitespace-only name cancels
        /// validation, which keeps the editor open.
        /// </summary>
        private void repositoryItemTextEditRefIndexName_Validating(object sender, CancelEventArgs e)
        {
            TIndexObject currentIndex = CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) as TIndexObject;
            if(currentIndex != null)
            {
                // The rename is made on a clone, so the row's object is not changed here. The name
                // is stored untrimmed: " ix " keeps its spaces.
                TIndexObject newIndex = currentIndex.Clone();
                String newIndexName = (sender as TextEdit).Text;
                if(String.IsNullOrEmpty(newIndexName.Trim()))
                {
                    e.Cancel = true;
                }
                else
                {
                    newIndex.Name = newIndexName;
                    newIndex.RenamedByUser = true;
                    // IndexModify checks the name. EnDisable runs only when it returns true, but
                    // OnUpdateUIAfterIndexAction is raised either way.
                    if(IndexModify(newIndex, IndexModifyStatusCheck.Name))
                    {
                        this.EnDisable();
                    }

                    if(OnUpdateUIAfterIndexAction != null)
                    {
                        OnUpdateUIAfterIndexAction(TIdxAction.ModifyIndex);
                    }
                }
            }
        }

        private void advBandedViewRefIndex_MeasurePreviewHeight(object sender, RowHeightEventArgs e)
        {
            // Measures the preview height against the band's visible width, so wrapped rich text
            // gets enough height.
            e.RowHeight = MeasurePreviewHeight(advBandedViewRefIndex, e.RowHandle, gridBandRefIndex.VisibleWidth);
        }

        /// <summary>
        /// Paints a row's rich-text preview. In cross-highlight mode with no chosen index
        /// (FChosenIndexHandle == -1), rows whose ID appears in HighlightMultiRowObjIDList get a
        /// blue background and all other rows get white. In any other mode, GetBackgroundColor
        /// picks the color from row focus and grid focus.
        /// </summary>
        private void CustomDrawRichPreviewSection(GridControl grid, AdvBandedGridView view, RowObjectCustomDrawEventArgs e)
        {
            // cross highlight
            Color bkcolor = Color.White;
            if(FEnableCrossHighlight && FChosenIndexHandle == -1) // only turn on cross highlight when no rowitem is selected
            {
                TIndexObject indexObject = view.GetRow(e.RowHandle) as TIndexObject;
                // IDs are compared as strings, so the highlight list must hold ID.ToString()
                // values.
                if(indexObject != null && HighlightMultiRowObjIDList.Contains(indexObject.ID.ToString()))
                {
                    bkcolor = Color.FromArgb(122, 150, 223);
                }
                else
                {
                    bkcolor = Color.White;
                }
            }
            else
            {
                bkcolor = GetBackgroundColor(e.RowHandle == view.FocusedRowHandle, grid.Focused || view.IsFocusedView);
            }
            e.Cache.FillRectangle(e.Cache.GetSolidBrush(bkcolor), e.Bounds);

            TIndexObject indexObject2 = view.GetRow(e.RowHandle) as TIndexObject;
            // The rich text is shown highlighted only for the focused row, and only while an index
            // is chosen.
            RichTextEditViewInfo r = EnsureRichTextViewInfoExist(e.RowHandle == view.FocusedRowHandle && !(FChosenIndexHandle == -1), indexObject2);
            // The layout must be calculated for this row's bounds before DrawRTF paints it.
            // Setting Handled afterwards stops the default preview from painting over it.
            r.CalcViewInfo(e.Graphics, MouseButtons.None, Control.MousePosition, e.Bounds);
            DevExpress.XtraEditors.Drawing.RichTextEditPainter.DrawRTF(r, e.Cache);
            e.Handled = true;
        }

        /// <summary>
        /// When the advanced-options popup closes, the detail UI is filled again from
        /// FCurrentFocusedIndexObject. That snapshot was taken on mouse hover, and the button
        /// states are then updated.
        /// </summary>
        private void popupContainerEdit_AdvancedOptions_Closed(object sender, ClosedEventArgs e)
        {
            if(FCurrentFocusedIndexObject != null)
            {
                PopulateIndexDetailToUI(FCurrentFocusedIndexObject);
                EnDisable();
            }
        }

        private void chkParallel_CheckedChanged(object sender, EventArgs e)
        {
            EnDisableOptionConstraint(chkParallel);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel records that OK was not pressed and closes the popup without applying
            // anything.
            IsAdvandedOptionOKClicked = false;
            this.popupContainerEdit_AdvancedOptions.ClosePopup();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records that OK was pressed, then applies the options and closes the popup.
            IsAdvandedOptionOKClicked = true;
            AdvancedOptions_ClickOK();
        }

        /// <summary>
        /// The UI values are applied only when no option change is under way in code
        /// (DuringSystemChangeOption is 0). The popup closes in either case.
        /// </summary>
        private void AdvancedOptions_ClickOK()
        {
            if(DuringSystemChangeOption == 0)
            {
                IndexModifyUpdate(this.UIToIndexObject(), IndexModifyStatusCheck.Default);
            }
            this.popupContainerEdit_AdvancedOptions.ClosePopup();
        }

        /// <summary>
        /// Closes the popup without applying anything and without touching
        /// IsAdvandedOptionOKClicked.
        /// </summary>
        private void AdvancedOptions_ClickCancel()
        {
            this.popupContainerEdit_AdvancedOptions.ClosePopup();
        }

        /// <summary>
        /// An emptied box is set to a null EditValue, so it counts as no value rather than as an
        /// empty string. The degree and instances boxes below do the same.
        /// </summary>
        private void edtCompress_Leave(object sender, EventArgs e)
        {
            if(this.edtCompress.Text == String.Empty)
            {
                this.edtCompress.EditValue = null;
            }
        }

        private void edtDegree_Leave(object sender, EventArgs e)
        {
            if(this.edtDegree.Text == String.Empty)
            {
                this.edtDegree.EditValue = null;
            }
        }

        private void edtInstances_Leave(object sender, EventArgs e)
        {
            if(this.edtInstances.Text == String.Empty)
            {
                this.edtInstances.EditValue = null;
            }
        }

        /// <summary>
        /// Takes a snapshot of the index built from the current UI just before the popup can open,
        /// so the Closed handler can restore from it.
        /// </summary>
        private void popupContainerEdit_AdvancedOptions_Properties_MouseHover(object sender, EventArgs e)
        {
            FCurrentFocusedIndexObject = this.UIToIndexObject();
        }

        /// <summary>
        /// The connect link only calls TryConnect.
        /// </summary>
        private void hplConnect_Click(object sender, EventArgs e)
        {
            TryConnect();
        }

        /// <summary>
        /// Keeps the layout proportional. The column panel takes 40% of Panel2 and the title starts
        /// at a quarter of its width. Integer math: an 755 px panel gives 755 * 40 / 100 = 302 px,
        /// and multiplying before dividing keeps the precision.
        /// </summary>
        private void splitContainerControl1_Panel2_SizeChanged(object sender, EventArgs e)
        {
            this.panelAvailableColumn.Width = this.splitContainerControl1.Panel2.Width * 40 / 100;
            this.labelTitle.Location = new Point(this.splitContainerControl1.Panel2.Width / 4, this.labelTitle.Location.Y);
        }

        /// <summary>
        /// Refreshes the available list and the Add button state, then opens the dialog modally at
        /// the pointer. ShowDialog blocks until the add, close or double-click handler closes the
        /// dialog, and the status popup is closed afterwards.
        /// </summary>
        private void btnIndexAddAvail_Click(object sender, EventArgs e)
        {
            if(CheckAllowChange(FScenarioID))
            {
                this.grdAvailableIndexes.RefreshDataSource();
                EnDisableAddAvailableIndex();
                frmAddAvailableIndex.Location = MousePosition;
                frmAddAvailableIndex.ShowDialog(this);
                this.popupContainerEdit_IndexStatusDetails.ClosePopup();
            }
        }

        /// <summary>
        /// Only user-driven table changes are checked. The change is cancelled if the scenario does
        /// not allow it. Otherwise the current table's index info is saved, but only when a new
        /// table is chosen and columns have already been picked.
        /// </summary>
        private void comboBoxEditTableList_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if(DuringSystemChangeOption == 0 && !DuringSystemChangeTable)
            {
                e.Cancel = !CheckAllowChange(FScenarioID);
                if(!e.Cancel && e.NewValue != null && FIndexedColumn.Count > 0)
                {
                    SavePreviousIndexInfoByTable();
                }
            }
        }

        private void comboBoxEditTableList_EditValueChanged(object sender, EventArgs e)
        {
            if(!DuringSystemChangeTable)
            {
                // Loads the info saved for the newly chosen table, which pairs with
                // SavePreviousIndexInfoByTable. It then applies the info through IndexModify with
                // the column check, and on success fills in the details and raises the change
                // event.
                PopulateColumnsAndOptionsToUI(LoadPreviousIndexInfoByTable((TTableObject)this.comboBoxEditTableList.EditValue));
                if(IndexModify(UIToIndexObject(), IndexModifyStatusCheck.Column))
                {
                    PopulateIndexDetailToUI(GetFocusedIndexOjbect());
                    if(OnComboBoxEditTableListEditValueChanged != null)
                    {
                        OnComboBoxEditTableListEditValueChanged();
                    }
                }
            }
            // immediately update the grid icon without waiting until elaspsed
            CurrentGridView.RefreshRow(CurrentGridView.FocusedRowHandle);
            // The row refresh and EnDisable run even during a table change made in code.
            this.EnDisable();
        }

        /// <summary>
        /// Asks for a plan only when changes are allowed and a handler is attached.
        /// </summary>
        private void hplGetPlan_Click(object sender, EventArgs e)
        {
            if(CheckAllowChange(FScenarioID) && OnGetPlanClick != null)
            {
                OnGetPlanClick();
            }
        }

        /// <summary>
        /// Forwards the PL/SQL checkbox change as a baseline options change.
        /// </summary>
        private void checkEditPLSQL_CheckedChanged(object sender, EventArgs e)
        {
            if(OnBaselineOptionsChanged != null)
            {
                OnBaselineOptionsChanged();
            }
        }

        /// <summary>
        /// Handles a link in the rich-text description. Link text is matched against rcIndex.here
        /// plus a suffix: "#Link1" unlinks the focused index's reference, and "#Link2" refreshes
        /// the description behind a wait cursor.
        /// </summary>
        private void devExpressRichTextEdit2_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            if(CheckAllowChange(FScenarioID))
            {
                if(e.LinkText == rcIndex.here + "#Link1")
                {
                    IndexUnlink(GetFocusedIndexOjbect().ToIndexReference());
                }
                else
                {
                    if(e.LinkText == rcIndex.here + "#Link2")
                    {
                        this.Cursor = Cursors.WaitCursor;
                        RefreshDescDetail();
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Both views share CustomDrawRichPreviewSection, each passing its own grid control.
        /// </summary>
        private void advBandedViewAvailIndex_CustomDrawRowPreview(object sender, RowObjectCustomDrawEventArgs e)
        {
            CustomDrawRichPreviewSection(grdAvailableIndexes, advBandedViewAvailIndex, e);
        }

        private void advBandedViewRefIndex_CustomDrawRowPreview(object sender, RowObjectCustomDrawEventArgs e)
        {
            CustomDrawRichPreviewSection(gridcontrolIndex, advBandedViewRefIndex, e);
        }

        private void advBandedViewAvailIndex_MeasurePreviewHeight(object sender, RowHeightEventArgs e)
        {
            e.RowHeight = this.MeasurePreviewHeight(this.advBandedViewAvailIndex, e.RowHandle, this.gridBandAvailIndex.VisibleWidth);
        }

        /// <summary>
        /// In read-only mode, Space acts like clicking the index name. Then the status-icon popup
        /// is updated for keyboard focus, and in card view the focused row is sent out for
        /// cross-highlighting.
        /// </summary>
        private void advBandedViewRefIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if(DisplayMode == TIndexControlDisplayMode.ReadonlyGrid && e.KeyData == Keys.Space)
            {
                IndexNameHyperlinkClick(advBandedViewRefIndex, grdColRefIndexName);
            }

            PopupForIcon(advBandedViewRefIndex, this.grdColRefIndexStatus, this.grdColRefIndexStatus2, this.grdColRefIndexStatus3, true);

            if(FIsCardView && EnableCrossHighlight && advBandedViewRefIndex.FocusedRowHandle >= 0) // to mimic gridview's highlight for card view
            {
                SentOutCrossHighLight(advBandedViewRefIndex.FocusedRowHandle);
            }
        }

        /// <summary>
        /// The mouse version of KeyDown: a left click in read-only mode goes to the name hyperlink,
        /// and the popup uses the click location. Cross-highlight fires only when the pointer is
        /// over a row.
        /// </summary>
        private void advBandedViewRefIndex_MouseDown(object sender, MouseEventArgs e)
        {
            if(DisplayMode == TIndexControlDisplayMode.ReadonlyGrid && e.Button == MouseButtons.Left)
            {
                IndexNameHyperlinkClick(advBandedViewRefIndex, grdColRefIndexName, e.Location);
            }

            PopupForIcon(advBandedViewRefIndex, this.grdColRefIndexStatus, this.grdColRefIndexStatus2, this.grdColRefIndexStatus3, e.Location, true);

            if(FIsCardView && EnableCrossHighlight && HitInfo(advBandedViewRefIndex, Control.MousePosition).InRow)
            {
                SentOutCrossHighLight(advBandedViewRefIndex.FocusedRowHandle);
            }
        }

        /// <summary>
        /// A plain Space with no modifiers on a data row raises OnClickIndexName with the focused
        /// index, but only in read-only mode.
        /// </summary>
        private void advBandedViewRefIndex_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Modifiers == Keys.None && e.KeyCode == Keys.Space && advBandedViewRefIndex.IsDataRow(advBandedViewRefIndex.FocusedRowHandle))
            {
                if(DisplayMode == TIndexControlDisplayMode.ReadonlyGrid && OnClickIndexName != null)
                {
                    TIndexObject indexObject = advBandedViewRefIndex.GetRow(advBandedViewRefIndex.FocusedRowHandle) as TIndexObject;
                    OnClickIndexName(indexObject);
                }
            }
        }

        /// <summary>
        /// Mirrors the referenced view for the standard grid. Its three status columns are usage,
        /// status and linked, and the final flag is false here.
        /// </summary>
        private void gridViewIndexStandard_MouseDown(object sender, MouseEventArgs e)
        {
            if(DisplayMode == TIndexControlDisplayMode.ReadonlyGrid && e.Button == MouseButtons.Left)
            {
                IndexNameHyperlinkClick(gridViewIndexStandard, this.colIdxName, e.Location);
            }

            PopupForIcon(gridViewIndexStandard, this.colIdxUsage, this.colIdxStatus, this.colIdxLinked, e.Location, false);

            // Cross-highlight from this grid applies only outside card view, which complements the
            // referenced view's card-view path.
            if(!FIsCardView && EnableCrossHighlight && HitInfo(gridViewIndexStandard, Control.MousePosition).InRow)
            {
                SentOutCrossHighLight(gridViewIndexStandard.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Same plain-Space rule as the referenced view, for the standard grid.
        /// </summary>
        private void gridViewIndexStandard_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.Modifiers == Keys.None && e.KeyCode == Keys.Space && gridViewIndexStandard.IsDataRow(gridViewIndexStandard.FocusedRowHandle))
            {
                if(DisplayMode == TIndexControlDisplayMode.ReadonlyGrid && OnClickIndexName != null)
                {
                    TIndexObject indexObject = gridViewIndexStandard.GetRow(gridViewIndexStandard.FocusedRowHandle) as TIndexObject;
                    OnClickIndexName(indexObject);
                }
            }
        }

        /// <summary>
        /// Converts a screen point to the view's grid-control client coordinates and hit-tests it
        /// there.
        /// </summary>
        private GridHitInfo HitInfo(GridView gv, Point mousePosition)
        {
            return gv.CalcHitInfo(gv.GridControl.PointToClient(mousePosition));
        }

        /// <summary>
        /// Updates the status-icon hint for the standard grid, with the same columns and flag as
        /// its MouseDown.
        /// </summary>
        private void gridViewIndexStandard_MouseMove(object sender, MouseEventArgs e)
        {
            HoverToolTipForIcon(gridViewIndexStandard, this.colIdxUsage, this.colIdxStatus, this.colIdxLinked, false);
        }
    }
}
