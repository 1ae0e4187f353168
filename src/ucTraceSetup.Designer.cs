namespace Quest.Tuning.Oracle.Common
{
    partial class ucTraceSetup
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucTraceSetup));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tlpHeader = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.ucChooseConnection1 = new ucChooseConnection();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.grpAccess = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tlpFTP = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.edtUserName = new DevExpress.XtraEditors.TextEdit();
            this.edtFTPValidate = new DevExpress.XtraEditors.TextEdit();
            this.btnFTPValidate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.edtFTPdumpdest = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnFTPBrowse = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.edtFTPTrace = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.chkPassive = new DevExpress.XtraEditors.CheckEdit();
            this.edtPort = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new System.Windows.Forms.Label();
            this.edtHostName = new DevExpress.XtraEditors.TextEdit();
            this.lblHostName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtPassword = new DevExpress.XtraEditors.TextEdit();
            this.tlpNFS = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.btnNFSValidate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.label7 = new System.Windows.Forms.Label();
            this.edtNFSValidate = new DevExpress.XtraEditors.TextEdit();
            this.edtNFSdumpdest = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.edtNFSTrace = new DevExpress.XtraEditors.TextEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.btnNFSBrowse = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.tlpUTL = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.edtUTLValidate = new DevExpress.XtraEditors.TextEdit();
            this.btnUTLValidate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.label11 = new System.Windows.Forms.Label();
            this.memoedDirectoryObject = new DevExpress.XtraEditors.MemoEdit();
            this.cbbDirectoryObjects = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdUTLDir = new DevExpress.XtraEditors.MemoEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.edtUTLTrace = new DevExpress.XtraEditors.TextEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.chkedDirectoryObject = new DevExpress.XtraEditors.CheckEdit();
            this.lblDirectoryWarning = new System.Windows.Forms.Label();
            this.picWarningDirectory = new DevExpress.XtraEditors.PictureEdit();
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.chkedUTLFile = new DevExpress.XtraEditors.CheckEdit();
            this.picWarningUTLFile = new DevExpress.XtraEditors.PictureEdit();
            this.tlpAccessMethod = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel3 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.radFTP = new DevExpress.XtraEditors.CheckEdit();
            this.radNFS = new DevExpress.XtraEditors.CheckEdit();
            this.radUTL = new DevExpress.XtraEditors.CheckEdit();
            this.radDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.lblAccessMethod = new System.Windows.Forms.Label();
            this.pnlBase = new DevExpress.XtraEditors.PanelControl();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.devExpressGroupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            this.tlpHeader.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccess)).BeginInit();
            this.grpAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tlpFTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPValidate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPdumpdest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPTrace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHostName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).BeginInit();
            this.tlpNFS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSValidate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSdumpdest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSTrace.Properties)).BeginInit();
            this.tlpUTL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUTLValidate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoedDirectoryObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDirectoryObjects.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdUTLDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUTLTrace.Properties)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkedDirectoryObject.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningDirectory.Properties)).BeginInit();
            this.vsFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkedUTLFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningUTLFile.Properties)).BeginInit();
            this.tlpAccessMethod.SuspendLayout();
            this.vsFlowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radFTP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radNFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUTL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).BeginInit();
            this.pnlBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).BeginInit();
            this.devExpressGroupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.ShowCaption = false;
            this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.hpOptions.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 60000;
            this.toolTipController1.ImageIndex = 2;
            this.toolTipController1.ImageList = this.imageList1;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "qso_Refresh2.png");
            this.imageList1.Images.SetKeyName(1, "qso_Refresh2_disable.png");
            this.imageList1.Images.SetKeyName(2, "qso_warning_16.png");
            // 
            // tlpHeader
            // 
            resources.ApplyResources(this.tlpHeader, "tlpHeader");
            this.tlpHeader.Controls.Add(this.ucChooseConnection1, 1, 0);
            this.tlpHeader.Controls.Add(this.label2, 0, 0);
            this.tlpHeader.Name = "tlpHeader";
            this.hpOptions.SetShowHelp(this.tlpHeader, ((bool)(resources.GetObject("tlpHeader.ShowHelp"))));
            // 
            // ucChooseConnection1
            // 
            resources.ApplyResources(this.ucChooseConnection1, "ucChooseConnection1");
            this.ucChooseConnection1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection1.Appearance.BackColor")));
            this.ucChooseConnection1.Appearance.Options.UseBackColor = true;
            this.ucChooseConnection1.Appearance.Options.UseFont = true;
            this.ucChooseConnection1.Name = "ucChooseConnection1";
            this.hpOptions.SetShowHelp(this.ucChooseConnection1, ((bool)(resources.GetObject("ucChooseConnection1.ShowHelp"))));
            this.ucChooseConnection1.OnSelectedGroupChanged += new ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection1_OnSelectedGroupChanged);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.grpAccess, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.devExpressGroupControl1, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // grpAccess
            // 
            resources.ApplyResources(this.grpAccess, "grpAccess");
            this.grpAccess.Controls.Add(this.panelControl2);
            this.grpAccess.Name = "grpAccess";
            this.hpOptions.SetShowHelp(this.grpAccess, ((bool)(resources.GetObject("grpAccess.ShowHelp"))));
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.tlpUTL);
            this.panelControl2.Controls.Add(this.tlpFTP);
            this.panelControl2.Controls.Add(this.tlpNFS);
            this.panelControl2.Controls.Add(this.tlpAccessMethod);
            this.panelControl2.Controls.Add(this.pnlBase);
            this.panelControl2.Name = "panelControl2";
            this.hpOptions.SetShowHelp(this.panelControl2, ((bool)(resources.GetObject("panelControl2.ShowHelp"))));
            // 
            // tlpFTP
            // 
            resources.ApplyResources(this.tlpFTP, "tlpFTP");
            this.tlpFTP.Controls.Add(this.lblPassword, 3, 3);
            this.tlpFTP.Controls.Add(this.lblUserName, 0, 3);
            this.tlpFTP.Controls.Add(this.edtUserName, 1, 3);
            this.tlpFTP.Controls.Add(this.edtFTPValidate, 2, 9);
            this.tlpFTP.Controls.Add(this.btnFTPValidate, 0, 9);
            this.tlpFTP.Controls.Add(this.label4, 0, 8);
            this.tlpFTP.Controls.Add(this.edtFTPdumpdest, 2, 7);
            this.tlpFTP.Controls.Add(this.label3, 0, 7);
            this.tlpFTP.Controls.Add(this.label6, 0, 6);
            this.tlpFTP.Controls.Add(this.btnFTPBrowse, 5, 5);
            this.tlpFTP.Controls.Add(this.edtFTPTrace, 0, 5);
            this.tlpFTP.Controls.Add(this.label5, 0, 4);
            this.tlpFTP.Controls.Add(this.chkPassive, 3, 2);
            this.tlpFTP.Controls.Add(this.edtPort, 1, 2);
            this.tlpFTP.Controls.Add(this.lblPort, 0, 2);
            this.tlpFTP.Controls.Add(this.edtHostName, 1, 1);
            this.tlpFTP.Controls.Add(this.lblHostName, 0, 1);
            this.tlpFTP.Controls.Add(this.label1, 0, 0);
            this.tlpFTP.Controls.Add(this.edtPassword, 4, 3);
            this.tlpFTP.Name = "tlpFTP";
            this.hpOptions.SetShowHelp(this.tlpFTP, ((bool)(resources.GetObject("tlpFTP.ShowHelp"))));
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            this.hpOptions.SetShowHelp(this.lblPassword, ((bool)(resources.GetObject("lblPassword.ShowHelp"))));
            this.lblPassword.UseCompatibleTextRendering = true;
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.Name = "lblUserName";
            this.hpOptions.SetShowHelp(this.lblUserName, ((bool)(resources.GetObject("lblUserName.ShowHelp"))));
            this.lblUserName.UseCompatibleTextRendering = true;
            // 
            // edtUserName
            // 
            resources.ApplyResources(this.edtUserName, "edtUserName");
            this.tlpFTP.SetColumnSpan(this.edtUserName, 2);
            this.edtUserName.Name = "edtUserName";
            this.hpOptions.SetShowHelp(this.edtUserName, ((bool)(resources.GetObject("edtUserName.ShowHelp"))));
            this.edtUserName.EditValueChanged += new System.EventHandler(this.edtUserName_EditValueChanged);
            // 
            // edtFTPValidate
            // 
            resources.ApplyResources(this.edtFTPValidate, "edtFTPValidate");
            this.tlpFTP.SetColumnSpan(this.edtFTPValidate, 4);
            this.edtFTPValidate.Name = "edtFTPValidate";
            this.edtFTPValidate.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtFTPValidate, ((bool)(resources.GetObject("edtFTPValidate.ShowHelp"))));
            // 
            // btnFTPValidate
            // 
            resources.ApplyResources(this.btnFTPValidate, "btnFTPValidate");
            this.tlpFTP.SetColumnSpan(this.btnFTPValidate, 2);
            this.btnFTPValidate.Name = "btnFTPValidate";
            this.hpOptions.SetShowHelp(this.btnFTPValidate, ((bool)(resources.GetObject("btnFTPValidate.ShowHelp"))));
            this.btnFTPValidate.Click += new System.EventHandler(this.btnFTPValidate_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.tlpFTP.SetColumnSpan(this.label4, 6);
            this.label4.Name = "label4";
            this.hpOptions.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            this.label4.UseCompatibleTextRendering = true;
            // 
            // edtFTPdumpdest
            // 
            resources.ApplyResources(this.edtFTPdumpdest, "edtFTPdumpdest");
            this.tlpFTP.SetColumnSpan(this.edtFTPdumpdest, 4);
            this.edtFTPdumpdest.Name = "edtFTPdumpdest";
            this.edtFTPdumpdest.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtFTPdumpdest, ((bool)(resources.GetObject("edtFTPdumpdest.ShowHelp"))));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.tlpFTP.SetColumnSpan(this.label3, 2);
            this.label3.Name = "label3";
            this.hpOptions.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.label3.UseCompatibleTextRendering = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.tlpFTP.SetColumnSpan(this.label6, 6);
            this.label6.Name = "label6";
            this.hpOptions.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            this.label6.UseCompatibleTextRendering = true;
            // 
            // btnFTPBrowse
            // 
            resources.ApplyResources(this.btnFTPBrowse, "btnFTPBrowse");
            this.btnFTPBrowse.Name = "btnFTPBrowse";
            this.hpOptions.SetShowHelp(this.btnFTPBrowse, ((bool)(resources.GetObject("btnFTPBrowse.ShowHelp"))));
            this.btnFTPBrowse.Click += new System.EventHandler(this.btnFTPBrowse_Click);
            // 
            // edtFTPTrace
            // 
            resources.ApplyResources(this.edtFTPTrace, "edtFTPTrace");
            this.tlpFTP.SetColumnSpan(this.edtFTPTrace, 5);
            this.edtFTPTrace.Name = "edtFTPTrace";
            this.hpOptions.SetShowHelp(this.edtFTPTrace, ((bool)(resources.GetObject("edtFTPTrace.ShowHelp"))));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.tlpFTP.SetColumnSpan(this.label5, 6);
            this.label5.Name = "label5";
            this.hpOptions.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            this.label5.UseCompatibleTextRendering = true;
            // 
            // chkPassive
            // 
            this.tlpFTP.SetColumnSpan(this.chkPassive, 3);
            resources.ApplyResources(this.chkPassive, "chkPassive");
            this.chkPassive.Name = "chkPassive";
            this.chkPassive.Properties.AutoWidth = true;
            this.chkPassive.Properties.Caption = resources.GetString("chkPassive.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkPassive, ((bool)(resources.GetObject("chkPassive.ShowHelp"))));
            // 
            // edtPort
            // 
            resources.ApplyResources(this.edtPort, "edtPort");
            this.tlpFTP.SetColumnSpan(this.edtPort, 2);
            this.edtPort.Name = "edtPort";
            this.edtPort.Properties.Mask.EditMask = resources.GetString("edtPort.Properties.Mask.EditMask");
            this.edtPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPort.Properties.Mask.MaskType")));
            this.hpOptions.SetShowHelp(this.edtPort, ((bool)(resources.GetObject("edtPort.ShowHelp"))));
            this.edtPort.EditValueChanged += new System.EventHandler(this.edtPort_EditValueChanged);
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            this.hpOptions.SetShowHelp(this.lblPort, ((bool)(resources.GetObject("lblPort.ShowHelp"))));
            this.lblPort.UseCompatibleTextRendering = true;
            // 
            // edtHostName
            // 
            resources.ApplyResources(this.edtHostName, "edtHostName");
            this.tlpFTP.SetColumnSpan(this.edtHostName, 5);
            this.edtHostName.Name = "edtHostName";
            this.hpOptions.SetShowHelp(this.edtHostName, ((bool)(resources.GetObject("edtHostName.ShowHelp"))));
            this.edtHostName.EditValueChanged += new System.EventHandler(this.edtHostName_EditValueChanged);
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Name = "lblHostName";
            this.hpOptions.SetShowHelp(this.lblHostName, ((bool)(resources.GetObject("lblHostName.ShowHelp"))));
            this.lblHostName.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tlpFTP.SetColumnSpan(this.label1, 6);
            this.label1.Name = "label1";
            this.hpOptions.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.label1.UseCompatibleTextRendering = true;
            // 
            // edtPassword
            // 
            resources.ApplyResources(this.edtPassword, "edtPassword");
            this.tlpFTP.SetColumnSpan(this.edtPassword, 2);
            this.edtPassword.Name = "edtPassword";
            this.edtPassword.Properties.PasswordChar = '*';
            this.hpOptions.SetShowHelp(this.edtPassword, ((bool)(resources.GetObject("edtPassword.ShowHelp"))));
            this.edtPassword.EditValueChanged += new System.EventHandler(this.edtPassword_EditValueChanged);
            // 
            // tlpNFS
            // 
            resources.ApplyResources(this.tlpNFS, "tlpNFS");
            this.tlpNFS.Controls.Add(this.btnNFSValidate, 0, 5);
            this.tlpNFS.Controls.Add(this.label7, 0, 4);
            this.tlpNFS.Controls.Add(this.edtNFSValidate, 1, 5);
            this.tlpNFS.Controls.Add(this.edtNFSdumpdest, 1, 3);
            this.tlpNFS.Controls.Add(this.label8, 0, 3);
            this.tlpNFS.Controls.Add(this.label9, 0, 2);
            this.tlpNFS.Controls.Add(this.edtNFSTrace, 0, 1);
            this.tlpNFS.Controls.Add(this.label10, 0, 0);
            this.tlpNFS.Controls.Add(this.btnNFSBrowse, 2, 1);
            this.tlpNFS.Name = "tlpNFS";
            this.hpOptions.SetShowHelp(this.tlpNFS, ((bool)(resources.GetObject("tlpNFS.ShowHelp"))));
            // 
            // btnNFSValidate
            // 
            resources.ApplyResources(this.btnNFSValidate, "btnNFSValidate");
            this.btnNFSValidate.Name = "btnNFSValidate";
            this.hpOptions.SetShowHelp(this.btnNFSValidate, ((bool)(resources.GetObject("btnNFSValidate.ShowHelp"))));
            this.btnNFSValidate.Click += new System.EventHandler(this.btnNFSValidate_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.tlpNFS.SetColumnSpan(this.label7, 3);
            this.label7.Name = "label7";
            this.hpOptions.SetShowHelp(this.label7, ((bool)(resources.GetObject("label7.ShowHelp"))));
            this.label7.UseCompatibleTextRendering = true;
            // 
            // edtNFSValidate
            // 
            resources.ApplyResources(this.edtNFSValidate, "edtNFSValidate");
            this.tlpNFS.SetColumnSpan(this.edtNFSValidate, 2);
            this.edtNFSValidate.Name = "edtNFSValidate";
            this.edtNFSValidate.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtNFSValidate, ((bool)(resources.GetObject("edtNFSValidate.ShowHelp"))));
            // 
            // edtNFSdumpdest
            // 
            resources.ApplyResources(this.edtNFSdumpdest, "edtNFSdumpdest");
            this.tlpNFS.SetColumnSpan(this.edtNFSdumpdest, 2);
            this.edtNFSdumpdest.Name = "edtNFSdumpdest";
            this.edtNFSdumpdest.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtNFSdumpdest, ((bool)(resources.GetObject("edtNFSdumpdest.ShowHelp"))));
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.hpOptions.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            this.label8.UseCompatibleTextRendering = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.tlpNFS.SetColumnSpan(this.label9, 3);
            this.label9.Name = "label9";
            this.hpOptions.SetShowHelp(this.label9, ((bool)(resources.GetObject("label9.ShowHelp"))));
            this.label9.UseCompatibleTextRendering = true;
            // 
            // edtNFSTrace
            // 
            resources.ApplyResources(this.edtNFSTrace, "edtNFSTrace");
            this.tlpNFS.SetColumnSpan(this.edtNFSTrace, 2);
            this.edtNFSTrace.Name = "edtNFSTrace";
            this.hpOptions.SetShowHelp(this.edtNFSTrace, ((bool)(resources.GetObject("edtNFSTrace.ShowHelp"))));
            this.edtNFSTrace.EditValueChanged += new System.EventHandler(this.edtNFSTrace_EditValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.tlpNFS.SetColumnSpan(this.label10, 4);
            this.label10.Name = "label10";
            this.hpOptions.SetShowHelp(this.label10, ((bool)(resources.GetObject("label10.ShowHelp"))));
            this.label10.UseCompatibleTextRendering = true;
            // 
            // btnNFSBrowse
            // 
            resources.ApplyResources(this.btnNFSBrowse, "btnNFSBrowse");
            this.btnNFSBrowse.Name = "btnNFSBrowse";
            this.hpOptions.SetShowHelp(this.btnNFSBrowse, ((bool)(resources.GetObject("btnNFSBrowse.ShowHelp"))));
            this.btnNFSBrowse.Click += new System.EventHandler(this.btnNFSBrowse_Click);
            // 
            // tlpUTL
            // 
            resources.ApplyResources(this.tlpUTL, "tlpUTL");
            this.tlpUTL.Controls.Add(this.edtUTLValidate, 1, 9);
            this.tlpUTL.Controls.Add(this.btnUTLValidate, 0, 9);
            this.tlpUTL.Controls.Add(this.label11, 0, 8);
            this.tlpUTL.Controls.Add(this.memoedDirectoryObject, 0, 5);
            this.tlpUTL.Controls.Add(this.cbbDirectoryObjects, 0, 4);
            this.tlpUTL.Controls.Add(this.memoEdUTLDir, 0, 7);
            this.tlpUTL.Controls.Add(this.label13, 0, 2);
            this.tlpUTL.Controls.Add(this.edtUTLTrace, 0, 1);
            this.tlpUTL.Controls.Add(this.label14, 0, 0);
            this.tlpUTL.Controls.Add(this.vsFlowLayoutPanel1, 0, 3);
            this.tlpUTL.Controls.Add(this.vsFlowLayoutPanel2, 0, 6);
            this.tlpUTL.Name = "tlpUTL";
            this.hpOptions.SetShowHelp(this.tlpUTL, ((bool)(resources.GetObject("tlpUTL.ShowHelp"))));
            // 
            // edtUTLValidate
            // 
            resources.ApplyResources(this.edtUTLValidate, "edtUTLValidate");
            this.edtUTLValidate.Name = "edtUTLValidate";
            this.edtUTLValidate.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtUTLValidate, ((bool)(resources.GetObject("edtUTLValidate.ShowHelp"))));
            // 
            // btnUTLValidate
            // 
            resources.ApplyResources(this.btnUTLValidate, "btnUTLValidate");
            this.btnUTLValidate.Name = "btnUTLValidate";
            this.hpOptions.SetShowHelp(this.btnUTLValidate, ((bool)(resources.GetObject("btnUTLValidate.ShowHelp"))));
            this.btnUTLValidate.Click += new System.EventHandler(this.btnUTLValidate_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.tlpUTL.SetColumnSpan(this.label11, 2);
            this.label11.Name = "label11";
            this.hpOptions.SetShowHelp(this.label11, ((bool)(resources.GetObject("label11.ShowHelp"))));
            this.label11.UseCompatibleTextRendering = true;
            // 
            // memoedDirectoryObject
            // 
            resources.ApplyResources(this.memoedDirectoryObject, "memoedDirectoryObject");
            this.tlpUTL.SetColumnSpan(this.memoedDirectoryObject, 2);
            this.memoedDirectoryObject.Name = "memoedDirectoryObject";
            this.memoedDirectoryObject.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.memoedDirectoryObject, ((bool)(resources.GetObject("memoedDirectoryObject.ShowHelp"))));
            // 
            // cbbDirectoryObjects
            // 
            resources.ApplyResources(this.cbbDirectoryObjects, "cbbDirectoryObjects");
            this.tlpUTL.SetColumnSpan(this.cbbDirectoryObjects, 2);
            this.cbbDirectoryObjects.Name = "cbbDirectoryObjects";
            this.cbbDirectoryObjects.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons1"))), resources.GetString("cbbDirectoryObjects.Properties.Buttons2"), ((int)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons3"))), ((bool)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons4"))), ((bool)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons5"))), ((bool)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F5), serializableAppearanceObject1, resources.GetString("cbbDirectoryObjects.Properties.Buttons9"), resources.GetObject("cbbDirectoryObjects.Properties.Buttons10"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons11"))), ((bool)(resources.GetObject("cbbDirectoryObjects.Properties.Buttons12"))))});
            this.cbbDirectoryObjects.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.hpOptions.SetShowHelp(this.cbbDirectoryObjects, ((bool)(resources.GetObject("cbbDirectoryObjects.ShowHelp"))));
            this.cbbDirectoryObjects.SelectedIndexChanged += new System.EventHandler(this.cbbDirectoryObjects_SelectedIndexChanged);
            this.cbbDirectoryObjects.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbbDirectoryObjects_ButtonClick);
            // 
            // memoEdUTLDir
            // 
            resources.ApplyResources(this.memoEdUTLDir, "memoEdUTLDir");
            this.tlpUTL.SetColumnSpan(this.memoEdUTLDir, 2);
            this.memoEdUTLDir.Name = "memoEdUTLDir";
            this.memoEdUTLDir.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.memoEdUTLDir, ((bool)(resources.GetObject("memoEdUTLDir.ShowHelp"))));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.tlpUTL.SetColumnSpan(this.label13, 2);
            this.label13.Name = "label13";
            this.hpOptions.SetShowHelp(this.label13, ((bool)(resources.GetObject("label13.ShowHelp"))));
            this.label13.UseCompatibleTextRendering = true;
            // 
            // edtUTLTrace
            // 
            resources.ApplyResources(this.edtUTLTrace, "edtUTLTrace");
            this.tlpUTL.SetColumnSpan(this.edtUTLTrace, 2);
            this.edtUTLTrace.Name = "edtUTLTrace";
            this.edtUTLTrace.Properties.ReadOnly = true;
            this.hpOptions.SetShowHelp(this.edtUTLTrace, ((bool)(resources.GetObject("edtUTLTrace.ShowHelp"))));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.tlpUTL.SetColumnSpan(this.label14, 2);
            this.label14.Name = "label14";
            this.hpOptions.SetShowHelp(this.label14, ((bool)(resources.GetObject("label14.ShowHelp"))));
            this.label14.UseCompatibleTextRendering = true;
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.tlpUTL.SetColumnSpan(this.vsFlowLayoutPanel1, 2);
            this.vsFlowLayoutPanel1.Controls.Add(this.chkedDirectoryObject);
            this.vsFlowLayoutPanel1.Controls.Add(this.lblDirectoryWarning);
            this.vsFlowLayoutPanel1.Controls.Add(this.picWarningDirectory);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpOptions.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // chkedDirectoryObject
            // 
            resources.ApplyResources(this.chkedDirectoryObject, "chkedDirectoryObject");
            this.chkedDirectoryObject.Name = "chkedDirectoryObject";
            this.chkedDirectoryObject.Properties.AutoWidth = true;
            this.chkedDirectoryObject.Properties.Caption = resources.GetString("chkedDirectoryObject.Properties.Caption");
            this.chkedDirectoryObject.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkedDirectoryObject.Properties.RadioGroupIndex = 2;
            this.hpOptions.SetShowHelp(this.chkedDirectoryObject, ((bool)(resources.GetObject("chkedDirectoryObject.ShowHelp"))));
            this.chkedDirectoryObject.CheckedChanged += new System.EventHandler(this.chkedDirectoryObject_CheckedChanged);
            // 
            // lblDirectoryWarning
            // 
            resources.ApplyResources(this.lblDirectoryWarning, "lblDirectoryWarning");
            this.lblDirectoryWarning.BackColor = System.Drawing.Color.Transparent;
            this.lblDirectoryWarning.ForeColor = System.Drawing.Color.Blue;
            this.lblDirectoryWarning.Name = "lblDirectoryWarning";
            this.hpOptions.SetShowHelp(this.lblDirectoryWarning, ((bool)(resources.GetObject("lblDirectoryWarning.ShowHelp"))));
            this.lblDirectoryWarning.UseCompatibleTextRendering = true;
            // 
            // picWarningDirectory
            // 
            resources.ApplyResources(this.picWarningDirectory, "picWarningDirectory");
            this.picWarningDirectory.EditValue = rsOracleCommon.qso_warning_16;
            this.picWarningDirectory.Name = "picWarningDirectory";
            this.picWarningDirectory.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picWarningDirectory.Properties.Appearance.BackColor")));
            this.picWarningDirectory.Properties.Appearance.Options.UseBackColor = true;
            this.picWarningDirectory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hpOptions.SetShowHelp(this.picWarningDirectory, ((bool)(resources.GetObject("picWarningDirectory.ShowHelp"))));
            this.picWarningDirectory.ToolTipController = this.toolTipController1;
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.tlpUTL.SetColumnSpan(this.vsFlowLayoutPanel2, 2);
            this.vsFlowLayoutPanel2.Controls.Add(this.chkedUTLFile);
            this.vsFlowLayoutPanel2.Controls.Add(this.picWarningUTLFile);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            this.hpOptions.SetShowHelp(this.vsFlowLayoutPanel2, ((bool)(resources.GetObject("vsFlowLayoutPanel2.ShowHelp"))));
            // 
            // chkedUTLFile
            // 
            resources.ApplyResources(this.chkedUTLFile, "chkedUTLFile");
            this.chkedUTLFile.Name = "chkedUTLFile";
            this.chkedUTLFile.Properties.AutoWidth = true;
            this.chkedUTLFile.Properties.Caption = resources.GetString("chkedUTLFile.Properties.Caption");
            this.chkedUTLFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkedUTLFile.Properties.RadioGroupIndex = 2;
            this.hpOptions.SetShowHelp(this.chkedUTLFile, ((bool)(resources.GetObject("chkedUTLFile.ShowHelp"))));
            this.chkedUTLFile.TabStop = false;
            this.chkedUTLFile.CheckedChanged += new System.EventHandler(this.chkedUTLFile_CheckedChanged);
            // 
            // picWarningUTLFile
            // 
            resources.ApplyResources(this.picWarningUTLFile, "picWarningUTLFile");
            this.picWarningUTLFile.EditValue = rsOracleCommon.qso_warning_16;
            this.picWarningUTLFile.Name = "picWarningUTLFile";
            this.picWarningUTLFile.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picWarningUTLFile.Properties.Appearance.BackColor")));
            this.picWarningUTLFile.Properties.Appearance.Options.UseBackColor = true;
            this.picWarningUTLFile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hpOptions.SetShowHelp(this.picWarningUTLFile, ((bool)(resources.GetObject("picWarningUTLFile.ShowHelp"))));
            this.picWarningUTLFile.ToolTipController = this.toolTipController1;
            // 
            // tlpAccessMethod
            // 
            resources.ApplyResources(this.tlpAccessMethod, "tlpAccessMethod");
            this.tlpAccessMethod.Controls.Add(this.vsFlowLayoutPanel3, 0, 1);
            this.tlpAccessMethod.Controls.Add(this.lblAccessMethod, 0, 0);
            this.tlpAccessMethod.Name = "tlpAccessMethod";
            this.hpOptions.SetShowHelp(this.tlpAccessMethod, ((bool)(resources.GetObject("tlpAccessMethod.ShowHelp"))));
            // 
            // vsFlowLayoutPanel3
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel3, "vsFlowLayoutPanel3");
            this.vsFlowLayoutPanel3.Controls.Add(this.radFTP);
            this.vsFlowLayoutPanel3.Controls.Add(this.radNFS);
            this.vsFlowLayoutPanel3.Controls.Add(this.radUTL);
            this.vsFlowLayoutPanel3.Controls.Add(this.radDisabled);
            this.vsFlowLayoutPanel3.Name = "vsFlowLayoutPanel3";
            this.hpOptions.SetShowHelp(this.vsFlowLayoutPanel3, ((bool)(resources.GetObject("vsFlowLayoutPanel3.ShowHelp"))));
            // 
            // radFTP
            // 
            resources.ApplyResources(this.radFTP, "radFTP");
            this.radFTP.Name = "radFTP";
            this.radFTP.Properties.AutoWidth = true;
            this.radFTP.Properties.Caption = resources.GetString("radFTP.Properties.Caption");
            this.radFTP.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radFTP.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radFTP, ((bool)(resources.GetObject("radFTP.ShowHelp"))));
            this.radFTP.TabStop = false;
            this.radFTP.CheckedChanged += new System.EventHandler(this.radFTP_CheckedChanged);
            // 
            // radNFS
            // 
            resources.ApplyResources(this.radNFS, "radNFS");
            this.radNFS.Name = "radNFS";
            this.radNFS.Properties.AutoWidth = true;
            this.radNFS.Properties.Caption = resources.GetString("radNFS.Properties.Caption");
            this.radNFS.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radNFS.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radNFS, ((bool)(resources.GetObject("radNFS.ShowHelp"))));
            this.radNFS.TabStop = false;
            this.radNFS.CheckedChanged += new System.EventHandler(this.radNFS_CheckedChanged);
            // 
            // radUTL
            // 
            resources.ApplyResources(this.radUTL, "radUTL");
            this.radUTL.Name = "radUTL";
            this.radUTL.Properties.AutoWidth = true;
            this.radUTL.Properties.Caption = resources.GetString("radUTL.Properties.Caption");
            this.radUTL.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radUTL.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radUTL, ((bool)(resources.GetObject("radUTL.ShowHelp"))));
            this.radUTL.TabStop = false;
            this.radUTL.CheckedChanged += new System.EventHandler(this.radUTL_CheckedChanged);
            // 
            // radDisabled
            // 
            resources.ApplyResources(this.radDisabled, "radDisabled");
            this.radDisabled.Name = "radDisabled";
            this.radDisabled.Properties.AutoWidth = true;
            this.radDisabled.Properties.Caption = resources.GetString("radDisabled.Properties.Caption");
            this.radDisabled.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radDisabled.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radDisabled, ((bool)(resources.GetObject("radDisabled.ShowHelp"))));
            this.radDisabled.CheckedChanged += new System.EventHandler(this.radDisabled_CheckedChanged);
            // 
            // lblAccessMethod
            // 
            resources.ApplyResources(this.lblAccessMethod, "lblAccessMethod");
            this.lblAccessMethod.Name = "lblAccessMethod";
            this.hpOptions.SetShowHelp(this.lblAccessMethod, ((bool)(resources.GetObject("lblAccessMethod.ShowHelp"))));
            this.lblAccessMethod.UseCompatibleTextRendering = true;
            // 
            // pnlBase
            // 
            this.pnlBase.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlBase.Appearance.BackColor")));
            this.pnlBase.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlBase, "pnlBase");
            this.pnlBase.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBase.Controls.Add(this.lblWarning);
            this.pnlBase.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlBase.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlBase.Name = "pnlBase";
            this.hpOptions.SetShowHelp(this.pnlBase, ((bool)(resources.GetObject("pnlBase.ShowHelp"))));
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblWarning.Appearance.ForeColor")));
            resources.ApplyResources(this.lblWarning, "lblWarning");
            this.lblWarning.Name = "lblWarning";
            this.hpOptions.SetShowHelp(this.lblWarning, ((bool)(resources.GetObject("lblWarning.ShowHelp"))));
            // 
            // devExpressGroupControl1
            // 
            this.devExpressGroupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.devExpressGroupControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.devExpressGroupControl1, "devExpressGroupControl1");
            this.devExpressGroupControl1.Controls.Add(this.tlpHeader);
            this.devExpressGroupControl1.Name = "devExpressGroupControl1";
            this.hpOptions.SetShowHelp(this.devExpressGroupControl1, ((bool)(resources.GetObject("devExpressGroupControl1.ShowHelp"))));
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // ucTraceSetup
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucTraceSetup.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(0, 460);
            this.Name = "ucTraceSetup";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucTraceSetup_Load);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.grpContent, 0);
            this.Controls.SetChildIndex(this.baseTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAccess)).EndInit();
            this.grpAccess.ResumeLayout(false);
            this.grpAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.tlpFTP.ResumeLayout(false);
            this.tlpFTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPValidate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPdumpdest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFTPTrace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPassive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtHostName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPassword.Properties)).EndInit();
            this.tlpNFS.ResumeLayout(false);
            this.tlpNFS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSValidate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSdumpdest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtNFSTrace.Properties)).EndInit();
            this.tlpUTL.ResumeLayout(false);
            this.tlpUTL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtUTLValidate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoedDirectoryObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbDirectoryObjects.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdUTLDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUTLTrace.Properties)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkedDirectoryObject.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningDirectory.Properties)).EndInit();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkedUTLFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarningUTLFile.Properties)).EndInit();
            this.tlpAccessMethod.ResumeLayout(false);
            this.tlpAccessMethod.PerformLayout();
            this.vsFlowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radFTP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radNFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radUTL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBase)).EndInit();
            this.pnlBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).EndInit();
            this.devExpressGroupControl1.ResumeLayout(false);
            this.devExpressGroupControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ucChooseConnection ucChooseConnection1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.HelpProvider hpOptions;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpHeader;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl devExpressGroupControl1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpAccess;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl pnlBase;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpUTL;
        private DevExpress.XtraEditors.TextEdit edtUTLValidate;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnUTLValidate;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.MemoEdit memoedDirectoryObject;
        private DevExpress.XtraEditors.ComboBoxEdit cbbDirectoryObjects;
        private DevExpress.XtraEditors.MemoEdit memoEdUTLDir;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.TextEdit edtUTLTrace;
        private System.Windows.Forms.Label label14;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit chkedDirectoryObject;
        private System.Windows.Forms.Label lblDirectoryWarning;
        private DevExpress.XtraEditors.PictureEdit picWarningDirectory;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkedUTLFile;
        private DevExpress.XtraEditors.PictureEdit picWarningUTLFile;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpNFS;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnNFSValidate;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit edtNFSValidate;
        private DevExpress.XtraEditors.TextEdit edtNFSdumpdest;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit edtNFSTrace;
        private System.Windows.Forms.Label label10;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnNFSBrowse;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpFTP;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        private DevExpress.XtraEditors.TextEdit edtUserName;
        private DevExpress.XtraEditors.TextEdit edtFTPValidate;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFTPValidate;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit edtFTPdumpdest;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFTPBrowse;
        private DevExpress.XtraEditors.TextEdit edtFTPTrace;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.CheckEdit chkPassive;
        private DevExpress.XtraEditors.TextEdit edtPort;
        private System.Windows.Forms.Label lblPort;
        private DevExpress.XtraEditors.TextEdit edtHostName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit edtPassword;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpAccessMethod;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel3;
        private DevExpress.XtraEditors.CheckEdit radFTP;
        private DevExpress.XtraEditors.CheckEdit radNFS;
        private DevExpress.XtraEditors.CheckEdit radUTL;
        private DevExpress.XtraEditors.CheckEdit radDisabled;
        private System.Windows.Forms.Label lblAccessMethod;
    }
}
