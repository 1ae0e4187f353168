/*
 * Handles events for the virtual-index control: grid cell and row colouring for
 * cross-highlighting, unbound icon columns, background colours that follow enabled state, popup
 * and tooltip hiding, and keyboard shortcuts for links and popups. Most handlers that start an
 * edit first ask CheckAllowChange for the current scenario and do nothing, or cancel the event,
 * when it says no. The static Decide*Icon methods turn an index's status, reference count or plan
 * usage into an image index, with -1 meaning no icon. The unbound-column handlers and GetAlerts
 * combine those results with the matching TIndexReference that FindIndexReference looks up by ID.
 * The function-index popup uses its Tag, set to btnFunctionIndexAdd, as the signal that QueryPopUp
 * should prepare the add form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.Utils.Drawing;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        private void comboBoxEditTableList_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the second button of the combo refreshes; the wait cursor is shown just for the
            // length of RefreshDescDetail.
            if (e.Button == comboBoxEditTableList.Properties.Buttons[1])
            {//refresh
                Cursor = Cursors.WaitCursor;
                RefreshDescDetail();
                Cursor = Cursors.Default;
            }
        }

        private void comboBoxEditTableList_TextChanged(object sender, EventArgs e)
        {
            // The text turns blue only while the combo is enabled and shows exactly C_SELECTTABLE;
            // any other text, or a disabled combo, gives black.
            if (comboBoxEditTableList.Enabled && comboBoxEditTableList.Text == C_SELECTTABLE)
            {
                comboBoxEditTableList.Properties.Appearance.ForeColor = Color.Blue;
            }
            else
            {
                comboBoxEditTableList.Properties.Appearance.ForeColor = Color.Black;
            }
        }

        private void advBandedViewRefIndex_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the card (banded) view with cross-highlighting gets this colouring; the
            // standard view is handled in gridViewIndexStandard_CustomDrawCell.
            if(FEnableCrossHighlight && FIsCardView)
            {
                // The name column and the three status columns are drawn in the link colour.
                if (e.Column == grdColRefIndexName || e.Column == grdColRefIndexStatus || e.Column == grdColRefIndexStatus2 || e.Column == grdColRefIndexStatus3)
                { 
                    TIndexObject obj = advBandedViewRefIndex.GetRow(e.RowHandle) as TIndexObject;
                    if(obj != null)
                    {
                        // -1 means no index is chosen; when one is chosen the cell keeps the back
                        // colour set by advBandedViewRefIndex_RowStyle. Highlighted rows are
                        // matched by the string form of the object ID, so
                        // HighlightMultiRowObjIDList must hold IDs in the same ToString form.
                        if(FChosenIndexHandle == -1)
                        { 
                            if(HighlightMultiRowObjIDList.Contains(obj.ID.ToString()))
                            {
                                e.Appearance.BackColor = ColorInactiveRow;
                                e.Appearance.ForeColor = ColorHyperLink;
                            }
                            else
                            { 
                                e.Appearance.BackColor = Color.White;
                                e.Appearance.ForeColor = ColorHyperLink;                                                    
                            }                        
                        }
                    }
                }
            }
        }

        private void gridViewIndexStandard_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // In the standard view the name column is a link, in the highlight text colour on the
            // focused row of a chosen index, whose row style is the active colour. Other columns
            // are recoloured only for that row.
            if (FEnableCrossHighlight && FIsCardView == false)
            {
                if (e.Column == colIdxName)
                {
                    // HighlightText here matches the focused row of a chosen index, whose
                    // background GridCustomRowStyle sets to ColorActiveRow.
                    if(e.RowHandle == gridViewIndexStandard.FocusedRowHandle && FChosenIndexHandle != -1)
                    {
                        e.Appearance.ForeColor = SystemColors.HighlightText;
                    }else{
                        e.Appearance.ForeColor = ColorHyperLink;
                    }
                    
                }
                else if(FChosenIndexHandle != -1)
                {

                    if (e.RowHandle == gridViewIndexStandard.FocusedRowHandle)
                    {
                        e.Appearance.ForeColor = SystemColors.HighlightText;
                    }

                }
            }
        }

        private void listBoxTableColumn_MouseLeave(object sender, EventArgs e)
        {
            HideToolTip();
        }

        private void btnFunctionIndexCancel_Click(object sender, EventArgs e)
        {
            popupContainerEditFunctionIndex.CancelPopup();
        }

        private void btnColumnMoveDown_Click(object sender, EventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                MoveColumnUpDown(1);
            }
        }

        private void listBoxTableColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnDisableAddTableColumn(IndexCanModify);
        }

        private void chkCompress_CheckedChanged(object sender, EventArgs e)
        {
            EnDisableOptionConstraint(chkCompress);
        }

        private void repositoryItemButtonEditIndexedColumnForFunctionalIndex_DoubleClick(object sender, EventArgs e)
        {
            gridViewIndexedColumn_DoubleClick(sender, e);
        }

        private void btnStandardView_CheckedChanged(object sender, EventArgs e)
        {
            ChangeGridViewMode(false);
        }

        private void btnClissicView_CheckedChanged(object sender, EventArgs e)
        {
            ChangeGridViewMode(true);
        }

        private void gridViewIndexStandard_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // In single-source mode the grid's own filtering applies; otherwise every row decision
            // is taken here and marked handled.
            if (!FSingleSourceMode)
            {
                // A row index past the end of the list keeps its default visibility, but the event
                // is still marked handled. Example: ReferenceByScenarios holding 3 and 5 with
                // FScenarioID 5 makes the row visible; with FScenarioID 4 it is hidden.
                if (FAvailableIndexObjectsList.Count > e.ListSourceRow)
                {
                    e.Visible = FAvailableIndexObjectsList[e.ListSourceRow].ReferenceByScenarios.Contains(FScenarioID);
                }
                e.Handled = true;
            }
        }

        private void advBandedViewRefIndex_RowStyle(object sender, RowStyleEventArgs e)
        {
            // This tests the EnableCrossHighlight property, while CustomDrawCell tests the
            // FEnableCrossHighlight field.
            if(EnableCrossHighlight && FIsCardView)
            {    
                // Negative row handles are not data rows and get no custom style.
                if (e.RowHandle >= 0 )
                {
                    TIndexObject obj = advBandedViewRefIndex.GetRow(e.RowHandle) as TIndexObject;
                    // The row counts as relevant when its ID string is in the highlight list;
                    // focus counts only when an index is chosen and this row is focused.
                    GridCustomRowStyle(e, (obj!= null && HighlightMultiRowObjIDList.Contains(obj.ID.ToString())), ColorInactiveRow, FChosenIndexHandle!=-1 && advBandedViewRefIndex.FocusedRowHandle == e.RowHandle);
                }
             }
        }

        private void gridViewIndexStandard_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Unlike the banded view this does not check FIsCardView, so it styles the standard
            // view in either mode.
            if (EnableCrossHighlight)
            {       
                if (e.RowHandle >= 0 )
                {
                    TIndexObject obj = gridViewIndexStandard.GetRow(e.RowHandle) as TIndexObject;
                    GridCustomRowStyle(e, (obj != null && HighlightMultiRowObjIDList.Contains(obj.ID.ToString())), ColorInactiveRow,FChosenIndexHandle != -1 && gridViewIndexStandard.FocusedRowHandle == e.RowHandle);
                }
            }
        }

        /// <summary>
        /// Focus takes priority over relevance: a focused row of a chosen index gets ColorActiveRow
        /// even if it is also in the highlight list. A row that is neither keeps its default back
        /// colour.
        /// </summary>
        private void GridCustomRowStyle(RowStyleEventArgs e, bool IsRelevant, Color color, bool aShowFocus)
        {
            if (aShowFocus)
            {
                e.Appearance.BackColor = ColorActiveRow;
            }
            else if (IsRelevant)
            {
                e.Appearance.BackColor = color;
            }
        }
        
        private void listBoxTableColumn_EnabledChanged(object sender, EventArgs e)
        {
            // The list box uses plain white when enabled, not EnableBackColor as the panels below
            // do.
            if (listBoxTableColumn.Enabled)
            {
                listBoxTableColumn.BackColor = Color.White;
            }
            else
            {
                listBoxTableColumn.BackColor = DisableBackColor;
            }
        }

        private void panelColumnControl_EnabledChanged(object sender, EventArgs e)
        {
            if (panelColumnControl.Enabled)
            {
                panelColumnControl.BackColor = EnableBackColor;
            }
            else
            {
                panelColumnControl.BackColor = DisableBackColor;
            }
        }

        private void panelAvailableColumn_EnabledChanged(object sender, EventArgs e)
        {
            if (panelAvailableColumn.Enabled)
            {
                panelAvailableColumn.BackColor = EnableBackColor;
            }
            else
            {
                panelAvailableColumn.BackColor = DisableBackColor;
            }
        }

        private void panelIndexOption_EnabledChanged(object sender, EventArgs e)
        {
            // The Enabled state of panelIndexOption is read, but the colour goes to its inner
            // panelIndexOptionContent.
            if (panelIndexOption.Enabled)
            {
                panelIndexOptionContent.BackColor = EnableBackColor;
            }
            else
            {
                panelIndexOptionContent.BackColor = DisableBackColor;
            }
        }

        private void panSelectIdxColAndOpt_EnabledChanged(object sender, EventArgs e)
        {
            if (panSelectIdxColAndOpt.Enabled)
            {
                panSelectIdxColAndOpt.BackColor = EnableBackColor;
            }
            else
            {
                panSelectIdxColAndOpt.BackColor = DisableBackColor;
            }
        }

        private void pnlIndexButtons_EnabledChanged(object sender, EventArgs e)
        {
            // As with the option panel, the inner pnlIndexButtonsContent is recoloured, not
            // pnlIndexButtons itself.
            if (pnlIndexButtons.Enabled)
            {
                pnlIndexButtonsContent.BackColor = EnableBackColor;
            }
            else
            {
                pnlIndexButtonsContent.BackColor = DisableBackColor;
            }
        }
        
        private void popupContainerEdit_IndexStatusDetails_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Closing the status-details popup clears the record of which object it was showing.
            ObjectWhoseDetailsIsBeingShown = null;
        }

        /// <summary>
        /// Maps an index's status type to an image index: Error 2, Warning 0, Incomplete 1, Used
        /// 10, Unused 11, anything else -1 for no icon. Used and Unused share indexes 10 and 11
        /// with DecidePlanIcon's AllUsed and AllUnused.
        /// </summary>
        public static int DecideStatusIcon(TIndexObject obj)
        {
            switch (TVirtualIndexCommon.IndexStatusType(obj.IndexStatus))
            {
                case TIndexStatusType.Error:
                    return 2;                
                case TIndexStatusType.Warning:
                    return 0;                
                case TIndexStatusType.Incomplete:
                    return 1;                
                case TIndexStatusType.Used:
                    return 10;                
                case TIndexStatusType.Unused:
                    return 11;                
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Returns the link image 3 only when more than one reference to the index is counted; a
        /// count of 0 or 1 gives -1.
        /// </summary>
        public static int DecideLinkIcon(TIndexObject obj)
        {
            if (obj.IndexReferenceCount > 1)
            {
                return 3;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Maps plan usage to image indexes 10, 11 and 12 for all used, all unused and partial; any
        /// other value gives -1.
        /// </summary>
        public static int DecidePlanIcon(PlanUsage aPlanUsage)
        {
            switch (aPlanUsage)
            {
                case PlanUsage.AllUsed:
                    return 10;
                case PlanUsage.AllUnused:
                    return 11;
                case PlanUsage.Partial:
                    return 12;
                default:
                    return -1;                
            }
        }

        /// <summary>
        /// Linear search through FIndexReferences that returns the first entry with the same ID, or
        /// null when io is null or nothing matches. FIndexReferences must be set whenever io is
        /// non-null, since it is enumerated without a null check.
        /// </summary>
        private TIndexReference FindIndexReference(TIndexObject io)
        {
            TIndexReference result = null;
            if (io != null)
            {
                foreach (TIndexReference ir in FIndexReferences)
                {
                    if (ir.ID == io.ID)
                    {
                        result = ir;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists which alert kinds apply to an index, always in the order Usage, Status, Link.
        /// Returns null for a null index and an empty list when none apply. Example: status Error,
        /// reference count 2 and no matching reference gives Status then Link.
        /// </summary>
        private List<AlertType> GetAlerts(TIndexObject io)
        {
            TIndexReference ir = FindIndexReference(io);
            if (io != null)
            {
                // Without a matching reference there is no plan usage, so the Usage alert is left
                // out.
                int planIcon = -1;
                if (ir != null)
                {
                    planIcon = DecidePlanIcon(ir.DecidePlanUsage());
                }
                int statusIcon = DecideStatusIcon(io);
                int linkIcon = DecideLinkIcon(io);
                List<AlertType> alerts = new List<AlertType>();
                if (planIcon != -1)
                {
                    alerts.Add(AlertType.Usage);
                }
                if (statusIcon != -1)
                {
                    alerts.Add(AlertType.Status);
                }
                if (linkIcon != -1)
                {
                    alerts.Add(AlertType.Link);
                }
                return alerts;
            }
            return null;
        }

        private void advBandedViewRefIndex_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // Rows past the end of the list, or data that is not loaded yet, leave e.Value
                // unset.
                if (FIndexReferences != null && FAvailableIndexObjectsList != null && e.ListSourceRowIndex < FAvailableIndexObjectsList.Count)
                {
                    TIndexObject io = FAvailableIndexObjectsList[e.ListSourceRowIndex];
                    // DecideAlert picks which alert kind this column shows for this row from the
                    // three status columns; the switch then turns that kind into its image index.
                    var at =  DecideAlert(e.Column, grdColRefIndexStatus, grdColRefIndexStatus2, grdColRefIndexStatus3, true, io);
                    TIndexReference ir = FindIndexReference(io);
                    switch (at)
                    {
                        case AlertType.Usage:
                            // A Usage alert without a matching reference shows no icon (-1) rather
                            // than failing on a null reference.
                            e.Value = ir != null ? DecidePlanIcon(ir.DecidePlanUsage()) : -1;
                            break;
                        case AlertType.Status:
                            e.Value = DecideStatusIcon(io);
                            break;
                        case AlertType.Link:
                            e.Value = DecideLinkIcon(io);
                            break;
                        default:
                            e.Value = -1;
                            break;
                    }
                }
            }
        }

        private void gridViewIndexStandard_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                // Only the usage column is unbound here; it gets the plan icon of the first
                // reference with the same ID, and e.Value stays unset when none matches.
                if (e.Column == colIdxUsage)
                {
                    if (FIndexReferences != null && FAvailableIndexObjectsList != null && e.ListSourceRowIndex < FAvailableIndexObjectsList.Count)
                    {
                        foreach (TIndexReference ir in FIndexReferences)
                        {
                            if (ir.ID == FAvailableIndexObjectsList[e.ListSourceRowIndex].ID)
                            {
                                e.Value = DecidePlanIcon(ir.DecidePlanUsage());
                                break;
                            }
                        }
                    }
                }
            }
        }
                
        private void MouseMoveHidePopupAndHint(object sender, MouseEventArgs e)
        {
            HidePopupAndHint();
        }

        private void MouseLeaveHidePopupAndHint(object sender, EventArgs e)
        {
            HidePopupAndHint();
        }

        /// <summary>
        /// Hides both the tooltip and the status-details popup; the mouse-move and mouse-leave
        /// handlers above share this.
        /// </summary>
        public void HidePopupAndHint()
        {
            HideToolTip();
            popupContainerEdit_IndexStatusDetails.ClosePopup();
        }

        private void gridControlIndexedColumn_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the indexed-column grid closes only the status popup, not the tooltip.
            popupContainerEdit_IndexStatusDetails.ClosePopup();
        }

        private void hplConnect_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void hplConnect_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            // Space on the connect link starts the connection, the keyboard equivalent of clicking
            // it.
            if (e.KeyData == Keys.Space)
            {
                TryConnect();
            }
        }

        private void popupContainerEdit_AdvancedOptions_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void popupContainerEditFunctionIndex_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void popupContainerEditFunctionIndex_Properties_Enter(object sender, EventArgs e)
        {
            // The function-index editor shows a simple border only while it has focus; Leave
            // removes it again.
            popupContainerEditFunctionIndex.Properties.BorderStyle = BorderStyles.Simple;
        }

        private void popupContainerEditFunctionIndex_Leave(object sender, EventArgs e)
        {
            popupContainerEditFunctionIndex.Properties.BorderStyle = BorderStyles.NoBorder;
        }

        private void popupContainerEdit_AdvancedOptions_Enter(object sender, EventArgs e)
        {
            popupContainerEdit_AdvancedOptions.Properties.BorderStyle = BorderStyles.Simple;
        }

        private void popupContainerEdit_AdvancedOptions_Leave(object sender, EventArgs e)
        {
            popupContainerEdit_AdvancedOptions.Properties.BorderStyle = BorderStyles.NoBorder;
        }

        private void popupContainerEdit_AdvancedOptions_Properties_KeyDown(object sender, KeyEventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                // KeyData equal to Keys.Space means Space with no modifier keys; Alt+A requires
                // Alt as the only modifier. Enter and Escape confirm or cancel the advanced
                // options, and no key does anything when changes are not allowed.
                if ((e.KeyData == Keys.Space) || (e.Modifiers == Keys.Alt && e.KeyCode == Keys.A))
                {
                    popupContainerEdit_AdvancedOptions.ShowPopup();
                }
                else if (e.KeyData == Keys.Enter)
                {
                    AdvancedOptions_ClickOK();
                }
                else if (e.KeyData == Keys.Escape)
                {
                    AdvancedOptions_ClickCancel();
                }
            }
        }

        private void popupContainerEditFunctionIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                if (e.KeyData == Keys.Space)
                {
                    // Setting Tag before showing the popup tells
                    // popupContainerEditFunctionIndex_QueryPopUp that this is the add path.
                    popupContainerEditFunctionIndex.Tag = btnFunctionIndexAdd;
                    ActivateAddFunctionIndexPopup();
                    popupContainerEditFunctionIndex.ShowPopup();
                }
            }
        }

        private void advBandedViewRefIndex_RowCountChanged(object sender, EventArgs e)
        {
            // Grids take part in tab order only while they have rows, so tabbing skips empty
            // grids; the same rule is repeated for the three grids below.
            advBandedViewRefIndex.GridControl.TabStop = advBandedViewRefIndex.RowCount > 0;
        }

        private void advBandedViewAvailIndex_RowCountChanged(object sender, EventArgs e)
        {
            advBandedViewAvailIndex.GridControl.TabStop = advBandedViewAvailIndex.RowCount > 0;
        }

        private void gridViewIndexStandard_RowCountChanged(object sender, EventArgs e)
        {
            gridViewIndexStandard.GridControl.TabStop = gridViewIndexStandard.RowCount > 0;
        }

        private void gridViewIndexedColumn_RowCountChanged(object sender, EventArgs e)
        {
            gridViewIndexedColumn.GridControl.TabStop = gridViewIndexedColumn.RowCount > 0;
        }

        private void popupContainerEdit_AdvancedOptions_QueryCloseUp(object sender, CancelEventArgs e)
        {
            // When the popup closes without OK, the focused index's details are reloaded into the
            // UI, which drops unconfirmed edits, and the enabled state is worked out again.
            if (!IsAdvandedOptionOKClicked && FCurrentFocusedIndexObject != null)
            {
                PopulateIndexDetailToUI(FCurrentFocusedIndexObject);
                EnDisable();
            }
        }

        private void popupContainerEdit_AdvancedOptions_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                // The OK flag is reset each time the popup opens, so QueryCloseUp only sees an OK
                // from this opening.
                IsAdvandedOptionOKClicked = false;
            }
            else
            {
                // When changes are not allowed the popup does not open at all.
                e.Cancel = true;
            }
        }

        private void hplEditAddIndex_Properties_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                // The event is marked handled only when the add went ahead.
                AddNewVirtualIndex();
                e.Handled = true;                        
            }
        }
        
        private void lnkLblUnlink_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (CheckAllowChange(FScenarioID, null))
            {
                if (e.KeyData == Keys.Space)
                {
                    // Space on the unlink label performs the unlink, but only when changes are
                    // allowed.
                    PerformClickOnUnLink();
                }                    
            }
        }
        
        private void hypGoIndexScript_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // The script-navigation callback is optional; with none attached, the link click is
            // still marked handled.
            if (OnClickGoIndexScript != null)
            {
                OnClickGoIndexScript();
            }
            e.Handled = true;
        }

        private void hypGoIndexScript_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Space is the keyboard equivalent of opening the script link, and also calls the
            // optional callback.
            if (e.KeyData == Keys.Space)
            {
                if (OnClickGoIndexScript != null)
                {
                    OnClickGoIndexScript();
                }
            }
        }

        private void advBandedViewAvailIndex_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // All four grids show the same pumVirtualIndex menu at the mouse position.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumVirtualIndex, Control.MousePosition, false, false);
        }

        private void advBandedViewRefIndex_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumVirtualIndex, Control.MousePosition, false, false);
        }

        private void gridViewIndexStandard_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumVirtualIndex, Control.MousePosition, false, false);
        }

        private void gridViewIndexedColumn_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumVirtualIndex, Control.MousePosition, false, false);
        }
               
        private void ucVirtualIndex_VisibleChanged(object sender, EventArgs e)
        {
            // Enabled state is recalculated each time the control becomes visible, not when it is
            // hidden.
            if (this.Visible)
            {
                EnDisable();
            }
        }

        private void ucVirtualIndex_Load(object sender, EventArgs e)
        {
            // The menu is attached to the indexed-column view once, when the control loads.
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumVirtualIndex, gridViewIndexedColumn);
        }

        private void radioGroupIndexType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // While DuringSystemChangeOption is non-zero, the change goes through without asking;
            // at zero a denied check cancels it.
            if (DuringSystemChangeOption == 0)
            {
                e.Cancel = !CheckAllowChange(FScenarioID, null);
            }
        }

        private void repositoryItemTextEditRefIndexName_EditValueChanging(object sender, ChangingEventArgs e)
        {
            e.Cancel = !CheckAllowChange(FScenarioID, null);
        }

        /// <summary>
        /// With no OnCheckAllowChange handler attached, every change is allowed; otherwise the
        /// handler decides, given the scenario ID, the optional message and a null third argument.
        /// </summary>
        private bool CheckAllowChange(int id, string msg = null)
        {
            return OnCheckAllowChange == null || OnCheckAllowChange(id, msg, null);
        }

        private void popupContainerEditFunctionIndex_QueryPopUp(object sender, CancelEventArgs e)
        {
            // A denied change cancels the popup before anything is prepared.
            e.Cancel = !CheckAllowChange(FScenarioID, null);
            if (!e.Cancel)
            {
                // The add form is prepared only when Tag marks the add path, as set by the
                // mouse-down and Space handlers.
                if (popupContainerEditFunctionIndex.Tag == btnFunctionIndexAdd)
                {
                    ActivateAddFunctionIndexPopup();
                }
            }
        }

        private void popupContainerEditFunctionIndex_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse press marks the add path before the popup's QueryPopUp runs.
            popupContainerEditFunctionIndex.Tag = btnFunctionIndexAdd;
        }

        private void popupContainerControlFunctionIndex_Leave(object sender, EventArgs e)
        {
            // Leaving either the popup content or the column panel closes the function-index
            // popup.
            popupContainerEditFunctionIndex.ClosePopup();
        }

        private void panelColumnControl_Leave(object sender, EventArgs e)
        {
            popupContainerEditFunctionIndex.ClosePopup();
        }
    }
}
