namespace Quest.Tuning.Oracle.Common
{
    partial class frmConnectionManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectionManager));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.labPassword = new System.Windows.Forms.Label();
            this.labDatabase = new System.Windows.Forms.Label();
            this.labUser = new System.Windows.Forms.Label();
            this.labConnectAs = new System.Windows.Forms.Label();
            this.chkSavePassword = new DevExpress.XtraEditors.CheckEdit();
            this.edtUser = new DevExpress.XtraEditors.TextEdit();
            this.edtPassword = new DevExpress.XtraEditors.TextEdit();
            this.cboDatabaseName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCreate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.groupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbHome = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.chkDefaultHome = new DevExpress.XtraEditors.CheckEdit();
            this.cboConnectAs = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tabConnectionControl = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageTNS = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tabPageDirect = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.edtServiceName = new DevExpress.XtraEditors.TextEdit();
            this.radServiceName = new System.Windows.Forms.RadioButton();
            this.radSID = new System.Windows.Forms.RadioButton();
            this.edtPortNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblHost = new System.Windows.Forms.Label();
            this.edtHostName = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new System.Windows.Forms.Label();
            this.tabPageLDAP = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cboLDAP = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labLDAP = new System.Windows.Forms.Label();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnRemoveSelected = new DevExpress.XtraBars.BarButtonItem();
            this.pumConnProfile = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnClose = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnSelect = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pnlLeft = new DevExpress.XtraEditors.PanelControl();
            this.pccPriv = new DevExpress.XtraEditors.PopupContainerControl();
            this.edtPrivilege = new System.Windows.Forms.RichTextBox();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.grdPriv = new Quest.Tuning.Common.DevExpressGridControl();
            this.gdvPriv = new Quest.Tuning.Common.DevExpressGridView();
            this.gcolPrivModule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolFunction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPrivRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.barManager2 = new DevExpress.XtraBars.BarManager(this.components);
            this.pumPriv = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.grdConnection = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewConnection = new Quest.Tuning.Common.DevExpressGridView();
            this.gcolDatabase = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolConnectAs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolHome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolSavePass = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolProfile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolPriv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.gcolLastConnectionTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView2 = new Quest.Tuning.Common.DevExpressGridView();
            this.hpConnection = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnWarnlabel = new System.Windows.Forms.Button();
            this.iglPriv = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDatabaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultHome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConnectAs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabConnectionControl)).BeginInit();
            this.tabConnectionControl.SuspendLayout();
            this.tabPageTNS.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPageDirect.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtServiceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPortNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHostName.Properties)).BeginInit();
            this.tabPageLDAP.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLDAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumConnProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).BeginInit();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pccPriv)).BeginInit();
            this.pccPriv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPriv)).BeginInit();
            this.grdPriv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPriv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumPriv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPassword
            // 
            resources.ApplyResources(this.labPassword, "labPassword");
            this.labPassword.BackColor = System.Drawing.Color.Transparent;
            this.labPassword.Name = "labPassword";
            this.hpConnection.SetShowHelp(this.labPassword, ((bool)(resources.GetObject("labPassword.ShowHelp"))));
            // 
            // labDatabase
            // 
            resources.ApplyResources(this.labDatabase, "labDatabase");
            this.labDatabase.BackColor = System.Drawing.Color.Transparent;
            this.labDatabase.Name = "labDatabase";
            this.hpConnection.SetShowHelp(this.labDatabase, ((bool)(resources.GetObject("labDatabase.ShowHelp"))));
            // 
            // labUser
            // 
            resources.ApplyResources(this.labUser, "labUser");
            this.labUser.BackColor = System.Drawing.Color.Transparent;
            this.labUser.ForeColor = System.Drawing.Color.Black;
            this.labUser.Name = "labUser";
            this.hpConnection.SetShowHelp(this.labUser, ((bool)(resources.GetObject("labUser.ShowHelp"))));
            // 
            // labConnectAs
            // 
            resources.ApplyResources(this.labConnectAs, "labConnectAs");
            this.labConnectAs.BackColor = System.Drawing.Color.Transparent;
            this.labConnectAs.Name = "labConnectAs";
            this.hpConnection.SetShowHelp(this.labConnectAs, ((bool)(resources.GetObject("labConnectAs.ShowHelp"))));
            // 
            // chkSavePassword
            // 
            resources.ApplyResources(this.chkSavePassword, "chkSavePassword");
            this.tableLayoutPanel1.SetColumnSpan(this.chkSavePassword, 2);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Properties.AutoWidth = true;
            this.chkSavePassword.Properties.Caption = resources.GetString("chkSavePassword.Properties.Caption");
            this.hpConnection.SetShowHelp(this.chkSavePassword, ((bool)(resources.GetObject("chkSavePassword.ShowHelp"))));
            // 
            // edtUser
            // 
            resources.ApplyResources(this.edtUser, "edtUser");
            this.edtUser.Name = "edtUser";
            this.hpConnection.SetShowHelp(this.edtUser, ((bool)(resources.GetObject("edtUser.ShowHelp"))));
            this.edtUser.TextChanged += new System.EventHandler(this.edtUser_TextChanged);
            // 
            // edtPassword
            // 
            resources.ApplyResources(this.edtPassword, "edtPassword");
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '*';
            this.hpConnection.SetShowHelp(this.edtPassword, ((bool)(resources.GetObject("edtPassword.ShowHelp"))));
            this.edtPassword.TextChanged += new System.EventHandler(this.edtPassword_TextChanged);
            // 
            // cboDatabaseName
            // 
            resources.ApplyResources(this.cboDatabaseName, "cboDatabaseName");
            this.cboDatabaseName.Name = "cboDatabaseName";
            this.cboDatabaseName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboDatabaseName.Properties.Buttons"))))});
            this.hpConnection.SetShowHelp(this.cboDatabaseName, ((bool)(resources.GetObject("cboDatabaseName.ShowHelp"))));
            this.cboDatabaseName.TextChanged += new System.EventHandler(this.cboDatabaseName_TextChanged);
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.AutosizeGroupID = "frmConnectionManager";
            this.tableLayoutPanel1.SetColumnSpan(this.btnCreate, 4);
            this.btnCreate.Name = "btnCreate";
            this.hpConnection.SetShowHelp(this.btnCreate, ((bool)(resources.GetObject("btnCreate.ShowHelp"))));
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.tableLayoutPanel2);
            this.groupControl1.Name = "groupControl1";
            this.hpConnection.SetShowHelp(this.groupControl1, ((bool)(resources.GetObject("groupControl1.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.cmbHome, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl2, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.hpConnection.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // cmbHome
            // 
            resources.ApplyResources(this.cmbHome, "cmbHome");
            this.cmbHome.Name = "cmbHome";
            this.cmbHome.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHome.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbHome.Properties.Buttons1"))), resources.GetString("cmbHome.Properties.Buttons2"), ((int)(resources.GetObject("cmbHome.Properties.Buttons3"))), ((bool)(resources.GetObject("cmbHome.Properties.Buttons4"))), ((bool)(resources.GetObject("cmbHome.Properties.Buttons5"))), ((bool)(resources.GetObject("cmbHome.Properties.Buttons6"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Alt))), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, resources.GetString("cmbHome.Properties.Buttons7"), resources.GetObject("cmbHome.Properties.Buttons8"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cmbHome.Properties.Buttons9"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("cmbHome.Properties.Buttons10"))))});
            this.cmbHome.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.hpConnection.SetShowHelp(this.cmbHome, ((bool)(resources.GetObject("cmbHome.ShowHelp"))));
            this.cmbHome.SelectedIndexChanged += new System.EventHandler(this.cmbHome_SelectedIndexChanged);
            this.cmbHome.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbHome_ButtonClick);
            this.cmbHome.TextChanged += new System.EventHandler(this.cmbHome_TextChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.hpConnection.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel2.SetColumnSpan(this.panelControl2, 2);
            this.panelControl2.Controls.Add(this.chkDefaultHome);
            this.panelControl2.Name = "panelControl2";
            this.hpConnection.SetShowHelp(this.panelControl2, ((bool)(resources.GetObject("panelControl2.ShowHelp"))));
            // 
            // chkDefaultHome
            // 
            resources.ApplyResources(this.chkDefaultHome, "chkDefaultHome");
            this.chkDefaultHome.Name = "chkDefaultHome";
            this.chkDefaultHome.Properties.AutoWidth = true;
            this.chkDefaultHome.Properties.Caption = resources.GetString("chkDefaultHome.Properties.Caption");
            this.hpConnection.SetShowHelp(this.chkDefaultHome, ((bool)(resources.GetObject("chkDefaultHome.ShowHelp"))));
            this.chkDefaultHome.CheckedChanged += new System.EventHandler(this.chkDefaultHome_CheckedChanged);
            // 
            // cboConnectAs
            // 
            resources.ApplyResources(this.cboConnectAs, "cboConnectAs");
            this.cboConnectAs.Name = "cboConnectAs";
            this.cboConnectAs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboConnectAs.Properties.Buttons"))))});
            this.cboConnectAs.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.hpConnection.SetShowHelp(this.cboConnectAs, ((bool)(resources.GetObject("cboConnectAs.ShowHelp"))));
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl6.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl6, 2);
            this.panelControl6.Controls.Add(this.tabConnectionControl);
            this.panelControl6.Name = "panelControl6";
            this.hpConnection.SetShowHelp(this.panelControl6, ((bool)(resources.GetObject("panelControl6.ShowHelp"))));
            // 
            // tabConnectionControl
            // 
            resources.ApplyResources(this.tabConnectionControl, "tabConnectionControl");
            this.tabConnectionControl.Name = "tabConnectionControl";
            this.tabConnectionControl.SelectedTabPage = this.tabPageTNS;
            this.hpConnection.SetShowHelp(this.tabConnectionControl, ((bool)(resources.GetObject("tabConnectionControl.ShowHelp"))));
            this.tabConnectionControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageTNS,
            this.tabPageDirect,
            this.tabPageLDAP});
            this.tabConnectionControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabConnectionControl_SelectedPageChanged);
            // 
            // tabPageTNS
            // 
            resources.ApplyResources(this.tabPageTNS, "tabPageTNS");
            this.tabPageTNS.Controls.Add(this.tableLayoutPanel3);
            this.tabPageTNS.Name = "tabPageTNS";
            this.hpConnection.SetShowHelp(this.tabPageTNS, ((bool)(resources.GetObject("tabPageTNS.ShowHelp"))));
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.cboDatabaseName, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labDatabase, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.hpConnection.SetShowHelp(this.tableLayoutPanel3, ((bool)(resources.GetObject("tableLayoutPanel3.ShowHelp"))));
            // 
            // tabPageDirect
            // 
            resources.ApplyResources(this.tabPageDirect, "tabPageDirect");
            this.tabPageDirect.Controls.Add(this.tableLayoutPanel5);
            this.tabPageDirect.Name = "tabPageDirect";
            this.hpConnection.SetShowHelp(this.tabPageDirect, ((bool)(resources.GetObject("tabPageDirect.ShowHelp"))));
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.edtServiceName, 0, 3);
            this.tableLayoutPanel5.Controls.Add(this.radServiceName, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.radSID, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.edtPortNumber, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblHost, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.edtHostName, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblPort, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.hpConnection.SetShowHelp(this.tableLayoutPanel5, ((bool)(resources.GetObject("tableLayoutPanel5.ShowHelp"))));
            // 
            // edtServiceName
            // 
            resources.ApplyResources(this.edtServiceName, "edtServiceName");
            this.tableLayoutPanel5.SetColumnSpan(this.edtServiceName, 2);
            this.edtServiceName.Name = "edtServiceName";
            this.hpConnection.SetShowHelp(this.edtServiceName, ((bool)(resources.GetObject("edtServiceName.ShowHelp"))));
            this.edtServiceName.TextChanged += new System.EventHandler(this.edtServiceName_TextChanged);
            // 
            // radServiceName
            // 
            resources.ApplyResources(this.radServiceName, "radServiceName");
            this.radServiceName.Checked = true;
            this.radServiceName.Name = "radServiceName";
            this.hpConnection.SetShowHelp(this.radServiceName, ((bool)(resources.GetObject("radServiceName.ShowHelp"))));
            this.radServiceName.TabStop = true;
            this.radServiceName.UseVisualStyleBackColor = true;
            // 
            // radSID
            // 
            resources.ApplyResources(this.radSID, "radSID");
            this.radSID.Name = "radSID";
            this.hpConnection.SetShowHelp(this.radSID, ((bool)(resources.GetObject("radSID.ShowHelp"))));
            this.radSID.UseVisualStyleBackColor = true;
            // 
            // edtPortNumber
            // 
            resources.ApplyResources(this.edtPortNumber, "edtPortNumber");
            this.edtPortNumber.Name = "edtPortNumber";
            this.edtPortNumber.Properties.Mask.EditMask = resources.GetString("edtPortNumber.Properties.Mask.EditMask");
            this.edtPortNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPortNumber.Properties.Mask.MaskType")));
            this.hpConnection.SetShowHelp(this.edtPortNumber, ((bool)(resources.GetObject("edtPortNumber.ShowHelp"))));
            this.edtPortNumber.TextChanged += new System.EventHandler(this.edtPortNumber_TextChanged);
            // 
            // lblHost
            // 
            resources.ApplyResources(this.lblHost, "lblHost");
            this.lblHost.Name = "lblHost";
            this.hpConnection.SetShowHelp(this.lblHost, ((bool)(resources.GetObject("lblHost.ShowHelp"))));
            // 
            // edtHostName
            // 
            resources.ApplyResources(this.edtHostName, "edtHostName");
            this.edtHostName.Name = "edtHostName";
            this.hpConnection.SetShowHelp(this.edtHostName, ((bool)(resources.GetObject("edtHostName.ShowHelp"))));
            this.edtHostName.TextChanged += new System.EventHandler(this.edtHostName_TextChanged);
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            this.hpConnection.SetShowHelp(this.lblPort, ((bool)(resources.GetObject("lblPort.ShowHelp"))));
            // 
            // tabPageLDAP
            // 
            resources.ApplyResources(this.tabPageLDAP, "tabPageLDAP");
            this.tabPageLDAP.Controls.Add(this.tableLayoutPanel4);
            this.tabPageLDAP.Name = "tabPageLDAP";
            this.hpConnection.SetShowHelp(this.tabPageLDAP, ((bool)(resources.GetObject("tabPageLDAP.ShowHelp"))));
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.cboLDAP, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labLDAP, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.hpConnection.SetShowHelp(this.tableLayoutPanel4, ((bool)(resources.GetObject("tableLayoutPanel4.ShowHelp"))));
            // 
            // cboLDAP
            // 
            resources.ApplyResources(this.cboLDAP, "cboLDAP");
            this.cboLDAP.Name = "cboLDAP";
            this.cboLDAP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboLDAP.Properties.Buttons"))))});
            this.hpConnection.SetShowHelp(this.cboLDAP, ((bool)(resources.GetObject("cboLDAP.ShowHelp"))));
            this.cboLDAP.TextChanged += new System.EventHandler(this.cboLDAP_TextChanged);
            // 
            // labLDAP
            // 
            resources.ApplyResources(this.labLDAP, "labLDAP");
            this.labLDAP.BackColor = System.Drawing.Color.Transparent;
            this.labLDAP.Name = "labLDAP";
            this.hpConnection.SetShowHelp(this.labLDAP, ((bool)(resources.GetObject("labLDAP.ShowHelp"))));
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveSelected});
            this.barManager1.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            this.hpConnection.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            this.hpConnection.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            this.hpConnection.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            this.hpConnection.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // btnRemoveSelected
            // 
            resources.ApplyResources(this.btnRemoveSelected, "btnRemoveSelected");
            this.btnRemoveSelected.Id = 0;
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRemoveSelected_ItemClick);
            // 
            // pumConnProfile
            // 
            this.pumConnProfile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveSelected)});
            this.pumConnProfile.Manager = this.barManager1;
            this.pumConnProfile.Name = "pumConnProfile";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.AutosizeGroupID = "frmConnectionManager";
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.hpConnection.SetShowHelp(this.btnClose, ((bool)(resources.GetObject("btnClose.ShowHelp"))));
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.AutosizeGroupID = "frmConnectionManager";
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Name = "btnSelect";
            this.hpConnection.SetShowHelp(this.btnSelect, ((bool)(resources.GetObject("btnSelect.ShowHelp"))));
            this.btnSelect.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLeft.Controls.Add(this.pccPriv);
            this.pnlLeft.Controls.Add(this.grdConnection);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            this.tableLayoutPanel1.SetRowSpan(this.pnlLeft, 9);
            this.hpConnection.SetShowHelp(this.pnlLeft, ((bool)(resources.GetObject("pnlLeft.ShowHelp"))));
            // 
            // pccPriv
            // 
            this.pccPriv.Controls.Add(this.edtPrivilege);
            this.pccPriv.Controls.Add(this.splitterControl1);
            this.pccPriv.Controls.Add(this.grdPriv);
            resources.ApplyResources(this.pccPriv, "pccPriv");
            this.pccPriv.Name = "pccPriv";
            this.barManager2.SetPopupContextMenu(this.pccPriv, this.pumPriv);
            this.hpConnection.SetShowHelp(this.pccPriv, ((bool)(resources.GetObject("pccPriv.ShowHelp"))));
            // 
            // edtPrivilege
            // 
            this.edtPrivilege.BackColor = System.Drawing.Color.White;
            this.edtPrivilege.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.edtPrivilege, "edtPrivilege");
            this.edtPrivilege.Name = "edtPrivilege";
            this.edtPrivilege.ReadOnly = true;
            this.hpConnection.SetShowHelp(this.edtPrivilege, ((bool)(resources.GetObject("edtPrivilege.ShowHelp"))));
            // 
            // splitterControl1
            // 
            resources.ApplyResources(this.splitterControl1, "splitterControl1");
            this.splitterControl1.Name = "splitterControl1";
            this.hpConnection.SetShowHelp(this.splitterControl1, ((bool)(resources.GetObject("splitterControl1.ShowHelp"))));
            this.splitterControl1.TabStop = false;
            // 
            // grdPriv
            // 
            resources.ApplyResources(this.grdPriv, "grdPriv");
            this.grdPriv.MainView = this.gdvPriv;
            this.grdPriv.MenuManager = this.barManager2;
            this.grdPriv.Name = "grdPriv";
            this.grdPriv.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.hpConnection.SetShowHelp(this.grdPriv, ((bool)(resources.GetObject("grdPriv.ShowHelp"))));
            this.grdPriv.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gdvPriv});
            // 
            // gdvPriv
            // 
            this.gdvPriv.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolPrivModule,
            this.gcolFunction,
            this.gcolPrivRequired});
            this.gdvPriv.GridControl = this.grdPriv;
            this.gdvPriv.GroupCount = 2;
            this.gdvPriv.Name = "gdvPriv";
            this.gdvPriv.OptionsBehavior.Editable = false;
            this.gdvPriv.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gdvPriv.OptionsView.ColumnAutoWidth = true;
            this.gdvPriv.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcolPrivModule, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcolFunction, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gdvPriv.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gdvPriv_CustomDrawCell);
            this.gdvPriv.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gdvPriv_PopupMenuShowing);
            this.gdvPriv.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gdvPriv_FocusedRowChanged);
            // 
            // gcolPrivModule
            // 
            resources.ApplyResources(this.gcolPrivModule, "gcolPrivModule");
            this.gcolPrivModule.FieldName = "Module";
            this.gcolPrivModule.Name = "gcolPrivModule";
            this.gcolPrivModule.OptionsColumn.AllowEdit = false;
            this.gcolPrivModule.OptionsColumn.ReadOnly = true;
            // 
            // gcolFunction
            // 
            resources.ApplyResources(this.gcolFunction, "gcolFunction");
            this.gcolFunction.FieldName = "Function";
            this.gcolFunction.Name = "gcolFunction";
            // 
            // gcolPrivRequired
            // 
            resources.ApplyResources(this.gcolPrivRequired, "gcolPrivRequired");
            this.gcolPrivRequired.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.gcolPrivRequired.FieldName = "Privileges";
            this.gcolPrivRequired.Name = "gcolPrivRequired";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // barManager2
            // 
            this.barManager2.DockControls.Add(this.barDockControl1);
            this.barManager2.DockControls.Add(this.barDockControl2);
            this.barManager2.DockControls.Add(this.barDockControl3);
            this.barManager2.DockControls.Add(this.barDockControl4);
            this.barManager2.Form = this.grdPriv;
            this.barManager2.MaxItemId = 1;
            // 
            // pumPriv
            // 
            this.pumPriv.Manager = this.barManager2;
            this.pumPriv.Name = "pumPriv";
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");
            this.barDockControl1.Manager = this.barManager2;
            this.hpConnection.SetShowHelp(this.barDockControl1, ((bool)(resources.GetObject("barDockControl1.ShowHelp"))));
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");
            this.barDockControl2.Manager = this.barManager2;
            this.hpConnection.SetShowHelp(this.barDockControl2, ((bool)(resources.GetObject("barDockControl2.ShowHelp"))));
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");
            this.barDockControl3.Manager = this.barManager2;
            this.hpConnection.SetShowHelp(this.barDockControl3, ((bool)(resources.GetObject("barDockControl3.ShowHelp"))));
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");
            this.barDockControl4.Manager = this.barManager2;
            this.hpConnection.SetShowHelp(this.barDockControl4, ((bool)(resources.GetObject("barDockControl4.ShowHelp"))));
            // 
            // grdConnection
            // 
            resources.ApplyResources(this.grdConnection, "grdConnection");
            this.grdConnection.MainView = this.gridViewConnection;
            this.grdConnection.MenuManager = this.barManager1;
            this.grdConnection.Name = "grdConnection";
            this.grdConnection.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemPopupContainerEdit1});
            this.hpConnection.SetShowHelp(this.grdConnection, ((bool)(resources.GetObject("grdConnection.ShowHelp"))));
            this.grdConnection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewConnection,
            this.gridView2});
            // 
            // gridViewConnection
            // 
            this.gridViewConnection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolDatabase,
            this.gcolUser,
            this.gcolConnectAs,
            this.gcolHome,
            this.gcolSavePass,
            this.gcolProfile,
            this.gcolPriv,
            this.gcolLastConnectionTime});
            this.gridViewConnection.GridControl = this.grdConnection;
            this.gridViewConnection.GroupCount = 1;
            this.gridViewConnection.Name = "gridViewConnection";
            this.gridViewConnection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewConnection.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewConnection.OptionsSelection.MultiSelect = true;
            this.gridViewConnection.OptionsView.ColumnAutoWidth = true;
            this.gridViewConnection.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcolDatabase, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcolLastConnectionTime, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewConnection.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewConnection_CustomDrawCell);
            this.gridViewConnection.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewConnection_ShowGridMenu);
            this.gridViewConnection.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewConnection_FocusedRowChanged);
            this.gridViewConnection.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewConnection_CellValueChanging);
            this.gridViewConnection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewConnection_KeyDown);
            // 
            // gcolDatabase
            // 
            resources.ApplyResources(this.gcolDatabase, "gcolDatabase");
            this.gcolDatabase.DisplayFormat.FormatString = "G";
            this.gcolDatabase.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcolDatabase.FieldName = "Host";
            this.gcolDatabase.Name = "gcolDatabase";
            this.gcolDatabase.OptionsColumn.AllowEdit = false;
            // 
            // gcolUser
            // 
            resources.ApplyResources(this.gcolUser, "gcolUser");
            this.gcolUser.FieldName = "LoginName";
            this.gcolUser.Name = "gcolUser";
            this.gcolUser.OptionsColumn.AllowEdit = false;
            // 
            // gcolConnectAs
            // 
            resources.ApplyResources(this.gcolConnectAs, "gcolConnectAs");
            this.gcolConnectAs.FieldName = "ConnectAsDisplay";
            this.gcolConnectAs.Name = "gcolConnectAs";
            this.gcolConnectAs.OptionsColumn.AllowEdit = false;
            // 
            // gcolHome
            // 
            resources.ApplyResources(this.gcolHome, "gcolHome");
            this.gcolHome.FieldName = "OracleHome";
            this.gcolHome.Name = "gcolHome";
            this.gcolHome.OptionsColumn.AllowEdit = false;
            // 
            // gcolSavePass
            // 
            resources.ApplyResources(this.gcolSavePass, "gcolSavePass");
            this.gcolSavePass.FieldName = "SavePassword";
            this.gcolSavePass.Name = "gcolSavePass";
            // 
            // gcolProfile
            // 
            resources.ApplyResources(this.gcolProfile, "gcolProfile");
            this.gcolProfile.FieldName = "ProfileString";
            this.gcolProfile.Name = "gcolProfile";
            this.gcolProfile.OptionsColumn.AllowEdit = false;
            this.gcolProfile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcolPriv
            // 
            resources.ApplyResources(this.gcolPriv, "gcolPriv");
            this.gcolPriv.ColumnEdit = this.repositoryItemPopupContainerEdit1;
            this.gcolPriv.FieldName = "Privileges";
            this.gcolPriv.Name = "gcolPriv";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEdit1, "repositoryItemPopupContainerEdit1");
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEdit1.Buttons"))))});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupControl = this.pccPriv;
            this.repositoryItemPopupContainerEdit1.Popup += new System.EventHandler(this.repositoryItemPopupContainerEdit1_Popup);
            this.repositoryItemPopupContainerEdit1.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.repositoryItemPopupContainerEdit1_CustomDisplayText);
            // 
            // gcolLastConnectionTime
            // 
            resources.ApplyResources(this.gcolLastConnectionTime, "gcolLastConnectionTime");
            this.gcolLastConnectionTime.DisplayFormat.FormatString = "G";
            this.gcolLastConnectionTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcolLastConnectionTime.FieldName = "LastConnectionTime";
            this.gcolLastConnectionTime.Name = "gcolLastConnectionTime";
            this.gcolLastConnectionTime.OptionsColumn.AllowEdit = false;
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdConnection;
            this.gridView2.Name = "gridView2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.labConnectAs, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.labPassword, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labUser, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkSavePassword, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelControl6, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlLeft, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboConnectAs, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtPassword, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtUser, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnCreate, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnWarnlabel, 2, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.hpConnection.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl1, 5);
            this.panelControl1.Controls.Add(this.vsFlowLayoutPanel1);
            this.panelControl1.Name = "panelControl1";
            this.hpConnection.SetShowHelp(this.panelControl1, ((bool)(resources.GetObject("panelControl1.ShowHelp"))));
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnClose);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnSelect);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpConnection.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // btnWarnlabel
            // 
            resources.ApplyResources(this.btnWarnlabel, "btnWarnlabel");
            this.tableLayoutPanel1.SetColumnSpan(this.btnWarnlabel, 2);
            this.btnWarnlabel.FlatAppearance.BorderSize = 0;
            this.btnWarnlabel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnWarnlabel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnWarnlabel.ImageList = this.iglPriv;
            this.btnWarnlabel.Name = "btnWarnlabel";
            this.btnWarnlabel.Tag = " ";
            this.btnWarnlabel.UseVisualStyleBackColor = true;
            this.btnWarnlabel.MouseHover += new System.EventHandler(this.btnWarnlabel_MouseHover);
            // 
            // iglPriv
            // 
            this.iglPriv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iglPriv.ImageStream")));
            this.iglPriv.TransparentColor = System.Drawing.Color.Transparent;
            this.iglPriv.Images.SetKeyName(0, "qso_notConnected.png");
            this.iglPriv.Images.SetKeyName(1, "qso_PowerUser.png");
            this.iglPriv.Images.SetKeyName(2, "qso_LimitedUser.png");
            this.iglPriv.Images.SetKeyName(3, "qso_powerUser.png");
            this.iglPriv.Images.SetKeyName(4, "qso_limitedUser.png");
            this.iglPriv.Images.SetKeyName(5, "Checkmark_16x.png");
            this.iglPriv.Images.SetKeyName(6, "Warning.png");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmConnectionManager.IconOptions.Icon")));
            this.Name = "frmConnectionManager";
            this.hpConnection.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConnectionManager_FormClosing);
            this.Load += new System.EventHandler(this.frmConnectionManager_Load);
            this.Shown += new System.EventHandler(this.ConnectionManager_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDatabaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultHome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboConnectAs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabConnectionControl)).EndInit();
            this.tabConnectionControl.ResumeLayout(false);
            this.tabPageTNS.ResumeLayout(false);
            this.tabPageTNS.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPageDirect.ResumeLayout(false);
            this.tabPageDirect.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtServiceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPortNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHostName.Properties)).EndInit();
            this.tabPageLDAP.ResumeLayout(false);
            this.tabPageLDAP.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboLDAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumConnProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeft)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pccPriv)).EndInit();
            this.pccPriv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPriv)).EndInit();
            this.grdPriv.ResumeLayout(false);
            this.grdPriv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdvPriv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumPriv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public DevExpress.XtraEditors.ComboBoxEdit cboDatabaseName;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.Label labDatabase;
        private System.Windows.Forms.Label labUser;  // User Name
        private System.Windows.Forms.Label labConnectAs;
        private DevExpress.XtraBars.PopupMenu pumConnProfile;
        private DevExpress.XtraBars.BarButtonItem btnRemoveSelected;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.PanelControl pnlLeft;
        private Quest.Tuning.Common.DevExpressGridControl grdConnection;
        private Quest.Tuning.Common.DevExpressGridView gridViewConnection;
        private DevExpress.XtraGrid.Columns.GridColumn gcolDatabase;
        private DevExpress.XtraGrid.Columns.GridColumn gcolUser;
        private DevExpress.XtraGrid.Columns.GridColumn gcolConnectAs;
        private DevExpress.XtraGrid.Columns.GridColumn gcolSavePass;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private Quest.Tuning.Common.DevExpressGridView gridView2;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnClose;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gcolProfile;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit chkDefaultHome;
        private DevExpress.XtraEditors.ComboBoxEdit cmbHome;
        private DevExpress.XtraEditors.TextEdit edtUser;
        private DevExpress.XtraEditors.TextEdit edtPassword;
        private DevExpress.XtraEditors.ComboBoxEdit cboConnectAs;
        private DevExpress.XtraEditors.CheckEdit chkSavePassword;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCreate;
        private DevExpress.XtraEditors.PopupContainerControl pccPriv;
        private Quest.Tuning.Common.DevExpressGridControl grdPriv;
        private Quest.Tuning.Common.DevExpressGridView gdvPriv;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPrivModule;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPriv;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gcolPrivRequired;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.RichTextBox edtPrivilege;
        private DevExpress.XtraGrid.Columns.GridColumn gcolFunction;
        private System.Windows.Forms.HelpProvider hpConnection;
        private System.Windows.Forms.ImageList iglPriv;
        private System.Windows.Forms.Label lblHost;
        private DevExpress.XtraEditors.TextEdit edtHostName;
        private System.Windows.Forms.RadioButton radServiceName;
        private DevExpress.XtraEditors.TextEdit edtPortNumber;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.RadioButton radSID;
        private DevExpress.XtraEditors.TextEdit edtServiceName;
        private DevExpress.XtraTab.XtraTabControl tabConnectionControl;
        private DevExpress.XtraTab.XtraTabPage tabPageTNS;
        private DevExpress.XtraTab.XtraTabPage tabPageDirect;
        private DevExpress.XtraTab.XtraTabPage tabPageLDAP;
        public DevExpress.XtraEditors.ComboBoxEdit cboLDAP;
        private System.Windows.Forms.Label labLDAP;
        private DevExpress.XtraGrid.Columns.GridColumn gcolHome;
        private DevExpress.XtraGrid.Columns.GridColumn gcolLastConnectionTime;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.PopupMenu pumPriv;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarManager barManager2;
        private System.Windows.Forms.Button btnWarnlabel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
