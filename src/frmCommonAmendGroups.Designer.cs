namespace Quest.Tuning.Oracle.Common {
    partial class frmCommonAmendGroups {
        /// <summary>
        /// The components in the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommonAmendGroups));
            this.grdGroupList = new Quest.Tuning.Common.DevExpressGridControl();
            this.dsCommonAmendGroup = new System.Data.DataSet();
            this.GroupListDataSourceDataTable1 = new System.Data.DataTable();
            this.colGroupID = new System.Data.DataColumn();
            this.colGroupName = new System.Data.DataColumn();
            this.colConnectionProfile = new System.Data.DataColumn();
            this.colDateModify = new System.Data.DataColumn();
            this.colUserComments = new System.Data.DataColumn();
            this.colConnectionProfileDisplay = new System.Data.DataColumn();
            this.colDisplayText = new System.Data.DataColumn();
            this.grdGroupListView = new Quest.Tuning.Common.DevExpressGridView();
            this.GroupID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConnectionProfile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ConnectionProfileDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModifyDT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit_UserComments = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.barManagerAmendGroup = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnDelete_InPopUpMenu = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit_UserComments = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemProgressBar_Working = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.edtDescription = new DevExpress.XtraEditors.MemoEdit();
            this.pumUserComments = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnNew = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnModify = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnDelete = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labDateModified = new System.Windows.Forms.Label();
            this.edtModifyDT = new DevExpress.XtraEditors.TextEdit();
            this.lblComments = new DevExpress.XtraEditors.LabelControl();
            this.labConnectionProfile = new System.Windows.Forms.Label();
            this.edtConnectionProfile = new Quest.Tuning.Oracle.Common.ucChooseConnection();
            this.labGroup = new System.Windows.Forms.Label();
            this.edtGroupName = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pumAmendGroupGrid = new DevExpress.XtraBars.PopupMenu(this.components);
            this.hpGroupManager = new System.Windows.Forms.HelpProvider();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommonAmendGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupListDataSourceDataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupListView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_UserComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAmendGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_UserComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumUserComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModifyDT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumAmendGroupGrid)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdGroupList
            // 
            resources.ApplyResources(this.grdGroupList, "grdGroupList");
            this.grdGroupList.DataSource = this.dsCommonAmendGroup;
            this.grdGroupList.MainView = this.grdGroupListView;
            this.grdGroupList.MenuManager = this.barManagerAmendGroup;
            this.grdGroupList.Name = "grdGroupList";
            this.grdGroupList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoExEdit_UserComments});
            this.baseTableLayoutPanel1.SetRowSpan(this.grdGroupList, 6);
            this.hpGroupManager.SetShowHelp(this.grdGroupList, ((bool)(resources.GetObject("grdGroupList.ShowHelp"))));
            this.grdGroupList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdGroupListView});
            // 
            // dsCommonAmendGroup
            // 
            this.dsCommonAmendGroup.DataSetName = "NewDataSet";
            this.dsCommonAmendGroup.Tables.AddRange(new System.Data.DataTable[] {
            this.GroupListDataSourceDataTable1});
            // 
            // GroupListDataSourceDataTable1
            // 
            this.GroupListDataSourceDataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.colGroupID,
            this.colGroupName,
            this.colConnectionProfile,
            this.colDateModify,
            this.colUserComments,
            this.colConnectionProfileDisplay,
            this.colDisplayText});
            this.GroupListDataSourceDataTable1.TableName = "GroupListDataSourceDataTable";
            // 
            // colGroupID
            // 
            this.colGroupID.AllowDBNull = false;
            this.colGroupID.Caption = "Group ID";
            this.colGroupID.ColumnName = "GroupID";
            this.colGroupID.DefaultValue = "";
            // 
            // colGroupName
            // 
            this.colGroupName.Caption = "Group";
            this.colGroupName.ColumnName = "GroupName";
            this.colGroupName.DefaultValue = "";
            // 
            // colConnectionProfile
            // 
            this.colConnectionProfile.Caption = "Connection";
            this.colConnectionProfile.ColumnName = "ConnectionProfile";
            this.colConnectionProfile.DefaultValue = "";
            // 
            // colDateModify
            // 
            this.colDateModify.Caption = "Date Modified";
            this.colDateModify.ColumnName = "ModifyDT";
            this.colDateModify.DataType = typeof(System.DateTime);
            // 
            // colUserComments
            // 
            this.colUserComments.Caption = "User Comments";
            this.colUserComments.ColumnName = "Description";
            this.colUserComments.DefaultValue = "";
            // 
            // colConnectionProfileDisplay
            // 
            this.colConnectionProfileDisplay.Caption = "ConnectionProfileDisplay";
            this.colConnectionProfileDisplay.ColumnName = "ConnectionProfileDisplay";
            this.colConnectionProfileDisplay.DefaultValue = "";
            // 
            // colDisplayText
            // 
            this.colDisplayText.Caption = "DisplayText";
            this.colDisplayText.ColumnName = "DisplayText";
            this.colDisplayText.DefaultValue = "";
            // 
            // grdGroupListView
            // 
            this.grdGroupListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GroupID,
            this.GroupName,
            this.ConnectionProfile,
            this.ConnectionProfileDisplay,
            this.ModifyDT,
            this.Description});
            this.grdGroupListView.GridControl = this.grdGroupList;
            this.grdGroupListView.Name = "grdGroupListView";
            this.grdGroupListView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdGroupListView.OptionsView.ColumnAutoWidth = true;
            this.grdGroupListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GroupName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdGroupListView.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdGroupListView_ShowGridMenu);
            this.grdGroupListView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.grdGroupListView_FocusedRowChanged);
            this.grdGroupListView.RowCountChanged += new System.EventHandler(this.grdGroupListView_RowCountChanged);
            // 
            // GroupID
            // 
            resources.ApplyResources(this.GroupID, "GroupID");
            this.GroupID.FieldName = "GroupID";
            this.GroupID.Name = "GroupID";
            // 
            // GroupName
            // 
            resources.ApplyResources(this.GroupName, "GroupName");
            this.GroupName.FieldName = "GroupName";
            this.GroupName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.GroupName.Name = "GroupName";
            this.GroupName.OptionsColumn.AllowEdit = false;
            // 
            // ConnectionProfile
            // 
            resources.ApplyResources(this.ConnectionProfile, "ConnectionProfile");
            this.ConnectionProfile.FieldName = "ConnectionProfile";
            this.ConnectionProfile.Name = "ConnectionProfile";
            this.ConnectionProfile.OptionsColumn.AllowEdit = false;
            this.ConnectionProfile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ConnectionProfileDisplay
            // 
            resources.ApplyResources(this.ConnectionProfileDisplay, "ConnectionProfileDisplay");
            this.ConnectionProfileDisplay.FieldName = "ConnectionProfileDisplay";
            this.ConnectionProfileDisplay.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.ConnectionProfileDisplay.Name = "ConnectionProfileDisplay";
            this.ConnectionProfileDisplay.OptionsColumn.AllowEdit = false;
            this.ConnectionProfileDisplay.OptionsColumn.ReadOnly = true;
            // 
            // ModifyDT
            // 
            resources.ApplyResources(this.ModifyDT, "ModifyDT");
            this.ModifyDT.FieldName = "ModifyDT";
            this.ModifyDT.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.ModifyDT.Name = "ModifyDT";
            this.ModifyDT.OptionsColumn.AllowEdit = false;
            // 
            // Description
            // 
            resources.ApplyResources(this.Description, "Description");
            this.Description.ColumnEdit = this.repositoryItemMemoExEdit_UserComments;
            this.Description.FieldName = "Description";
            this.Description.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.Description.Name = "Description";
            // 
            // repositoryItemMemoExEdit_UserComments
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit_UserComments, "repositoryItemMemoExEdit_UserComments");
            this.repositoryItemMemoExEdit_UserComments.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit_UserComments.Buttons"))))})
            ;
            this.repositoryItemMemoExEdit_UserComments.Name = "repositoryItemMemoExEdit_UserComments";
            this.repositoryItemMemoExEdit_UserComments.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.repositoryItemMemoExEdit_UserComments_CloseUp);
            // 
            // barManagerAmendGroup
            // 
            this.barManagerAmendGroup.DockControls.Add(this.barDockControlTop);
            this.barManagerAmendGroup.DockControls.Add(this.barDockControlBottom);
            this.barManagerAmendGroup.DockControls.Add(this.barDockControlLeft);
            this.barManagerAmendGroup.DockControls.Add(this.barDockControlRight);
            this.barManagerAmendGroup.Form = this;
            this.barManagerAmendGroup.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnDelete_InPopUpMenu});
            this.barManagerAmendGroup.MaxItemId = 72;
            this.barManagerAmendGroup.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit_UserComments,
            this.repositoryItemProgressBar_Working});
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.hpGroupManager.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.hpGroupManager.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.hpGroupManager.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.hpGroupManager.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // btnDelete_InPopUpMenu
            // 
            resources.ApplyResources(this.btnDelete_InPopUpMenu, "btnDelete_InPopUpMenu");
            this.btnDelete_InPopUpMenu.Id = 71;
            this.btnDelete_InPopUpMenu.Name = "btnDelete_InPopUpMenu";
            this.btnDelete_InPopUpMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_InPopUpMenu_ItemClick);
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemCheckEdit3
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit3, "repositoryItemCheckEdit3");
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // repositoryItemCheckEdit_UserComments
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit_UserComments, "repositoryItemCheckEdit_UserComments");
            this.repositoryItemCheckEdit_UserComments.Name = "repositoryItemCheckEdit_UserComments";
            this.repositoryItemCheckEdit_UserComments.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.repositoryItemCheckEdit_UserComments.ValueGrayed = false;
            // 
            // repositoryItemProgressBar_Working
            // 
            this.repositoryItemProgressBar_Working.Name = "repositoryItemProgressBar_Working";
            // 
            // edtDescription
            // 
            resources.ApplyResources(this.edtDescription, "edtDescription");
            this.edtDescription.Name = "edtDescription";
            this.barManagerAmendGroup.SetPopupContextMenu(this.edtDescription, this.pumUserComments);
            this.hpGroupManager.SetShowHelp(this.edtDescription, ((bool)(resources.GetObject("edtDescription.ShowHelp"))));
            this.edtDescription.TextChanged += new System.EventHandler(this.edtDescription_TextChanged);
            // 
            // pumUserComments
            // 
            this.pumUserComments.Manager = this.barManagerAmendGroup;
            this.pumUserComments.Name = "pumUserComments";
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.AutosizeGroupID = "frmCommonAmendGroups";
            this.btnNew.Name = "btnNew";
            this.hpGroupManager.SetShowHelp(this.btnNew, ((bool)(resources.GetObject("btnNew.ShowHelp"))));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnModify
            // 
            resources.ApplyResources(this.btnModify, "btnModify");
            this.btnModify.AutosizeGroupID = "frmCommonAmendGroups";
            this.btnModify.Name = "btnModify";
            this.hpGroupManager.SetShowHelp(this.btnModify, ((bool)(resources.GetObject("btnModify.ShowHelp"))));
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.AutosizeGroupID = "frmCommonAmendGroups";
            this.btnDelete.Name = "btnDelete";
            this.hpGroupManager.SetShowHelp(this.btnDelete, ((bool)(resources.GetObject("btnDelete.ShowHelp"))));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // labDateModified
            // 
            resources.ApplyResources(this.labDateModified, "labDateModified");
            this.labDateModified.Name = "labDateModified";
            this.hpGroupManager.SetShowHelp(this.labDateModified, ((bool)(resources.GetObject("labDateModified.ShowHelp"))));
            // 
            // edtModifyDT
            // 
            resources.ApplyResources(this.edtModifyDT, "edtModifyDT");
            this.edtModifyDT.Name = "edtModifyDT";
            this.edtModifyDT.Properties.ReadOnly = true;
            this.hpGroupManager.SetShowHelp(this.edtModifyDT, ((bool)(resources.GetObject("edtModifyDT.ShowHelp"))));
            this.edtModifyDT.TabStop = false;
            // 
            // lblComments
            // 
            resources.ApplyResources(this.lblComments, "lblComments");
            this.lblComments.Name = "lblComments";
            this.hpGroupManager.SetShowHelp(this.lblComments, ((bool)(resources.GetObject("lblComments.ShowHelp"))));
            // 
            // labConnectionProfile
            // 
            resources.ApplyResources(this.labConnectionProfile, "labConnectionProfile");
            this.labConnectionProfile.Name = "labConnectionProfile";
            this.hpGroupManager.SetShowHelp(this.labConnectionProfile, ((bool)(resources.GetObject("labConnectionProfile.ShowHelp"))));
            // 
            // edtConnectionProfile
            // 
            resources.ApplyResources(this.edtConnectionProfile, "edtConnectionProfile");
            this.edtConnectionProfile.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtConnectionProfile.Appearance.BackColor")));
            this.edtConnectionProfile.Appearance.Options.UseBackColor = true;
            this.edtConnectionProfile.Appearance.Options.UseFont = true;
            this.edtConnectionProfile.Name = "edtConnectionProfile";
            this.hpGroupManager.SetShowHelp(this.edtConnectionProfile, ((bool)(resources.GetObject("edtConnectionProfile.ShowHelp"))));
            this.edtConnectionProfile.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.ucChooseConnection.SelectedGroupEventHandler(this.edtConnectionProfile_OnSelectedGroupChanged);
            this.edtConnectionProfile.Leave += new System.EventHandler(this.edtConnectionProfile_Leave);
            // 
            // labGroup
            // 
            resources.ApplyResources(this.labGroup, "labGroup");
            this.labGroup.Name = "labGroup";
            this.hpGroupManager.SetShowHelp(this.labGroup, ((bool)(resources.GetObject("labGroup.ShowHelp"))));
            // 
            // edtGroupName
            // 
            resources.ApplyResources(this.edtGroupName, "edtGroupName");
            this.edtGroupName.Name = "edtGroupName";
            this.hpGroupManager.SetShowHelp(this.edtGroupName, ((bool)(resources.GetObject("edtGroupName.ShowHelp"))));
            this.edtGroupName.TextChanged += new System.EventHandler(this.edtGroupName_TextChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmCommonAmendGroups";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.hpGroupManager.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "frmCommonAmendGroups";
            this.btnOK.Name = "btnOK";
            this.hpGroupManager.SetShowHelp(this.btnOK, ((bool)(resources.GetObject("btnOK.ShowHelp"))));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pumAmendGroupGrid
            // 
            this.pumAmendGroupGrid.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete_InPopUpMenu, true)});
            this.pumAmendGroupGrid.Manager = this.barManagerAmendGroup;
            this.pumAmendGroupGrid.Name = "pumAmendGroupGrid";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 3);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOK);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpGroupManager.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel2, 2);
            this.vsFlowLayoutPanel2.Controls.Add(this.btnDelete);
            this.vsFlowLayoutPanel2.Controls.Add(this.btnModify);
            this.vsFlowLayoutPanel2.Controls.Add(this.btnNew);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            this.hpGroupManager.SetShowHelp(this.vsFlowLayoutPanel2, ((bool)(resources.GetObject("vsFlowLayoutPanel2.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel2, 1, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.grdGroupList, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.edtModifyDT, 2, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.edtDescription, 2, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.edtConnectionProfile, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.edtGroupName, 2, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.labDateModified, 1, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.lblComments, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.labConnectionProfile, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.labGroup, 1, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpGroupManager.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // frmCommonAmendGroups
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmCommonAmendGroups";
            this.hpGroupManager.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommonAmendGroups_FormClosing);
            this.Load += new System.EventHandler(this.frmCommonAmendGroups_Load);
            this.Shown += new System.EventHandler(this.frmCommonAmendGroups_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCommonAmendGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupListDataSourceDataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdGroupListView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit_UserComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerAmendGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_UserComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar_Working)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumUserComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtModifyDT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumAmendGroupGrid)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Quest.Tuning.Common.DevExpressGridView grdGroupListView;
        private DevExpress.XtraGrid.Columns.GridColumn GroupName;
        private DevExpress.XtraGrid.Columns.GridColumn ConnectionProfile;
        private DevExpress.XtraGrid.Columns.GridColumn Description;

        private DevExpress.XtraEditors.TextEdit edtModifyDT;
        private DevExpress.XtraEditors.TextEdit edtGroupName;
        private DevExpress.XtraEditors.MemoEdit edtDescription;

        private System.Windows.Forms.Label labGroup;
        private System.Windows.Forms.Label labDateModified;
        private System.Windows.Forms.Label labConnectionProfile;

        #region Object's Properties
        private IGroups FGroups;
        private IGroup CurrentHandledGroup;
        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn GroupID;
        private DevExpress.XtraGrid.Columns.GridColumn ModifyDT;

        private bool IsSetGroups = false;

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnModify;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnNew;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnDelete;
        private ucChooseConnection edtConnectionProfile;

        private DevExpress.XtraGrid.Columns.GridColumn ConnectionProfileDisplay;
        private DevExpress.XtraBars.BarManager barManagerAmendGroup;
        private Quest.Tuning.Common.DevExpressGridControl grdGroupList;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem btnDelete_InPopUpMenu;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_UserComments;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar_Working;
        private DevExpress.XtraBars.PopupMenu pumAmendGroupGrid;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit_UserComments;
        private DevExpress.XtraBars.PopupMenu pumUserComments;
        private System.Data.DataSet dsCommonAmendGroup;
        private System.Data.DataTable GroupListDataSourceDataTable1;
        private System.Data.DataColumn colGroupID;
        private System.Data.DataColumn colGroupName;
        private System.Data.DataColumn colConnectionProfile;
        private System.Data.DataColumn colDateModify;
        private System.Data.DataColumn colUserComments;
        private System.Data.DataColumn colConnectionProfileDisplay;
        private System.Data.DataColumn colDisplayText;
        private System.Windows.Forms.HelpProvider hpGroupManager;
        private DevExpress.XtraEditors.LabelControl lblComments;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    }
}
