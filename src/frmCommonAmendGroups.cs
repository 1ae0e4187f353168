/*
 * A dialog for adding, modifying and deleting groups. It edits a local DataTable copy of the
 * owner's group list and mirrors each approved change into the shared IGroups collection. Focusing
 * a grid row loads that row into the edit fields and stores its id in groupID. The buttons read
 * those fields, ask the owning ucCommonGroupList to approve the change, and then update the table
 * through AddGroupListInfo, ModifyGroupListInfo or DeleteGroupListInfo; each of these refocuses a
 * row and recomputes the buttons with SetButtonEnable. When the dialog closes, the table and
 * FGroups are handed back to the owner through UpdateGroupListFromAmendGroupForm, and the grid
 * layout is saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System.Resources;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmCommonAmendGroups : BaseXtraForm
    {
        /// <summary>
        /// File name under which LoadLayout and SaveLayout keep the grid view layout.
        /// </summary>
        const string filegrdGroupListView = "GroupManagerGrid.xml";
        /// <summary>
        /// Id of the group whose values are in the edit fields. SetActiveRow and the focused-row
        /// handler set it, and ClearAllFields empties it. Delete and modify find their row by this
        /// id, not by the focused row. The Modify button is enabled only while it equals the
        /// focused row's id.
        /// </summary>
        private string groupID = String.Empty;
        /// <summary>
        /// Records how the form was closed. FormClosing calls ActionOnCancel unless the value is
        /// CancelButton or SelectButton, so a close already handled by a button does not hand the
        /// list back a second time.
        /// </summary>
        private enum FormCloseMethod
        {
            SelectButton,
            CancelButton,
            FormCloseButton,
            None
        }
        FormCloseMethod CloseMethod = FormCloseMethod.None;
        /// <summary>
        /// The owner that approves add, modify and delete requests and receives the final list. The
        /// constructor replaces this initial instance.
        /// </summary>
        ucCommonGroupList GroupListCtrl = new ucCommonGroupList();

        /// <summary>
        /// Order matters here. InitializeComponent must run before SetGroupDataTableData, because
        /// the designer creates the table columns and the grid that the copy fills. The grid view
        /// and the form both subscribe to font changes, and Dispose unsubscribes the form.
        /// </summary>
        public frmCommonAmendGroups(ucCommonGroupList aGroupList, DataTable aGroupListDataSourceDataTable)
        {
            GroupListCtrl = aGroupList;

            InitializeComponent();

            SetGroupDataTableData(aGroupListDataSourceDataTable);

            CustomFontUtil.Subscribe(CustomFontUserType.GridView, grdGroupListView);
            CustomFontUtil.Subscribe(CustomFontUserType.GridView, this);
        }
        /// <summary>
        /// Unsubscribes from font notifications before the designer components are disposed, so
        /// UseCustomFont is not called on a torn-down form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Applies one font to the group-name box, the description box and the grid's comment
        /// drop-down. The IsDisposed check keeps a late notification from touching disposed
        /// editors.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (!this.IsDisposed)
            {
                edtGroupName.Font = repositoryItemMemoExEdit_UserComments.AppearanceDropDown.Font = edtDescription.Font = font;
            }
        }
        /// <summary>
        /// Sets the help file before assigning the topic, because AssignHelpTopicCascade receives
        /// the provider together with this form and the topic.
        /// </summary>
        public void initHelp(HelpTopics enumHelpTopic)
        {
            this.hpGroupManager.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(this.hpGroupManager, this, enumHelpTopic);
        }
        /// <summary>
        /// Appends each source row to the designer table, matching columns by name. The source must
        /// have GroupID, GroupName, Description, ConnectionProfile, ConnectionProfileDisplay,
        /// ModifyDT and DisplayText columns. If one is missing, Columns[...] returns null and
        /// indexing a row with a null column throws. A null table copies nothing and leaves the
        /// grid binding unchanged.
        /// </summary>
        private void SetGroupDataTableData(DataTable aGroupDT)
        {
            if (aGroupDT != null)
            {
                for (int i = 0; i < aGroupDT.Rows.Count; i++)
                {
                    DataRow newGroupListDataSourceDataRow = GroupListDataSourceDataTable1.NewRow();
                    newGroupListDataSourceDataRow[colGroupID.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["GroupID"]];
                    newGroupListDataSourceDataRow[colGroupName.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["GroupName"]];
                    // A DBNull description also converts to "" through ToString, so a blank
                    // description and a missing one are both stored as an empty cell.
                    if (aGroupDT.Rows[i][aGroupDT.Columns["Description"]] == null
                        || aGroupDT.Rows[i][aGroupDT.Columns["Description"]].ToString() == "")
                        newGroupListDataSourceDataRow[colUserComments.ColumnName] = null;
                    else
                        newGroupListDataSourceDataRow[colUserComments.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["Description"]];
                    newGroupListDataSourceDataRow[colConnectionProfile.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["ConnectionProfile"]];
                    newGroupListDataSourceDataRow[colConnectionProfileDisplay.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["ConnectionProfileDisplay"]];
                    newGroupListDataSourceDataRow[colDateModify.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["ModifyDT"]];
                    newGroupListDataSourceDataRow[colDisplayText.ColumnName] = aGroupDT.Rows[i][aGroupDT.Columns["DisplayText"]];

                    GroupListDataSourceDataTable1.Rows.Add(newGroupListDataSourceDataRow);
                }
                grdGroupList.DataSource = GroupListDataSourceDataTable1;
                grdGroupList.Refresh();
            }
        }
        /// <summary>
        /// Builds a grid row from CurrentHandledGroup after a successful add. btnNew_Click runs it
        /// through grdGroupList.Invoke once CurrentHandledGroup holds the approved object. Any
        /// exception is shown in an error box and not rethrown, so the caller still goes on to add
        /// the group to FGroups.
        /// </summary>
        private void AddGroupListInfo()
        {
            try
            {
                DataRow newGroupListDataSourceDataRow = GroupListDataSourceDataTable1.NewRow();
                if (CurrentHandledGroup.GroupID != null)
                    newGroupListDataSourceDataRow[colGroupID.ColumnName] = CurrentHandledGroup.GroupID;
                if (CurrentHandledGroup.GroupName != null)
                    newGroupListDataSourceDataRow[colGroupName.ColumnName] = CurrentHandledGroup.GroupName;
                if (CurrentHandledGroup.Description == "" || CurrentHandledGroup.Description == null)
                    newGroupListDataSourceDataRow[colUserComments.ColumnName] = null;
                else
                    newGroupListDataSourceDataRow[colUserComments.ColumnName] = CurrentHandledGroup.Description;
                // The connection columns come from the picker's current selection, not from the
                // group object. The picker therefore must still show the profile that was used to
                // create the group.
                if (edtConnectionProfile.CurrentProfileString != null)
                    newGroupListDataSourceDataRow[colConnectionProfile.ColumnName] = edtConnectionProfile.CurrentProfileString;
                if (edtConnectionProfile.lkpConnection.Text != null)
                    newGroupListDataSourceDataRow[colConnectionProfileDisplay.ColumnName] = edtConnectionProfile.lkpConnection.Text;
                if (CurrentHandledGroup.ModifyDT != null)
                    newGroupListDataSourceDataRow[colDateModify.ColumnName] = DisplayFormat.ToDisplay(CurrentHandledGroup.ModifyDT);
                // Cells left unset keep their designer default of "", so ToString never sees
                // DBNull here. For example, a group with no display text still formats as the name
                // plus an empty connection part.
                newGroupListDataSourceDataRow[colDisplayText.ColumnName] = String.Format(
                   rsOracleCommon.GroupName01,
                   newGroupListDataSourceDataRow[colGroupName.ColumnName].ToString(),
                   newGroupListDataSourceDataRow[colConnectionProfileDisplay.ColumnName].ToString());

                GroupListDataSourceDataTable1.Rows.Add(newGroupListDataSourceDataRow);

                grdGroupList.DataSource = GroupListDataSourceDataTable1;
                grdGroupList.Refresh();

                // Focuses the new row and reloads the edit fields from it. This also sets groupID,
                // so Modify and Delete act on the group just added.
                SetActiveRow(CurrentHandledGroup.GroupID);
                grdGroupListView.RefreshData();
                SetButtonEnable();
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Checks for a duplicate name with exact, case-sensitive string equality, so "Prod" and
        /// "prod" count as different. With the flag false, all live rows are checked and Deleted or
        /// Detached rows are skipped. With the flag true, the focused row is skipped so that
        /// renaming a group does not clash with its own name.
        /// </summary>
        private bool IsSameGroupNameExisted(string aGroupName, bool ExcludeCurrentFocusedGroup)
        {
            if (!ExcludeCurrentFocusedGroup)
            {
                if (GroupListDataSourceDataTable1 != null
                    && GroupListDataSourceDataTable1.Rows.Count > 0)
                {
                    for (int i = 0; i < GroupListDataSourceDataTable1.Rows.Count; i++)
                    {
                        if ((GroupListDataSourceDataTable1.Rows[i].RowState != DataRowState.Detached)
                            && (GroupListDataSourceDataTable1.Rows[i].RowState != DataRowState.Deleted))
                        {
                            if (GroupListDataSourceDataTable1.Rows[i][colGroupName.ColumnName].ToString() == aGroupName)
                                return true;
                        }
                    }
                }
            }
            else
            {
                if (GroupListDataSourceDataTable1 != null
                    && GroupListDataSourceDataTable1.Rows.Count > 0)
                {
                    for (int i = 0; i < GroupListDataSourceDataTable1.Rows.Count; i++)
                    {
                        // When no data row is focused, GetDataRow gives null and IndexOf returns
                        // -1, so no row is excluded.
                        if (GroupListDataSourceDataTable1.Rows.IndexOf(grdGroupListView.GetDataRow(grdGroupListView.FocusedRowHandle)) != i)
                        {
                            if (GroupListDataSourceDataTable1.Rows[i][colGroupName.ColumnName].ToString() == aGroupName)
                                return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Writes the merged CurrentHandledGroup into the first row whose id matches. Null
        /// properties leave their cells unchanged. The display connection is recomputed from the
        /// stored profile string, and DisplayText is rebuilt from the final cells. BeginDataUpdate
        /// and EndDataUpdate batch the cell writes into a single grid refresh.
        /// </summary>
        private void ModifyGroupListInfo()
        {
            if (GroupListDataSourceDataTable1 != null
                && GroupListDataSourceDataTable1.Rows.Count > 0)
            {
                grdGroupListView.BeginDataUpdate();
                for (int i = 0; i < GroupListDataSourceDataTable1.Rows.Count; i++)
                {
                    // Only one row is changed; the break stops at the first id match.
                    if (GroupListDataSourceDataTable1.Rows[i][colGroupID.ColumnName].ToString() == CurrentHandledGroup.GroupID)
                    {
                        if (CurrentHandledGroup.GroupID != null)
                        {
                            GroupListDataSourceDataTable1.Rows[i][colGroupID.ColumnName] = CurrentHandledGroup.GroupID;
                        }
                        if (CurrentHandledGroup.GroupName != null)
                        {
                            GroupListDataSourceDataTable1.Rows[i][colGroupName.ColumnName] = CurrentHandledGroup.GroupName;
                        }
                        if (CurrentHandledGroup.Description != null)
                        {
                            GroupListDataSourceDataTable1.Rows[i][colUserComments.ColumnName] = CurrentHandledGroup.Description;
                        }
                        if (CurrentHandledGroup.ConnectionProfile != null)
                        {
                            GroupListDataSourceDataTable1.Rows[i][colConnectionProfile.ColumnName] = CurrentHandledGroup.ConnectionProfile;
                            GroupListDataSourceDataTable1.Rows[i][colConnectionProfileDisplay.ColumnName] = TConnectionManager.ReverseConnectionString(CurrentHandledGroup.ConnectionProfile);
                        }
                        if (CurrentHandledGroup.ModifyDT != null)
                        {
                            GroupListDataSourceDataTable1.Rows[i][colDateModify.ColumnName] = DisplayFormat.ToDisplay(CurrentHandledGroup.ModifyDT);
                        }
                        GroupListDataSourceDataTable1.Rows[i][colDisplayText.ColumnName] = String.Format(
                            rsOracleCommon.GroupName01,
                            GroupListDataSourceDataTable1.Rows[i]["GroupName"].ToString(),
                            GroupListDataSourceDataTable1.Rows[i]["ConnectionProfileDisplay"].ToString());

                        break;
                    }
                }
                grdGroupListView.EndDataUpdate();
            }

            grdGroupList.DataSource = GroupListDataSourceDataTable1;
            grdGroupList.Refresh();

            SetActiveRow(CurrentHandledGroup.GroupID);
            grdGroupListView.RefreshData();
            SetButtonEnable();
        }
        /// <summary>
        /// Removes the row of CurrentHandledGroup after the owner approved the delete.
        /// DataRow.Delete leaves the row in the Deleted state, or removes it outright if it was
        /// only Added, so the grid stops showing it either way.
        /// </summary>
        private void DeleteGroupListInfo()
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.MethodEntryExit, "DeleteGroupListInfo");
            if (GroupListDataSourceDataTable1 != null
                && GroupListDataSourceDataTable1.Rows.Count > 0)
            {
                for (int i = 0; i < GroupListDataSourceDataTable1.Rows.Count; i++)
                {
                    if (GroupListDataSourceDataTable1.Rows[i].RowState != DataRowState.Deleted
                        || GroupListDataSourceDataTable1.Rows[i].RowState != DataRowState.Detached)
                    {
                        if (GroupListDataSourceDataTable1.Rows[i][colGroupID.ColumnName].ToString() == CurrentHandledGroup.GroupID)
                        {
                            GroupListDataSourceDataTable1.Rows[i].Delete();
                            break;
                        }
                    }
                }
            }

            grdGroupList.DataSource = GroupListDataSourceDataTable1;
            grdGroupList.Refresh();

            // Row handle 0 is the first visible row in the grid's GroupName sort order. That row
            // is loaded, and when no row is left the fields are cleared instead.
            if (grdGroupListView.RowCount > 0
                && grdGroupListView.GetRowCellValue(0, "GroupID") != null )
                SetActiveRow(grdGroupListView.GetRowCellValue(0, "GroupID").ToString());
            else
                ClearAllFields();

            grdGroupListView.RefreshData();
            SetButtonEnable();
        }
        /// <summary>
        /// Recomputes every button after each focus, text or row-count change. New needs a trimmed
        /// non-empty name, a connection with a caption, and an untrimmed name not already in use.
        /// Modify also needs the loaded group to be the focused row and at least one changed value.
        /// For example, typing into the description of the focused group "Dev" enables Modify.
        /// </summary>
        private void SetButtonEnable()
        {
            btnNew.Enabled = edtGroupName.Text.Trim() != string.Empty
                        && edtConnectionProfile.lkpConnection.EditValue != null
                        && edtConnectionProfile.lkpConnection.EditValue.ToString() != ""
                        && edtConnectionProfile.CurrentProfileCaption != null
                        && edtConnectionProfile.CurrentProfileCaption.ToString() != ""
                        && IsSameGroupNameExisted(edtGroupName.Text, false) == false;
            btnModify.Enabled = grdGroupListView.RowCount > 0
                                && grdGroupListView.FocusedRowHandle >= 0
                                && grdGroupListView.GetFocusedRowCellValue(GroupID) != null
                                && groupID == grdGroupListView.GetFocusedRowCellValue(GroupID).ToString()
                                && edtGroupName.Text != string.Empty
                                && edtConnectionProfile.lkpConnection.EditValue != null
                                && edtConnectionProfile.lkpConnection.EditValue.ToString() != ""
                                && edtConnectionProfile.CurrentProfileCaption != null
                                && edtConnectionProfile.CurrentProfileCaption.ToString() != ""
                                && (
                                    (grdGroupListView.GetFocusedRowCellValue(GroupID) != null && edtGroupName.Text != grdGroupListView.GetFocusedRowCellValue(GroupName).ToString())
                                    || (grdGroupListView.GetFocusedRowCellValue(ConnectionProfile) != null && edtConnectionProfile.lkpConnection.EditValue.ToString() != grdGroupListView.GetFocusedRowCellValue(ConnectionProfile).ToString())
                                    || (grdGroupListView.GetFocusedRowCellValue(Description) != null && edtDescription.Text != grdGroupListView.GetFocusedRowCellValue(Description).ToString())
                                   );

            // Delete, the popup delete, and OK only need a focused data row, since negative
            // handles are not data rows.
            btnDelete.Enabled = grdGroupListView.RowCount > 0
                                && grdGroupListView.FocusedRowHandle >= 0;
            btnDelete_InPopUpMenu.Enabled = grdGroupListView.RowCount > 0
                                && grdGroupListView.FocusedRowHandle >= 0;

            btnOK.Enabled = grdGroupListView.RowCount > 0
                                && grdGroupListView.FocusedRowHandle >= 0;
        }
        /// <summary>
        /// Clearing groupID also disables Modify until a row is loaded again.
        /// </summary>
        private void ClearAllFields()
        {
            this.groupID = String.Empty;
            this.edtConnectionProfile.Text = String.Empty;
            this.edtConnectionProfile.lkpConnection.EditValue = null;
            this.edtGroupName.Text = String.Empty;
            this.edtDescription.Text = String.Empty;
            this.edtModifyDT.Text = String.Empty;
        }

        /// <summary>
        /// Linear scan that returns the first row whose id cell equals the string, or null.
        /// object.Equals compares a boxed string by value, so the match does not depend on
        /// reference identity.
        /// </summary>
        private System.Data.DataRow FindByGroupID(string aGroupID)
        {
            foreach (DataRow row in GroupListDataSourceDataTable1.Rows)
            {
                if (object.Equals(row[colGroupID], aGroupID))
                {
                    return row;
                }
            }
            return null;
        }
        /// <summary>
        /// Loads the row with the given id into the edit fields and focuses it. An id not in the
        /// table returns with nothing changed, and an empty table clears the fields. Here the date
        /// is shown through DisplayFormat.ToDisplay, which takes the cell cast to DateTime.
        /// </summary>
        private void SetActiveRow(string aGroupID)
        {
            bool canSet = false;
            if (GroupListDataSourceDataTable1 != null
                && GroupListDataSourceDataTable1.Rows.Count > 0)
            {
                System.Data.DataRow aGroupRow = FindByGroupID(aGroupID);
                if (aGroupRow == null)
                    return;
                groupID = aGroupRow[colGroupID.ColumnName].ToString();
                this.edtConnectionProfile.lkpConnection.EditValue = aGroupRow[colConnectionProfile.ColumnName].ToString();
                this.edtGroupName.Text = aGroupRow[colGroupName.ColumnName].ToString();
                this.edtDescription.Text = aGroupRow[colUserComments.ColumnName].ToString();
                this.edtModifyDT.Text = DisplayFormat.ToDisplay((System.DateTime)aGroupRow[colDateModify.ColumnName]);
                canSet = true;
                // GetRowHandle turns the table index into a grid handle, so the right row is
                // focused even though the grid is sorted by name. Setting the focus raises
                // FocusedRowChanged, which reloads the same fields.
                grdGroupListView.FocusedRowHandle = grdGroupListView.GetRowHandle(GroupListDataSourceDataTable1.Rows.IndexOf(aGroupRow));
            }
            else
            {
                groupID = String.Empty;
                this.edtConnectionProfile.Text = String.Empty;
                this.edtConnectionProfile.lkpConnection.EditValue = null;
                this.edtGroupName.Text = String.Empty;
                this.edtDescription.Text = String.Empty;
                this.edtModifyDT.Text = String.Empty;
                canSet = true;
            }

            if (!canSet)
            {
                grdGroupListView.FocusedRowHandle = 0;
                DataRow FirstGroupRow = grdGroupListView.GetDataRow(0);
                if (FirstGroupRow == null)
                    return;
                this.groupID = FirstGroupRow[colGroupID.ColumnName].ToString();
                this.edtConnectionProfile.lkpConnection.EditValue = FirstGroupRow[colConnectionProfile.ColumnName].ToString();
                this.edtGroupName.Text = FirstGroupRow[colGroupName.ColumnName].ToString();
                this.edtDescription.Text = FirstGroupRow[colUserComments.ColumnName].ToString();
                this.edtModifyDT.Text = FirstGroupRow[colDateModify.ColumnName].ToString();
            }
        }
        /// <summary>
        /// Copies the newly focused data row into the edit fields and records its id. Negative
        /// handles leave the fields as they are. When the grid is empty, the name, description,
        /// date and id are cleared, but the connection picker is left unchanged. The date here is
        /// the cell's ToString, not DisplayFormat.
        /// </summary>
        private void grdGroupListView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (grdGroupListView.RowCount > 0)
            {
                if (e.FocusedRowHandle >= 0)
                {
                    grdGroupListView.RefreshData();
                    System.Data.DataRow aGroupRow = grdGroupListView.GetDataRow(e.FocusedRowHandle);
                    if (aGroupRow == null)
                        return;
                    groupID = aGroupRow[colGroupID.ColumnName].ToString();
                    this.edtConnectionProfile.lkpConnection.EditValue = aGroupRow[colConnectionProfile.ColumnName].ToString();
                    this.edtGroupName.Text = aGroupRow[colGroupName.ColumnName].ToString();
                    this.edtDescription.Text = aGroupRow[colUserComments.ColumnName].ToString();
                    this.edtModifyDT.Text = aGroupRow[colDateModify.ColumnName].ToString();

                    // An empty picker text means the stored profile could not be shown. Clearing
                    // EditValue makes SetButtonEnable treat the connection as unselected.
                    if (edtConnectionProfile.lkpConnection.Text == string.Empty)
                        edtConnectionProfile.lkpConnection.EditValue = null;//Feature Request User Management: modify a group of connection profiles without selecting one group
                }
            }
            else
            {
                groupID = String.Empty;
                this.edtGroupName.Text = String.Empty;
                this.edtDescription.Text = String.Empty;
                this.edtModifyDT.Text = String.Empty;
            }

            grdGroupListView.RefreshData();
            SetButtonEnable();
        }
        #region Layout functions
        /// <summary>
        /// Hands the list back first, then marks the close as Cancel so that FormClosing does not
        /// call ActionOnCancel again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            ActionOnCancel();
            CloseMethod = FormCloseMethod.CancelButton;
            this.Close();
        }
        /// <summary>
        /// Returns the current table and FGroups to the owner and keeps its previously selected id,
        /// or "" if it has none. The delete handler clears that selection when the selected group
        /// is deleted here.
        /// </summary>
        private void ActionOnCancel()
        {
            if (GroupListCtrl.SelectedGroup == null)
                GroupListCtrl.UpdateGroupListFromAmendGroupForm(GroupListDataSourceDataTable1, this.FGroups, "");
            else
                GroupListCtrl.UpdateGroupListFromAmendGroupForm(GroupListDataSourceDataTable1, this.FGroups,
                    GroupListCtrl.SelectedGroup.GroupID);
        }
        /// <summary>
        /// Sends the focused row's id as the new selection, or "" when no row is focused. The form
        /// closes only when the owner accepts the update. CloseMethod is not changed here, so
        /// FormClosing still calls ActionOnCancel afterwards.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string aFocusedGroupID = "";
                if (grdGroupListView.FocusedRowHandle >= 0)
                {
                    aFocusedGroupID = grdGroupListView.GetDataRow(grdGroupListView.FocusedRowHandle)["GroupID"].ToString();
                }

                if (GroupListCtrl.UpdateGroupListFromAmendGroupForm(GroupListDataSourceDataTable1, FGroups, aFocusedGroupID))
                    this.Close();
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Used with Control.Invoke to run the list updates on the grid's thread. Invoke needs a
        /// window handle, which is why every caller checks IsHandleCreated first.
        /// </summary>
        private delegate void delegate_UpdateGroupList();
        /// <summary>
        /// Validates the name and its uniqueness, then builds a new group from the edit fields.
        /// CheckAddGroupSuccess returns the created object through the ref argument. Only when it
        /// reports success with a non-null object and the grid has a handle are the fields copied
        /// onto that object, the row added, and the object put into FGroups. FGroups is assigned in
        /// Load.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            if (!IsGroupNameEntered()) return;
            if (IsSameGroupNameExisted(edtGroupName.Text, false))
                ShowMessage.Error(rsOracleCommon.AGroupWithTheSameNameAlreadyExists, MessageBoxButtons.OK);
            else
            {
                object anIGroupObject = null;

                IGroup aIGroup = FGroups.GetNewGroup();
                aIGroup.GroupName = edtGroupName.Text;
                aIGroup.Description = edtDescription.Text;
                aIGroup.ConnectionProfile = this.edtConnectionProfile.CurrentProfileString;

                if (GroupListCtrl.CheckAddGroupSuccess(aIGroup, ref anIGroupObject) && (anIGroupObject != null))
                {
                    if (grdGroupList.IsHandleCreated)
                    {
                        CurrentHandledGroup = ((IGroup)anIGroupObject);
                        CurrentHandledGroup.GroupName = aIGroup.GroupName;
                        CurrentHandledGroup.Description = aIGroup.Description;
                        CurrentHandledGroup.ConnectionProfile = aIGroup.ConnectionProfile;
                        grdGroupList.Invoke(new delegate_UpdateGroupList(AddGroupListInfo));

                        FGroups.AddGroup((IGroup)anIGroupObject);
                    }
                }
            }
        }
        /// <summary>
        /// The duplicate check excludes the focused row, so keeping a group's own name is allowed.
        /// </summary>
        private void btnModify_Click(object sender, System.EventArgs e)
        {
            if (!IsGroupNameEntered()) return;
            if (this.IsSameGroupNameExisted(this.edtGroupName.Text, true))
                ShowMessage.Error(rsOracleCommon.AGroupWithTheSameNameAlreadyExists, MessageBoxButtons.OK);
            else
                SaveGroupInfoChangesToEngineAndUpdateDataTable(edtGroupName.Text, edtDescription.Text, edtConnectionProfile.CurrentProfileString);
        }

        /// <summary>
        /// Delegates to the popup-menu handler; the null event args are never read.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            btnDelete_InPopUpMenu_ItemClick(sender, null);
        }
        /// <summary>
        /// Leaving the picker may have changed the connection, so the buttons are recomputed.
        /// </summary>
        private void edtConnectionProfile_Leave(object sender, EventArgs e)
        {
            grdGroupListView.RefreshData();
            SetButtonEnable();
        }
        private void edtConnectionProfile_OnSelectedGroupChanged()
        {
            grdGroupListView.RefreshData();
            SetButtonEnable();
        }
        /// <summary>
        /// Rebinds the table and takes FGroups from the owner, keeping it null if the owner has
        /// none. It then computes the buttons and focuses the owner's selected group. The Shown
        /// handler runs afterwards and refocuses row 0.
        /// </summary>
        private void frmCommonAmendGroups_Load(object sender, EventArgs e)
        {
            grdGroupList.DataSource = GroupListDataSourceDataTable1;
            grdGroupList.Refresh();

            if (GroupListCtrl.FGroups != null)
                FGroups = GroupListCtrl.FGroups;
            grdGroupListView.RefreshData();
            SetButtonEnable();
            if (GroupListCtrl.SelectedGroup != null)
            {
                SetActiveRow(GroupListCtrl.SelectedGroup.GroupID);
            }
            IsSetGroups = true;
            LoadLayout();

            grdGroupListView.ExpandAllGroups();

            this.Icon = TCommon.GetProductIcon();
        }
        /// <summary>
        /// A name made only of whitespace counts as missing and shows an error box.
        /// </summary>
        private bool IsGroupNameEntered()
        {
            if (this.edtGroupName.Text.Trim() == string.Empty)
            {
                ShowMessage.Error(rsOracleCommon.GroupNameHasNotBeenEntered, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Deletes the group loaded in the fields, found by groupID. The matching FGroups entry is
        /// cloned without jobs, and its name, description and connection are nulled so the request
        /// carries mainly the id. After the owner approves, the grid row and the FGroups entry are
        /// removed. The owner's selection is cleared if it pointed at this group.
        /// </summary>
        private void btnDelete_InPopUpMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.MethodEntryExit, "btnDelete_InPopUpMenu_ItemClick");
            object anIGroup = null;
            IGroup aIGroup = null;

            if (GroupListDataSourceDataTable1 != null && GroupListDataSourceDataTable1.Rows.Count > 0)
            {
                System.Data.DataRow aGroupRow = FindByGroupID(groupID);
                if (aGroupRow == null) return;

                for (int i = 0; i < FGroups.Count; i++)
                {
                    if (FGroups.GetGroup(i).GroupID == aGroupRow[colGroupID.ColumnName].ToString())
                    {
                        aIGroup = FGroups.GetaCloneGroupWithoutJobs(i);
                        break;
                    }
                }

                aIGroup.GroupName = null;
                aIGroup.Description = null;
                aIGroup.ConnectionProfile = null;

                if (GroupListCtrl.CheckDeleteGroupSuccess(aIGroup, ref anIGroup))
                {
                    if (grdGroupList.IsHandleCreated)
                    {
                        CurrentHandledGroup = aIGroup;
                        grdGroupList.Invoke(new delegate_UpdateGroupList(DeleteGroupListInfo));

                        for (int i = 0; i < this.FGroups.Count; i++)
                        {
                            if (this.FGroups.GetGroup(i).GroupID == aIGroup.GroupID)
                            {
                                if (GroupListCtrl.SelectedGroup != null && GroupListCtrl.SelectedGroup.GroupID == FGroups.GetGroup(i).GroupID)
                                    GroupListCtrl.SelectedGroup = null;

                                FGroups.RemoveGroup(FGroups.GetGroup(i));
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows pumAmendGroupGrid, which holds the delete item, at the mouse position through the
        /// shared grid popup helper.
        /// </summary>
        private void grdGroupListView_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.pumAmendGroupGrid, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Any name edit can change the duplicate check and the Modify difference test, so the
        /// buttons are recomputed.
        /// </summary>
        private void edtGroupName_TextChanged(object sender, EventArgs e)
        {
            grdGroupListView.RefreshData();
            SetButtonEnable();
        }

        private void edtDescription_TextChanged(object sender, EventArgs e)
        {
            grdGroupListView.RefreshData();
            SetButtonEnable();
        }

        /// <summary>
        /// Adds and deletes change RowCount, which drives the Delete, OK and Modify states.
        /// </summary>
        private void grdGroupListView_RowCountChanged(object sender, EventArgs e)
        {
            SetButtonEnable();
        }

        #region layout
        /// <summary>
        /// Reads the grid layout from the file name, passing TOracleCommon.rsLayoutsRM to the
        /// shared helper. FormClosing saves it back with SaveLayout.
        /// </summary>
        public void LoadLayout()
        {
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, grdGroupListView, filegrdGroupListView);
        }
        public void SaveLayout()
        {
            SaveLoadLayout.SaveGridView(grdGroupListView, filegrdGroupListView);
        }

        /// <summary>
        /// Every close that did not come through Cancel also hands the list back through
        /// ActionOnCancel. The layout is saved on every close.
        /// </summary>
        private void frmCommonAmendGroups_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CloseMethod != FormCloseMethod.CancelButton && CloseMethod != FormCloseMethod.SelectButton)
            {
                ActionOnCancel();
            }
            SaveLayout();
        }

        /// <summary>
        /// Attaches the grid and comment popup menus once the form is visible, with the description
        /// menu following the editor's ReadOnly flag. Because this runs after Load, row 0 ends up
        /// focused whatever SetActiveRow focused during Load.
        /// </summary>
        private void frmCommonAmendGroups_Shown(object sender, EventArgs e)
        {
            TCommonPopupActions.GridView.AttachMenu(barManagerAmendGroup, this.pumAmendGroupGrid, this.grdGroupListView);
            TCommonPopupActions.Editor.AttachMenu(barManagerAmendGroup, this.pumUserComments, this.edtDescription, this.edtDescription.Properties.ReadOnly);
            if ((this.grdGroupListView.RowCount > 0) )
            {
                grdGroupListView.FocusedRowHandle = -1; // to refresh the row data source
                grdGroupListView.FocusedRowHandle = 0; // focus the first row
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Backing field for CurrentModule; None is the default shown to the designer.
        /// </summary>
        TOracleCommon.Layouts FCurrentModule;

        /// <summary>
        /// Save layout by the module name, except the module name is None.
        /// </summary>
        [Browsable(true),
            Category("Layout"),
            Description("Save layout by the module name, except the module name is None."),
            DefaultValue(TOracleCommon.Layouts.None)]
        public TOracleCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            // Outside design mode, a module other than None names the picker's layout file as
            // module name plus "AmendGroups" plus "ChooseConnection.xml". For a member M, the file
            // is "MAmendGroupsChooseConnection.xml". None turns the picker layout off and clears
            // its file name and resource manager.
            set
            {
                FCurrentModule = value;
                if (!this.DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        edtConnectionProfile.ConnectionLayout.LayoutFileName =
                            FCurrentModule.ToString() +
                            TOracleCommon.TLayoutsSubName.AmendGroups.ToString() +
                            "ChooseConnection.xml";
                    }
                    else
                    {
                        edtConnectionProfile.ConnectionLayout.UseLayout = false;
                        edtConnectionProfile.ConnectionLayout.LayoutFileName = string.Empty;
                        edtConnectionProfile.ConnectionLayout.LayoutResourceManager = null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the picker layout file for the module and returns the helper's result. The name
        /// must be built exactly as in the CurrentModule setter.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() +
                TOracleCommon.TLayoutsSubName.AmendGroups.ToString() +
                "ChooseConnection.xml");
        }
        #endregion

        /// <summary>
        /// 1. call engine to update information
        /// 2. if successed, update data table
        /// </summary>
        /// <param name="aGroupName"></param>
        /// <param name="aDescription"></param>
        /// <param name="aConnectionProfile"></param>
        private void SaveGroupInfoChangesToEngineAndUpdateDataTable(string aGroupName, string aDescription, string aConnectionProfile)
        {
            object anIGroup = null;
            IGroup aIGroup = null;

            if (GroupListDataSourceDataTable1 != null && GroupListDataSourceDataTable1.Rows.Count > 0)
            {
                System.Data.DataRow aGroupRow = FindByGroupID(groupID);
                if (aGroupRow == null) return;

                for (int i = 0; i < FGroups.Count; i++)
                {
                    if (FGroups.GetGroup(i).GroupID == aGroupRow[colGroupID.ColumnName].ToString())
                    {
                        aIGroup = FGroups.GetaCloneGroupWithoutJobs(i);
                        aIGroup.Description = null;
                        aIGroup.GroupName = null;
                        aIGroup.ConnectionProfile = null;
                        break;
                    }
                }
                // A null name, as passed from the comment drop-down, keeps the stored name.
                if (aGroupName != null && aGroupName != aGroupRow[colGroupName.ColumnName].ToString())
                {
                    aIGroup.GroupName = aGroupName;
                }
                aIGroup.Description = aDescription;
                if (aConnectionProfile != null && aConnectionProfile != aGroupRow[colConnectionProfile.ColumnName].ToString())
                {
                    aIGroup.ConnectionProfile = aConnectionProfile;
                }

                if (GroupListCtrl.CheckModifyGroupSuccess(aIGroup, ref anIGroup) && (anIGroup != null))
                {
                    if (grdGroupList.IsHandleCreated)
                    {
                        CurrentHandledGroup = ((IGroup)anIGroup);

                        // Fills each field not sent in the request from the row, so
                        // CurrentHandledGroup holds the complete group. ModifyGroupListInfo and
                        // FGroups need it complete.
                        if (aIGroup.GroupName != null)
                            CurrentHandledGroup.GroupName = aIGroup.GroupName;
                        else
                            CurrentHandledGroup.GroupName = aGroupRow[colGroupName.ColumnName].ToString();

                        if (aIGroup.Description != null)
                            CurrentHandledGroup.Description = aIGroup.Description;
                        else
                            CurrentHandledGroup.Description = aGroupRow[colUserComments.ColumnName].ToString();

                        if (aIGroup.ConnectionProfile != null)
                            CurrentHandledGroup.ConnectionProfile = aIGroup.ConnectionProfile;
                        else
                            CurrentHandledGroup.ConnectionProfile = aGroupRow[colConnectionProfile.ColumnName].ToString();

                        // Must come after the merge above, because ModifyGroupListInfo reads
                        // CurrentHandledGroup.
                        grdGroupList.Invoke(new delegate_UpdateGroupList(ModifyGroupListInfo));

                        // The engine entry is replaced by the merged CurrentHandledGroup.
                        for (int i = 0; i < FGroups.Count; i++)
                        {
                            // The group is removed and re-added by id, so its position in FGroups
                            // may change.
                            if (FGroups.GetGroup(i).GroupID == aIGroup.GroupID)
                            {
                                FGroups.RemoveGroup(FGroups.GetGroup(i));
                                FGroups.AddGroup(CurrentHandledGroup);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a Normal close, when the user accepts the popup, saves the text. The new comment
        /// becomes the loaded group's description, and the name and connection are passed as null
        /// so they stay unchanged.
        /// </summary>
        private void repositoryItemMemoExEdit_UserComments_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
        {
            if (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)
            {
                edtDescription.Text = e.Value.ToString();
                SaveGroupInfoChangesToEngineAndUpdateDataTable(null, e.Value.ToString(), null);
                SetButtonEnable();
            }
        }
    }
}
