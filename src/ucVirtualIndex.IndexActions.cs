/*
 * Implements the index actions of the virtual index editor: modifying, deleting and unlinking
 * index references, showing icon popups and tooltips in the index grids, and recomputing
 * duplicate-related status flags. Each change command is sent through OnIndexCommand, and the
 * returned indexes are merged with ManageAvailableIndex. The grid, the detail panel and the
 * enabled state are then refreshed, and OnAfterIndexCommand is raised in a finally block whatever
 * the outcome. Before a modify is sent, AffectedIndexesStatus sets flags on the edited index and
 * gathers other available indexes whose duplicate flags must change; those indexes are sent as a
 * separate status command.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// When the table list is empty the current selection is left as it is.
        /// </summary>
        private void SelectFirstTable()
		{
			if (comboBoxEditTableList.Properties.Items.Count > 0)
			{
				comboBoxEditTableList.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Does nothing on an empty grid or for any focus type other than FirstRow or LastRow;
        /// LastRow focuses handle RowCount - 1, so 5 rows give handle 4.
        /// </summary>
        private void ChangeFocusRowIndex(GridView aGridView, TFocusRowType aFocusType)
        {
            if (aGridView.RowCount > 0)
            {
                if (aFocusType == TFocusRowType.FirstRow)
                {
                    aGridView.FocusedRowHandle = 0;
                }
                else if (aFocusType == TFocusRowType.LastRow)
                {
                    aGridView.FocusedRowHandle = aGridView.RowCount - 1;
                }
            }
        }

        /// <summary>
        /// Returns true only when every command that was sent came back with at least one index. If
        /// no connection can be made, the detail panel is repopulated from the focused grid row so
        /// that unsaved UI edits are replaced by the stored object, and false is returned.
        /// </summary>
        private bool IndexModify(TIndexObject aIO, IndexModifyStatusCheck aType)
        {
            try
            {
                // The first check is kept so that IsConnected is asked again only after a
                // connection attempt.
                bool isConnected = IsConnected();

                if (!isConnected)
                {
                    TryConnect();
                }

                if (isConnected || IsConnected())
                {                    
                    TIndexObject modifiedIO;
                    List<TIndexObject> affectedIndexes;

                    // modifiedIO is the edited index to save, and affectedIndexes are other
                    // indexes whose duplicate flags changed as a side effect. Either one may be
                    // null.
                    AffectedIndexesStatus(aIO, aType, out modifiedIO, out affectedIndexes);

                    if (modifiedIO != null)
                    {
                        // A null or empty reply counts as a failure, and the status command below
                        // is then never sent.
                        List<TIndexObject> updatedIndexes = OnIndexCommand.Invoke(new IndexUIEventArgument(TIdxAction.ModifyIndex, modifiedIO, FIndexReferences.Count));

                        if (updatedIndexes != null && updatedIndexes.Count > 0)
                        {
                            ManageAvailableIndex(updatedIndexes);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if (affectedIndexes != null && affectedIndexes.Count > 0)
                    {
                        // The status-only command for other indexes runs after the main modify, so
                        // their flags are applied on top of the updated available list.
                        List<TIndexObject> updatedIndexes = OnIndexCommand.Invoke(new IndexUIEventArgument(TIdxAction.ModifyIndexStatus, affectedIndexes, FIndexReferences.Count));

                        if (updatedIndexes != null && updatedIndexes.Count > 0)
                        {
                            ManageAvailableIndex(updatedIndexes);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    PopulateIndexDetailToUI(GetFocusedIndexOjbect());
                }
                return false;
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions, so listeners
                // always learn that the command has ended.
                if (OnAfterIndexCommand != null)
                {
                    OnAfterIndexCommand.Invoke();
                }
            }
        }

        /// <summary>
        /// Public entry point for an edit. On success the data is refreshed, the focused row is
        /// redrawn, and the detail panel and FCurrentFocusedIndexObject are set to newIO. EnDisable
        /// runs whether the edit succeeded or failed.
        /// </summary>
        public bool IndexModifyUpdate(TIndexObject newIO, IndexModifyStatusCheck aType)
        {
            bool success = IndexModify(newIO, aType);

            if (success)
            {
                CurrentGridView.RefreshData();
                CurrentGridView.RefreshRow(CurrentGridView.FocusedRowHandle);
                PopulateIndexDetailToUI(newIO);
                FCurrentFocusedIndexObject = newIO;

                if (OnUpdateUIAfterIndexAction != null)
                {
                    OnUpdateUIAfterIndexAction.Invoke(TIdxAction.ModifyIndex);
                }
            }
            EnDisable();
            return success;
        }

        /// <summary>
        /// aIOs is passed through untyped to the RemoveIndexReference command. A null reply skips
        /// every UI update, but OnAfterIndexCommand is still raised.
        /// </summary>
        private void IndexDelete(Object aIOs)
        {
            try
            {
                List<TIndexObject> updatedIndexes = OnIndexCommand.Invoke(new IndexUIEventArgument(TIdxAction.RemoveIndexReference, aIOs, FIndexReferences.Count));

                if (updatedIndexes != null)
                {
                    bool delete = false;

                    ManageAvailableIndex(updatedIndexes);

                    // A reference is dropped from this control when it runs in single-source mode
                    // or when the returned index no longer lists the current scenario among its
                    // referencing scenarios. Otherwise the index stays visible because the
                    // scenario still uses it.
                    foreach(TIndexObject updatedIndex in updatedIndexes)
                    {
                        if (FSingleSourceMode || !updatedIndex.ReferenceByScenarios.Contains(FScenarioID))
                        {
                            delete = true;
                            FIndexReferences.Remove(updatedIndex.ToIndexReference());
                        }
                    }

                    // The grid and detail panel are refreshed only when at least one reference was
                    // actually removed.
                    if (delete)
                    {
                        gridcontrolIndex.RefreshDataSource();

                        if (OnUpdateUIAfterIndexAction != null)
                        {
                            OnUpdateUIAfterIndexAction.Invoke(TIdxAction.RemoveIndexReference);
                        }

                        // Resetting FIndexCanModify to null makes the modify permission be worked
                        // out again for the new focused row.
                        FIndexCanModify = null;
                        // When no references remain, the detail panel is cleared with null rather
                        // than reading a row that no longer exists.
                        PopulateIndexDetailToUI(FIndexReferences.Count > 0 ? CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) as TIndexObject : null);
                        EnDisable();
                    }
                }
            }
            finally
            {
                if (OnAfterIndexCommand != null)
                {
                    OnAfterIndexCommand.Invoke();
                }
            }
        }

        /// <summary>
        /// Sends an unlink command for one reference and applies the indexes that come back marked
        /// Modify or Add. Other UI actions in the reply are ignored.
        /// </summary>
        public void IndexUnlink(TIndexReference aIndexReference)
        {
            try
            {
                // The focused handle is saved before the command because RefreshDataSource below
                // can move focus.
                int focusedRowHandle = CurrentGridView.FocusedRowHandle;                
                List<TIndexObject> updatedIndexes = OnIndexCommand.Invoke(new IndexUIEventArgument(TIdxAction.UnlinkIndex, aIndexReference, FIndexReferences.Count));

                if (updatedIndexes != null)
                {
                    bool someChanged = false;

                    foreach (TIndexObject updatedIndex in updatedIndexes)
                    {
                        if (updatedIndex.UIAction == TLabSessionAndScenarioUIAction.Modify || updatedIndex.UIAction == TLabSessionAndScenarioUIAction.Add)
                        {
                            someChanged = true;
                            ManageAvailableIndex(new TIndexObject[] { updatedIndex });

                            // An Add result replaces the unlinked reference at the same list
                            // position, so the row keeps its place in the grid. If the reference
                            // is no longer in the list, nothing is replaced.
                            if (updatedIndex.UIAction == TLabSessionAndScenarioUIAction.Add)
                            {
                                int currRefIdx = FIndexReferences.IndexOf(aIndexReference);

                                if (currRefIdx >= 0)
                                {
                                    FIndexReferences[currRefIdx] = updatedIndex.ToIndexReference();
                                }
                            }
                        }
                    }

                    if (someChanged)
                    {
                        gridcontrolIndex.RefreshDataSource();
                        // Restores the row focused before the command. This relies on row
                        // positions being unchanged, which the in-place replacement above keeps.
                        CurrentGridView.FocusedRowHandle = focusedRowHandle;
                        FIndexCanModify = null;
                        PopulateIndexDetailToUI(GetFocusedIndexOjbect());

                        if (OnUpdateUIAfterIndexAction != null)
                        {
                            OnUpdateUIAfterIndexAction.Invoke(TIdxAction.UnlinkIndex);
                        }
                        EnDisable();
                    }
                }
            }
            finally
            {
                if (OnAfterIndexCommand != null)
                {
                    OnAfterIndexCommand.Invoke();
                }
            }
        }

        /// <summary>
        /// Returns null when no row is focused or the focused row is not an index object.
        /// </summary>
        public TIndexObject GetFocusedIndexOjbect()
        {
            return CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) as TIndexObject;
        }

        /// <summary>
        /// A null column is ignored. Removing a functional column asks a confirmation question
        /// through CheckAllowChange, while a plain column is checked with no message. After removal
        /// the index is rebuilt from the UI and run through the column-order duplicate check.
        /// </summary>
        private void RemoveIndexColumn(TIndexColumn ic)
        {
            if (ic != null)
            {
                if (ic.IsFunctional)
                {
                    if (CheckAllowChange(FScenarioID, rcIndex.DoYouWantToRemoveTheSelectedFunctionalIndex))
                    {
                        FIndexedColumn.Remove(ic);
                        IndexModifyUpdate(UIToIndexObject(), IndexModifyStatusCheck.Column);
                    }
                }
                else
                {
                    if (CheckAllowChange(FScenarioID, null))
                    {
                        FIndexedColumn.Remove(ic);
                        IndexModifyUpdate(UIToIndexObject(), IndexModifyStatusCheck.Column);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the index currently shown in the UI under the current scenario, so it can be
        /// restored when the user comes back to its table. Without session data nothing is stored.
        /// </summary>
        private void SavePreviousIndexInfoByTable()
        {
            if (SessionData != null)
            {
                SessionData.SaveIndexInfo(FScenarioID, UIToIndexObject());
            }
        }

        /// <summary>
        /// Returns null when there is no session data, or whatever the session holds for this
        /// scenario and table.
        /// </summary>
        private TIndexObject LoadPreviousIndexInfoByTable(TTableObject table)
        {
            if (SessionData == null)
                return null;
            return SessionData.LoadIndexInfo(FScenarioID, table);
        }

        /// <summary>
        /// Clears the saved index for the current scenario by storing null in its place.
        /// </summary>
        private void ClearPreviousTableIndexInfoByTable()
        {
            if (SessionData != null)
            {
                SessionData.SaveIndexInfo(FScenarioID, null);
            }
        }
        #region Grid content popup and tooltip
        /// <summary>
        /// Resetting ObjectWhoseToolTipIsBeingShown lets the next hover over the same cell show its
        /// hint again.
        /// </summary>
        private void HideToolTip()
        {
            ObjectWhoseToolTipIsBeingShown = null;
            toolTipControllerMainlyForTableColumn.HideHint();
        }

        /// <summary>
        /// Keyboard and focus variant: acts only when a real data row is focused on the index-name
        /// column. It raises OnClickIndexName only in the read-only grid mode.
        /// </summary>
        private void IndexNameHyperlinkClick(GridView view, GridColumn aColIdxName)
        {
            if (view.FocusedRowHandle >= 0 && view.FocusedColumn != null && view.FocusedColumn == aColIdxName)
            {
                TIndexObject io = view.GetRow(view.FocusedRowHandle) as TIndexObject;

                if (DisplayMode == TIndexControlDisplayMode.ReadonlyGrid)
                {
                    if (OnClickIndexName != null)
                    {
                        OnClickIndexName.Invoke(io);
                    }
                }
            }
        }

        /// <summary>
        /// Mouse variant: hit-tests the point instead of relying on focus, and requires a data cell
        /// in the name column that holds an index object.
        /// </summary>
        private void IndexNameHyperlinkClick(GridView view, GridColumn aColIdxName, Point pos)
        {
            GridHitInfo hit = view.CalcHitInfo(pos.X, pos.Y);
            TIndexObject io = view.GetRow(hit.RowHandle) as TIndexObject;

            if (hit.InRowCell && hit.Column == aColIdxName && io != null && DisplayMode == TIndexControlDisplayMode.ReadonlyGrid)
            {
                if (OnClickIndexName != null)
                {
                    OnClickIndexName.Invoke(io);
                }
            }
        }

        /// <summary>
        /// Focus-based variant that opens the status or unlink details popup for the focused icon
        /// cell. It applies only to user-defined scenarios. Any open tooltip and popup are closed
        /// first, so at most one is visible.
        /// </summary>
        private void PopupForIcon(GridView view, GridColumn aColUsage, GridColumn aColStatus, GridColumn aColUnlink, bool aIsShiftingIcon)
        {
            if (TScenarioType.UserDefined == UIMode)
            {
                HideToolTip();
                popupContainerEdit_IndexStatusDetails.ClosePopup();

                if (view.FocusedRowHandle >= 0 && view.FocusedColumn != null)
                {
                    TIndexObject io = view.GetRow(view.FocusedRowHandle) as TIndexObject;

                    if (view.FocusedColumn == aColUsage || view.FocusedColumn == aColStatus || view.FocusedColumn == aColUnlink)
                    {
                        if (io != null)
                        {
                            object s = view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn);

                            // A missing or negative cell value means the cell has no icon to
                            // explain, so no popup is opened.
                            if (s == null || (int)s < 0 || view.FocusedColumn == null)
                                return;

                            AlertType at = DecideAlert(view.FocusedColumn, aColUsage, aColStatus, aColUnlink, aIsShiftingIcon, io);

                            switch (at)
                            {
                                case AlertType.Status:
                                    lnkLblUnlink.Visible = false;
                                    richTextBox1.Rtf = io.PopupStatusMessage;
                                    ObjectWhoseDetailsIsBeingShown = aColStatus;
                                    break;
                                case AlertType.Link:
                                    // The unlink link is offered only when the editor is writable
                                    // and the grid is the referenced-index grid, not the
                                    // available-index picker.
                                    lnkLblUnlink.Visible = !this.EditorReadOnly && !(view == advBandedViewAvailIndex);
                                    richTextBox1.Rtf = TIndexObject.PopupUnlinkMessage;
                                    ObjectWhoseDetailsIsBeingShown = aColUnlink;
                                    break;
                                default:
                                    ObjectWhoseDetailsIsBeingShown = null;
                                    break;
                            }

                            if (at == AlertType.Status || at == AlertType.Link)
                            {
                                Point newPosMain = Control.MousePosition;

                                if (view == advBandedViewAvailIndex)
                                {
                                    // For the available-index grid the popup is placed to the
                                    // right of the add form, level with the top of the grid's view
                                    // area.
                                    newPosMain.Y = grdAvailableIndexes.PointToScreen(view.ViewRect.Location).Y;
                                    newPosMain.X = frmAddAvailableIndex.Location.X + frmAddAvailableIndex.Width;
                                }
                                else if (view == advBandedViewRefIndex)
                                {
                                    GridViewInfo gvInfo = new GridViewInfo(advBandedViewRefIndex);

                                    if (gvInfo != null)
                                    {
                                        // For the referenced grid the anchor is the top-left
                                        // corner of the view area in screen coordinates, not the
                                        // mouse.
                                        newPosMain.Y = gridcontrolIndex.PointToScreen(view.ViewRect.Location).Y;
                                        newPosMain.X = gridcontrolIndex.PointToScreen(view.ViewRect.Location).X;
                                    }
                                }
                                // PopupOffset is relative to the popup edit control. The screen
                                // point is therefore converted to its client coordinates and
                                // raised by the control's height.
                                Point posMain = popupContainerEdit_IndexStatusDetails.PointToClient(newPosMain);
                                posMain.Offset(0, -popupContainerEdit_IndexStatusDetails.Height);

                                popupContainerEdit_IndexStatusDetails.Properties.PopupOffset = posMain;
                                popupContainerEdit_IndexStatusDetails.ShowPopup();

                                // On the very first popup the method runs once more with the flag
                                // cleared, so the popup is closed, positioned and shown a second
                                // time. Later popups are shown only once.
                                if (firstTimePopupStatus)
                                {
                                    firstTimePopupStatus = false;
                                    PopupForIcon(view, aColUsage, aColStatus, aColUnlink, aIsShiftingIcon);
                                }
                                return;
                            }
                        }
                    }
                    // Reached when the focused cell is not a popup icon or holds no index.
                    // Clearing this marker lets hover tooltips work again on every column.
                    ObjectWhoseDetailsIsBeingShown = null;
                }
            }
        }

        /// <summary>
        /// Mouse-position variant of the focus-based popup: the cell is found by hit-testing pos,
        /// and only cells inside a row cell qualify.
        /// </summary>
        private void PopupForIcon(GridView view, GridColumn aColUsage, GridColumn aColStatus, GridColumn aColUnlink, Point pos, bool aIsShiftingIcon)
        {
            if (TScenarioType.UserDefined == UIMode)
            {
                HideToolTip();
                popupContainerEdit_IndexStatusDetails.ClosePopup();
                GridHitInfo hit = view.CalcHitInfo(pos.X, pos.Y);
                TIndexObject io = view.GetRow(hit.RowHandle) as TIndexObject;

                if (hit.InRowCell)
                {
                    if (hit.Column == aColUsage || hit.Column == aColStatus || hit.Column == aColUnlink)
                    {
                        if (io != null)
                        {
                            object s = view.GetRowCellValue(hit.RowHandle, hit.Column);

                            if (s == null || (int)s < 0 || hit.Column == null)
                                return;

                            AlertType at = DecideAlert(hit.Column, aColUsage, aColStatus, aColUnlink, aIsShiftingIcon, io);

                            switch (at)
                            {
                                case AlertType.Status:
                                    lnkLblUnlink.Visible = false;
                                    richTextBox1.Rtf = io.PopupStatusMessage;
                                    ObjectWhoseDetailsIsBeingShown = aColStatus;
                                    break;
                                case AlertType.Link:
                                    lnkLblUnlink.Visible = !this.EditorReadOnly && !(view == advBandedViewAvailIndex);
                                    richTextBox1.Rtf = TIndexObject.PopupUnlinkMessage;
                                    ObjectWhoseDetailsIsBeingShown = aColUnlink;
                                    break;
                                default:
                                    ObjectWhoseDetailsIsBeingShown = null;                                    
                                    break;
                            }

                            if (at == AlertType.Status || at == AlertType.Link)
                            {
                                Point newPosMain = Control.MousePosition;

                                if (view == advBandedViewAvailIndex)
                                {
                                    // In the available-index grid the popup is lined up vertically
                                    // with the clicked cell's value rectangle and placed just
                                    // right of the add form. In other grids it stays at the mouse
                                    // position.
                                    GridCellInfo gci = new GridViewInfo(advBandedViewAvailIndex).GetGridCellInfo(hit);
                                    newPosMain.Y = grdAvailableIndexes.PointToScreen(gci.CellValueRect.Location).Y;
                                    newPosMain.X = frmAddAvailableIndex.Location.X + frmAddAvailableIndex.Width;
                                }
                                Point posMain = popupContainerEdit_IndexStatusDetails.PointToClient(newPosMain);
                                posMain.Offset(0, -popupContainerEdit_IndexStatusDetails.Height);

                                popupContainerEdit_IndexStatusDetails.Properties.PopupOffset = posMain;
                                popupContainerEdit_IndexStatusDetails.ShowPopup();

                                if (firstTimePopupStatus)
                                {
                                    firstTimePopupStatus = false;
                                    PopupForIcon(view, aColUsage, aColStatus, aColUnlink, pos, aIsShiftingIcon);
                                }
                                return;
                            }
                        }
                    }
                }
                ObjectWhoseDetailsIsBeingShown = null;
            }
        }

        /// <summary>
        /// Called on mouse movement. The cursor is reset to the default arrow each time and becomes
        /// a hand only over clickable status or link icons in user-defined scenarios.
        /// </summary>
        private void HoverToolTipForIcon(GridView view, GridColumn aColUsage, GridColumn aColStatus, GridColumn aColUnlink, bool aIsShiftingIcon)
        {
            GridControl gc = view.GridControl;
            Point pos = gc.PointToClient(Control.MousePosition);
            GridHitInfo hit = view.CalcHitInfo(pos);
            gc.Cursor = System.Windows.Forms.Cursors.Default;

            // The column whose details popup is open is skipped, so a tooltip never covers that
            // popup. Negative row handles, such as group or filter rows, are excluded.
            if (hit.InRow && hit.Column != null && hit.Column != ObjectWhoseDetailsIsBeingShown && hit.RowHandle > -1)
            {
                if (hit.Column == aColUsage || hit.Column == aColStatus || hit.Column == aColUnlink)
                {
                    TIndexObject io = view.GetRow(hit.RowHandle) as TIndexObject;

                    if (io != null)
                    {
                        // The tooltip key pairs the row handle with the column's absolute index,
                        // for example row 3 in column 5 gives (3,5). Moving within the same cell
                        // does not show the hint again.
                        Point p2 = new Point(hit.RowHandle, hit.Column.AbsoluteIndex);
                        AlertType at = DecideAlert(hit.Column, aColUsage, aColStatus, aColUnlink, aIsShiftingIcon, io);

                        switch (at)
                        {
                            case AlertType.Usage:
                                if (!p2.Equals(ObjectWhoseToolTipIsBeingShown))
                                {
                                    // The usage hint text comes from the matching index reference
                                    // rather than from the index object itself.
                                    TIndexReference ir = FindIndexReference(io);
                                    ObjectWhoseToolTipIsBeingShown = p2;
                                    toolTipControllerMainlyForTableColumn.ShowHint(ir.TooltipUsageContent, ir.TooltipUsageTitle, Control.MousePosition);
                                }
                                break;
                            case AlertType.Status:
                                if (TScenarioType.UserDefined == UIMode)
                                {
                                    gc.Cursor = System.Windows.Forms.Cursors.Hand;
                                }

                                if (!p2.Equals(ObjectWhoseToolTipIsBeingShown))
                                {
                                    ObjectWhoseToolTipIsBeingShown = p2;
                                    toolTipControllerMainlyForTableColumn.ShowHint(io.TooltipStatusContent, io.TooltipStatusTitle, Control.MousePosition);
                                }
                                break;
                            case AlertType.Link:
                                if (TScenarioType.UserDefined == UIMode)
                                {
                                    gc.Cursor = System.Windows.Forms.Cursors.Hand;
                                }

                                if (!p2.Equals(ObjectWhoseToolTipIsBeingShown))
                                {
                                    ObjectWhoseToolTipIsBeingShown = p2;
                                    // The unlink tooltip text depends on whether unlinking is
                                    // possible here: only in user-defined scenarios and outside
                                    // the available-index grid.
                                    toolTipControllerMainlyForTableColumn.ShowHint(TIndexObject.TooltipUnlinkContent(UIMode == TScenarioType.UserDefined && view != advBandedViewAvailIndex), TIndexObject.TooltipUnlinkTitle, Control.MousePosition);
                                }
                                break;
                        }
                        // Any index cell in an icon column returns here, including one whose alert
                        // is None, so an existing tooltip is not hidden there.
                        return;
                    }
                }
            }
            HideToolTip();
        }

        /// <summary>
        /// Maps a column to the alert its icon stands for. With fixed icons each column has its own
        /// alert. With shifting icons the alerts returned by GetAlerts fill the icon columns from
        /// left to right. For example, alerts [Status, Link] with a usage column give Status in the
        /// usage column, Link in the status column and None in the unlink column. Without a usage
        /// column, Status goes to the status column and Link to the unlink column.
        /// </summary>
        private AlertType DecideAlert(GridColumn currCol, GridColumn aColUsage, GridColumn aColStatus, GridColumn aColUnlink, bool aIsShiftingIcon, TIndexObject io)
        {
            AlertType at = AlertType.None;

            if (aIsShiftingIcon)
            {
                // A null alert list leaves every column as None.
                List<AlertType> lats = GetAlerts(io);

                if (lats != null)
                {
                    if (aColUsage != null)
                    {
                        if (currCol == aColUsage)
                        {
                            if (0 < lats.Count)
                            {
                                at = lats[0];
                            }
                        }
                        else if (currCol == aColStatus)
                        {
                            if (1 < lats.Count)
                            {
                                at = lats[1];
                            }
                        }
                        else if (currCol == aColUnlink)
                        {
                            if (2 < lats.Count)
                            {
                                at = lats[2];
                            }
                        }
                    }
                    else
                    {
                        if (currCol == aColStatus)
                        {
                            if (0 < lats.Count)
                            {
                                at = lats[0];
                            }
                        }
                        else if (currCol == aColUnlink)
                        {
                            if (1 < lats.Count)
                            {
                                at = lats[1];
                            }
                        }
                    }
                }
            }
            else
            {
                if (currCol == aColUsage)
                {
                    at = AlertType.Usage;
                }
                else if (currCol == aColStatus)
                {
                    at = AlertType.Status;
                }
                else if (currCol == aColUnlink)
                {
                    at = AlertType.Link;
                }
            }
            return at;
        }
        #endregion

        /// <summary>
        /// The refresh button also needs the table list to be enabled, while the link does not.
        /// </summary>
        private bool IsShowRefreshTableButton()
        {
            return comboBoxEditTableList.Enabled && IsShowRefreshTableLink();
        }

        /// <summary>
        /// True only when an index exists and either no connection is open or the table list is
        /// marked as changed by an SQL or a connection change.
        /// </summary>
        private bool IsShowRefreshTableLink()
        {
            return ((IsConnected() == false) || (FTablelistIndicator == TTablelistIndicator.SQLModified) || (FTablelistIndicator == TTablelistIndicator.ConnModified)) && HasIndex;
        }

        private bool IsConnected()
        {
            return TLabConnectionTablesInfos.Instance.IsConnected(FConnectionProfile);
        }

        /// <summary>
        /// Raised only when there is a handler, the table list indicator records a real
        /// modification (not None or NoModified), and at least one index reference exists.
        /// </summary>
        private void RefreshDescDetail()
        {
            if (OnRefreshDescDetail != null && FTablelistIndicator != TTablelistIndicator.None
                && FTablelistIndicator != TTablelistIndicator.NoModified && IndexReferences.Count > 0)
            {
                FireRefreshDescDetail();
            }
        }
        #region Index modify status
        /// <summary>
        /// First updates the edited index's own flags. An empty table name sets NoTable and leaves
        /// the column flags as they were. Otherwise NoColumn is set for a table with no columns,
        /// and SameColumn is set when a column name repeats: columns A, B, A set SameColumn, while
        /// A, B clear it.
        /// </summary>
        private void AffectedIndexesStatus(TIndexObject aIO, IndexModifyStatusCheck aType, out TIndexObject modifiedIO, out List<TIndexObject> AffectedIndexes)
        {
            modifiedIO = null;
            AffectedIndexes = null;

            if (String.IsNullOrEmpty(aIO.TableObject.Name))
            {
                aIO.IndexStatus = TVirtualIndexCommon.Set(aIO.IndexStatus, TIndexStatus.NoTable);
            }
            else
            {
                aIO.IndexStatus = TVirtualIndexCommon.Unset(aIO.IndexStatus, TIndexStatus.NoTable);

                if (aIO.TableObject.Columns.Count == 0)
                {
                    aIO.IndexStatus = TVirtualIndexCommon.Set(aIO.IndexStatus, TIndexStatus.NoColumn);
                }
                else
                {
                    aIO.IndexStatus = TVirtualIndexCommon.Unset(aIO.IndexStatus, TIndexStatus.NoColumn);
                    bool same = false;
                    // Names are compared exactly as strings. The loop stops at the first repeated
                    // name, since one repeat is enough to set the flag.
                    Dictionary<String, TIndexColumn> dics = new Dictionary<String, TIndexColumn>();

                    foreach (TIndexColumn ic in aIO.TableObject.Columns)
                    {
                        String colName = ic.Name;

                        if (dics.ContainsKey(colName))
                        {
                            same = true;
                            break;
                        }

                        dics[colName] = ic;
                    }

                    if (same)
                    {
                        aIO.IndexStatus = TVirtualIndexCommon.Set(aIO.IndexStatus, TIndexStatus.SameColumn);
                    }
                    else
                    {
                        aIO.IndexStatus = TVirtualIndexCommon.Unset(aIO.IndexStatus, TIndexStatus.SameColumn);
                    }
                } 
            }

            switch (aType)
            {
                case IndexModifyStatusCheck.Column:
                    // Column and name checks run only for an index already in the available list,
                    // comparing its stored version with the edited one. Otherwise modifiedIO stays
                    // null and IndexModify sends nothing for this index.
                    if (AvailableIndexes.ContainsKey(aIO.ID))
                    {
                        ColumnChangePanIndexStatusUpdate(FAvailableIndexObjects[aIO.ID], aIO, false, out modifiedIO, out AffectedIndexes);
                    }
                    break;
                case IndexModifyStatusCheck.Name:
                    if (AvailableIndexes.ContainsKey(aIO.ID))
                    {
                        NameChangePanIndexStatusUpdate(FAvailableIndexObjects[aIO.ID], aIO, false, out modifiedIO, out AffectedIndexes);
                    }
                    break;
                case IndexModifyStatusCheck.Delete:
                    TIndexObject modififiedIOIgnored;
                    List<TIndexObject> nameCheckAffectedIndexes;
                    List<TIndexObject> columnCheckAffectedIndexes;

                    // For a delete, both checks are run with no new value and the deleted flag
                    // set, so only other indexes that stop being duplicates of the removed one are
                    // collected.
                    NameChangePanIndexStatusUpdate(aIO, null, true, out modififiedIOIgnored, out nameCheckAffectedIndexes);
                    ColumnChangePanIndexStatusUpdate(aIO, null, true, out modififiedIOIgnored, out columnCheckAffectedIndexes);

                    //merge
                    foreach (TIndexObject cIO in columnCheckAffectedIndexes)
                    {
                        // An index returned by both checks is kept once, with both SameObjectName
                        // and SameColumnOrder cleared on the copy from the name check. An index
                        // found only by the column check is appended to that list.
                        TIndexObject sameIO = null;

                        foreach (TIndexObject nIO in nameCheckAffectedIndexes)
                        {
                            if (cIO.ID == nIO.ID)
                            {
                                sameIO = nIO;
                                break;
                            }
                        }

                        if (sameIO != null)
                        {
                            sameIO.IndexStatus = TVirtualIndexCommon.Unset(sameIO.IndexStatus, TIndexStatus.SameObjectName);
                            sameIO.IndexStatus = TVirtualIndexCommon.Unset(sameIO.IndexStatus, TIndexStatus.SameColumnOrder);
                        }
                        else
                        {
                            nameCheckAffectedIndexes.Add(cIO);
                        }
                    }
                    AffectedIndexes = nameCheckAffectedIndexes;
                    break;
                case IndexModifyStatusCheck.Default:
                default:
                    // The default check sends the edited index as it is, with no other index
                    // affected.
                    modifiedIO = aIO;
                    AffectedIndexes = null;
                    break;
            }

            // Any index about to be saved loses its ActualError flag and error message, so an
            // earlier failure is not shown against the new definition.
            if (modifiedIO != null)
            {
                modifiedIO.IndexStatus = TVirtualIndexCommon.Unset(modifiedIO.IndexStatus, TIndexStatus.ActualError);
                modifiedIO.ErrorMessage = null;
            }
        }
        #region Check column order duplicated
        /// <summary>
        /// Returns every available index whose table object has the same column order as aIO's,
        /// including aIO itself when it is in the list.
        /// </summary>
        private List<TIndexObject> GetAllAvailIndexesWithSameColumnOrder(TIndexObject aIO)
        {
            List<TIndexObject> AvailIndexes = new List<TIndexObject>();
            foreach (TIndexObject ixObject in FAvailableIndexObjectsList)
            {
                if (TTableObject.HasSameColumnOrder(ixObject.TableObject, aIO.TableObject))
                {
                    AvailIndexes.Add(ixObject);
                }
            }
            return AvailIndexes;
        }

        /// <summary>
        /// Keeps the column order, which the existing-index match depends on.
        /// </summary>
        private List<String> ToColumnNamesList(List<TIndexColumn> ics)
        {
            List<String> aColNames = new List<string>(ics.Count);
            foreach (TIndexColumn ic in ics)
            {
                aColNames.Add(ic.Name);
            }
            return aColNames;
        }

        /// <summary>
        /// Asks the connection-level table information whether the table already has a real index
        /// with exactly this ordered column list.
        /// </summary>
        private bool MatchExistingIndexColumnOrder(TIndexObject aIO)
        {
            return TLabConnectionTablesInfos.Instance.MatchIndexColumnOrder(FConnectionProfile, aIO.TableObject.Schema, aIO.TableObject.Name, ToColumnNamesList(aIO.TableObject.Columns));
        }

        /// <summary>
        /// aChanged is true when either side is missing or the column order differs. The old value
        /// is checked only when it has columns. The new value is checked only when it has columns
        /// and no repeated column name, since such an index is already flagged by SameColumn.
        /// </summary>
        private void ColumnChangePanIndexStatusUpdate(TIndexObject IndexOldValue, TIndexObject TheIndex, bool Deleted, out TIndexObject modifiedIO, out List<TIndexObject> AffectedIndexes)
        {
            bool aChanged = IndexOldValue == null || TheIndex == null || !TTableObject.HasSameColumnOrder(IndexOldValue.TableObject, TheIndex.TableObject);
            bool aCheckOldValue = IndexOldValue != null && IndexOldValue.TableObject.Columns.Count > 0;
            bool aCheckNewValue = TheIndex != null && TheIndex.TableObject.Columns.Count > 0 && !TVirtualIndexCommon.Is(TheIndex.IndexStatus, TIndexStatus.SameColumn);

            PanIndexStatusUpdate(IndexOldValue, TheIndex, Deleted, aChanged, aCheckOldValue, aCheckNewValue, new MatchAvailIndex(GetAllAvailIndexesWithSameColumnOrder), new MatchWithQuery(MatchExistingIndexColumnOrder), TIndexStatus.SameColumnOrder, out modifiedIO, out AffectedIndexes);
        }


        /// <summary>
        /// Generic duplicate-flag update used with a matcher over available indexes, a matcher
        /// against existing indexes in the database, and the flag to maintain. ModifyIO returns the
        /// new value, with the flag adjusted when changed. OtherIndexesChangeStatus returns copies
        /// of other indexes whose flag must flip, and it is never null.
        /// </summary>
        private void PanIndexStatusUpdate(TIndexObject aIndexOldValue, TIndexObject aIndexNewValue, bool aDeletedAlready, bool aChanged, bool aCheckOldValue, bool aCheckNewValue, MatchAvailIndex aMatchAvailIndex, MatchWithQuery aMatchWithQuery, TIndexStatus aStatus, out TIndexObject ModifyIO, out List<TIndexObject> OtherIndexesChangeStatus)
        {
            ModifyIO = null;
            TIndexObject renewOldIO = null;

            if (aIndexOldValue != null && aChanged && aCheckOldValue)
            {
                List<TIndexObject> otherIOs = aMatchAvailIndex(aIndexOldValue);

                // The old value's group must have exactly one other member. With two indexes X and
                // Y sharing columns (A, B), when X moves away Y is the only one left. If no
                // database index matches (A, B), Y is no longer a duplicate and its flag is
                // cleared.
                if (otherIOs.Count == (aDeletedAlready ? 1 : 2))    // Duplicated indexes has been removed from available index list already
                {
                    if (!aMatchWithQuery(aIndexOldValue))
                    {
                        foreach (TIndexObject io in otherIOs)
                        {
                            if (io.ID != aIndexOldValue.ID)
                            {
                                renewOldIO = io;
                                break;
                            }
                        }
                    }
                }
            }

            bool mustUnderStandard = false;
            TIndexObject newPreSelectedIO = null;

            if (aIndexNewValue != null && aChanged && aCheckNewValue)
            {
                List<TIndexObject> otherIOs = aMatchAvailIndex(aIndexNewValue);

                // With a delete already applied one is added to the count, so counts mean the same
                // as in a normal edit.
                switch (aDeletedAlready ? otherIOs.Count + 1 : otherIOs.Count)
                {
                    // No other available index matches, so the new value is a duplicate only if a
                    // database index already has this column order.
                    case 0:
                        mustUnderStandard = aMatchWithQuery(aIndexNewValue);
                        break;
                    // One match: the new value is flagged, and if that match is another index, it
                    // gets flagged as well because it just gained a duplicate.
                    case 1:
                        mustUnderStandard = true;
                        foreach (TIndexObject io in otherIOs)
                        {
                            if (io.ID != aIndexNewValue.ID)
                            {
                                newPreSelectedIO = io;
                                break;
                            }
                        }
                        break;
                    // Two or more matches: the new value is flagged. The other matches already
                    // form a duplicate group and are not returned.
                    default:
                        mustUnderStandard = true;
                        break;
                }
            }

            OtherIndexesChangeStatus = new List<TIndexObject>();

            if (aIndexNewValue != null)
            {
                // When nothing changed, the flag on the new value is left as it was but the value
                // is still returned for saving.
                if (aChanged)
                {
                    if (mustUnderStandard)
                    {
                        aIndexNewValue.IndexStatus = TVirtualIndexCommon.Set(aIndexNewValue.IndexStatus, aStatus);
                    }
                    else
                    {
                        aIndexNewValue.IndexStatus = TVirtualIndexCommon.Unset(aIndexNewValue.IndexStatus, aStatus);
                    }
                }
                ModifyIO = aIndexNewValue;
            }

            if (renewOldIO != null)
            {
                // The flag change is made on the result of Clone rather than on the object held in
                // the available list. The list is then updated from the command's reply.
                renewOldIO = renewOldIO.Clone();
                renewOldIO.IndexStatus = TVirtualIndexCommon.Unset(renewOldIO.IndexStatus, aStatus);
                OtherIndexesChangeStatus.Add(renewOldIO);
            }

            if (newPreSelectedIO != null)
            {
                newPreSelectedIO = newPreSelectedIO.Clone();
                newPreSelectedIO.IndexStatus = TVirtualIndexCommon.Set(newPreSelectedIO.IndexStatus, aStatus);
                OtherIndexesChangeStatus.Add(newPreSelectedIO);
            }
        }
        #endregion
        #endregion
    }
}
