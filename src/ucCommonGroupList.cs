using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The group picker: a lookup of the groups handed in through Groups (scan groups or
    /// inspector groups), each shown as "name (connection)" or by its name, with an amend button
    /// that opens the group manager (frmCommonAmendGroups). The groups handed in are the store:
    /// the manager's create, change and delete requests (CheckAddGroupSuccess, ...) are made on
    /// them; FGroups is the manager's working list of the same groups.
    /// </summary>
    public class ucCommonGroupList : BaseXtraUserControl
    {
        private const int cAmendButton = 1;

        public DevExpressLookUpEdit lkpGroupList;
        public IGroups FGroups;

        private IGroups FGroupStore;
        private IGroup FSelectedGroup;
        private string FExpr;
        private bool FShowDisplayText = true;
        private bool FIsAllowAmendGroup = true;
        private bool FSyncing;
        private readonly DataTable FGroupTable = NewGroupTable();

        public event IGroupCtrlEventHandler OnSelectedGroupChanged;

        public ucCommonGroupList()
        {
            this.lkpGroupList = new DevExpressLookUpEdit();
            this.lkpGroupList.Name = "lkpGroupList";
            this.lkpGroupList.Dock = DockStyle.Fill;
            this.lkpGroupList.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Ellipsis) });
            foreach (string column in new string[] { "GroupID", "GroupName", "Description", "ConnectionProfile", "ConnectionProfileDisplay", "ModifyDT", "DisplayText" })
                this.lkpGroupList.Properties.Columns.Add(new LookUpColumnInfo(column, column));
            this.lkpGroupList.Properties.ValueMember = "GroupID";
            this.lkpGroupList.EditValueChanged += this.lkpGroupList_EditValueChanged;
            this.lkpGroupList.ButtonClick += this.lkpGroupList_ButtonClick;
            this.Controls.Add(this.lkpGroupList);
            this.Height = this.lkpGroupList.Height;
            ApplyDisplayMember();
            CustomFontUtil.Subscribe(CustomFontUserType.TextDefault, this.lkpGroupList);
        }

        #region properties
        /// <summary>
        /// The groups to choose from; setting them lists them anew and keeps the chosen group when
        /// it is still there.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IGroups Groups
        {
            get { return FGroupStore; }
            set
            {
                FGroupStore = value;
                FGroups = value == null ? null : NewWorkingList(value);
                FillGroupTable();
            }
        }

        /// <summary>
        /// The chosen group of Groups, or null. Setting it chooses that group in the list.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IGroup SelectedGroup
        {
            get { return FSelectedGroup; }
            set { this.lkpGroupList.EditValue = value == null ? null : value.GroupID; }
        }

        /// <summary>When the chosen group was last changed; null with no group chosen.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? SelectedDT { get; set; }

        /// <summary>The ID of the group chosen before the current one.</summary>
        public string OldGroupId { get; set; } = "";

        /// <summary>A DataTable.Select filter on the listed groups (its columns as above).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Expr
        {
            get { return FExpr; }
            set
            {
                FExpr = value;
                BindGroupTable();
            }
        }

        public bool IsAllowAmendGroup
        {
            get { return FIsAllowAmendGroup; }
            set
            {
                FIsAllowAmendGroup = value;
                this.lkpGroupList.Properties.Buttons[cAmendButton].Visible = value;
            }
        }

        /// <summary>False keeps the chosen group from being changed in the list.</summary>
        public bool IsAllowChangeGroup
        {
            get { return this.lkpGroupList.Enabled; }
            set { this.lkpGroupList.Enabled = value; }
        }

        public bool IsGroupListReadOnly
        {
            get { return this.lkpGroupList.Properties.ReadOnly; }
            set { this.lkpGroupList.Properties.ReadOnly = value; }
        }

        public bool ShowColumnGroupID { get { return ColumnShown("GroupID"); } set { ShowColumn("GroupID", value); } }
        public bool ShowColumnGroupName { get { return ColumnShown("GroupName"); } set { ShowColumn("GroupName", value); } }
        public bool ShowColumnDescription { get { return ColumnShown("Description"); } set { ShowColumn("Description", value); } }
        public bool ShowColumnConnectionProfile { get { return ColumnShown("ConnectionProfile"); } set { ShowColumn("ConnectionProfile", value); } }
        public bool ShowColumnConnectionProfileDisplay { get { return ColumnShown("ConnectionProfileDisplay"); } set { ShowColumn("ConnectionProfileDisplay", value); } }
        public bool ShowColumnModifyDT { get { return ColumnShown("ModifyDT"); } set { ShowColumn("ModifyDT", value); } }
        public bool ShowColumnDisplayText { get { return ColumnShown("DisplayText"); } set { ShowColumn("DisplayText", value); } }

        /// <summary>
        /// True shows a group as "name (connection)", false by its name alone.
        /// </summary>
        public bool ShowDisplayTextForConnectionProfile
        {
            get { return FShowDisplayText; }
            set
            {
                FShowDisplayText = value;
                ApplyDisplayMember();
            }
        }

        public Color TextColor
        {
            get { return this.lkpGroupList.ForeColor; }
            set { this.lkpGroupList.ForeColor = value; }
        }

        [Browsable(false)]
        public ILookUpEditLayout GroupListLayout
        {
            get { return this.lkpGroupList; }
        }
        #endregion

        #region group manager
        /// <summary>
        /// Opens the group manager on the listed groups; what it changed is listed when it closes.
        /// </summary>
        public void AmendGroups()
        {
            using (frmCommonAmendGroups form = new frmCommonAmendGroups(this, FGroupTable.Copy()))
            {
                form.ShowDialog(this.FindForm());
            }
        }

        /// <summary>
        /// Takes the manager's table of groups and its working list, and chooses aFocusedGroupID
        /// (none for an empty ID).
        /// </summary>
        public bool UpdateGroupListFromAmendGroupForm(DataTable aGroupTable, IGroups aGroups, string aFocusedGroupID)
        {
            FGroups = aGroups;
            FGroupTable.Rows.Clear();
            foreach (DataRow row in aGroupTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                    continue;
                DataRow copy = FGroupTable.NewRow();
                foreach (DataColumn column in FGroupTable.Columns)
                    if (aGroupTable.Columns.Contains(column.ColumnName))
                        copy[column] = row[column.ColumnName];
                FGroupTable.Rows.Add(copy);
            }
            BindGroupTable();
            this.lkpGroupList.EditValue = string.IsNullOrEmpty(aFocusedGroupID) ? null : aFocusedGroupID;
            return true;
        }

        /// <summary>
        /// Makes a group of Groups from aGroup's name, comment and connection, with a new ID;
        /// aNewGroup is that group.
        /// </summary>
        public bool CheckAddGroupSuccess(IGroup aGroup, ref object aNewGroup)
        {
            if (FGroupStore == null)
                return false;
            IGroup group = FGroupStore.GetNewGroup();
            SetIdentity(group, NextGroupID(), DateTime.Now);
            group.GroupName = aGroup.GroupName;
            group.Description = aGroup.Description;
            group.ConnectionProfile = aGroup.ConnectionProfile;
            if (!FGroupStore.AddGroup(group))
                return false;
            aNewGroup = group;
            return true;
        }

        /// <summary>
        /// Applies aGroup's name, connection and comment (those not null) to the group of Groups
        /// with its ID; aChangedGroup is that group.
        /// </summary>
        public bool CheckModifyGroupSuccess(IGroup aGroup, ref object aChangedGroup)
        {
            IGroup group = FindStoredGroup(aGroup.GroupID);
            if (group == null)
                return false;
            if (aGroup.GroupName != null)
                group.GroupName = aGroup.GroupName;
            if (aGroup.ConnectionProfile != null)
                group.ConnectionProfile = aGroup.ConnectionProfile;
            if (aGroup.Description != null)
                group.Description = aGroup.Description;
            SetIdentity(group, group.GroupID, DateTime.Now);
            aChangedGroup = group;
            return true;
        }

        /// <summary>
        /// Removes the group with aGroup's ID from Groups; aDeletedGroup is that group.
        /// </summary>
        public bool CheckDeleteGroupSuccess(IGroup aGroup, ref object aDeletedGroup)
        {
            IGroup group = FindStoredGroup(aGroup.GroupID);
            if (group == null || !FGroupStore.RemoveGroup(group))
                return false;
            aDeletedGroup = group;
            return true;
        }
        #endregion

        #region private
        private static DataTable NewGroupTable()
        {
            DataTable table = new DataTable("GroupList");
            table.Columns.Add("GroupID", typeof(string));
            table.Columns.Add("GroupName", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("ConnectionProfile", typeof(string));
            table.Columns.Add("ConnectionProfileDisplay", typeof(string));
            table.Columns.Add("ModifyDT", typeof(DateTime));
            table.Columns.Add("DisplayText", typeof(string));
            return table;
        }

        /// <summary>
        /// A list of the same type holding the same groups, for the manager to change freely.
        /// </summary>
        private static IGroups NewWorkingList(IGroups aGroups)
        {
            IGroups list = (IGroups)Activator.CreateInstance(aGroups.GetType());
            for (int i = 0; i < aGroups.Count; i++)
                list.AddGroup(aGroups.GetGroup(i));
            return list;
        }

        private void FillGroupTable()
        {
            FGroupTable.Rows.Clear();
            if (FGroupStore != null)
            {
                for (int i = 0; i < FGroupStore.Count; i++)
                {
                    IGroup group = FGroupStore.GetGroup(i);
                    string display = group.ConnectionProfile == null ? "" : TConnectionManager.ReverseConnectionString(group.ConnectionProfile);
                    FGroupTable.Rows.Add(group.GroupID, group.GroupName, group.Description, group.ConnectionProfile, display,
                        group.ModifyDT, string.Format(rsOracleCommon.GroupName01, group.GroupName, display));
                }
            }
            BindGroupTable();
            string selected = FSelectedGroup == null ? null : FSelectedGroup.GroupID;
            this.lkpGroupList.EditValue = FindStoredGroup(selected) == null ? null : selected;
            ChooseGroup();
        }

        private void BindGroupTable()
        {
            FSyncing = true;
            try
            {
                object value = this.lkpGroupList.EditValue;
                DataTable shown = FGroupTable;
                if (!string.IsNullOrEmpty(FExpr))
                {
                    shown = FGroupTable.Clone();
                    foreach (DataRow row in FGroupTable.Select(FExpr))
                        shown.ImportRow(row);
                }
                this.lkpGroupList.Properties.DataSource = null;
                this.lkpGroupList.Properties.DataSource = shown;
                this.lkpGroupList.EditValue = value;
            }
            finally
            {
                FSyncing = false;
            }
        }

        private void ApplyDisplayMember()
        {
            this.lkpGroupList.Properties.DisplayMember = FShowDisplayText ? "DisplayText" : "GroupName";
        }

        private bool ColumnShown(string aField)
        {
            LookUpColumnInfo column = this.lkpGroupList.Properties.Columns[aField];
            return column != null && column.Visible;
        }

        private void ShowColumn(string aField, bool aShow)
        {
            LookUpColumnInfo column = this.lkpGroupList.Properties.Columns[aField];
            if (column != null)
                column.Visible = aShow;
        }

        private IGroup FindStoredGroup(string aGroupID)
        {
            if (FGroupStore == null || aGroupID == null)
                return null;
            for (int i = 0; i < FGroupStore.Count; i++)
                if (FGroupStore.GetGroup(i).GroupID == aGroupID)
                    return FGroupStore.GetGroup(i);
            return null;
        }

        /// <summary>One more than the highest numeric group ID of Groups.</summary>
        private string NextGroupID()
        {
            int max = 0;
            for (int i = 0; i < FGroupStore.Count; i++)
            {
                int id;
                if (int.TryParse(FGroupStore.GetGroup(i).GroupID, out id) && id > max)
                    max = id;
            }
            return (max + 1).ToString();
        }

        /// <summary>IGroup keeps ID and time read-only; the group kinds set them.</summary>
        private static void SetIdentity(IGroup aGroup, string aGroupID, DateTime aModifyDT)
        {
            CommonScanGroup scanGroup = aGroup as CommonScanGroup;
            if (scanGroup != null)
            {
                scanGroup.GroupID = aGroupID;
                scanGroup.ModifyDT = aModifyDT;
            }
            JobGroup jobGroup = aGroup as JobGroup;
            if (jobGroup != null)
            {
                jobGroup.GroupID = aGroupID;
                jobGroup.ModifyDT = aModifyDT;
            }
        }

        private void ChooseGroup()
        {
            IGroup group = FindStoredGroup(Convert.ToString(this.lkpGroupList.EditValue));
            if (group == FSelectedGroup)
                return;
            OldGroupId = FSelectedGroup == null ? "" : FSelectedGroup.GroupID;
            FSelectedGroup = group;
            SelectedDT = group == null ? (DateTime?)null : group.ModifyDT;
            if (OnSelectedGroupChanged != null)
                OnSelectedGroupChanged(group);
        }

        private void lkpGroupList_EditValueChanged(object sender, EventArgs e)
        {
            if (!FSyncing)
                ChooseGroup();
        }

        private void lkpGroupList_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (this.lkpGroupList.Properties.Buttons.IndexOf(e.Button) == cAmendButton)
                AmendGroups();
        }
        #endregion
    }
}
