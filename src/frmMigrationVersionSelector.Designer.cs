namespace Quest.Tuning.Oracle.Common
{
    partial class frmMigrationVersionSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMigrationVersionSelector));
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labDefault = new DevExpress.XtraEditors.LabelControl();
            this.lbInstalledProduct = new DevExpress.XtraEditors.ListBoxControl();
            this.labFolder = new DevExpress.XtraEditors.LabelControl();
            this.labFolderPath = new DevExpress.XtraEditors.LabelControl();
            this.grpMigration = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel4 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.radCopyFile = new DevExpress.XtraEditors.CheckEdit();
            this.radNotCopyFile = new DevExpress.XtraEditors.CheckEdit();
            this.panSelect = new DevExpress.XtraEditors.PanelControl();
            this.panProgress = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblToPath = new DevExpress.XtraEditors.LabelControl();
            this.bar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lblFromPath = new DevExpress.XtraEditors.LabelControl();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblMainProgress = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.panSelectMigrateType = new DevExpress.XtraEditors.PanelControl();
            this.grpSelectMigrateType = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblIntroduction = new DevExpress.XtraEditors.LabelControl();
            this.chkSettings = new DevExpress.XtraEditors.CheckEdit();
            this.chkFiles = new DevExpress.XtraEditors.CheckEdit();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.chkSQLab = new DevExpress.XtraEditors.CheckEdit();
            this.chkInspector = new DevExpress.XtraEditors.CheckEdit();
            this.chkAnalyzer = new DevExpress.XtraEditors.CheckEdit();
            this.chkUIA = new DevExpress.XtraEditors.CheckEdit();
            this.chkQueue = new DevExpress.XtraEditors.CheckEdit();
            this.chkScanner = new DevExpress.XtraEditors.CheckEdit();
            this.flpButtons = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.btnConfirmMigrate = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnBack = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.uiRendererManager1 = new ActiproSoftware.WinUICore.UIRendererManager();
            ((System.ComponentModel.ISupportInitialize)(this.lbInstalledProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMigration)).BeginInit();
            this.grpMigration.SuspendLayout();
            this.baseTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCopyFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radNotCopyFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelect)).BeginInit();
            this.panSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panProgress)).BeginInit();
            this.panProgress.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMigrateType)).BeginInit();
            this.panSelectMigrateType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectMigrateType)).BeginInit();
            this.grpSelectMigrateType.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFiles.Properties)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInspector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalyzer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUIA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanner.Properties)).BeginInit();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // labDefault
            // 
            this.labDefault.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labDefault.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labDefault, "labDefault");
            this.labDefault.Name = "labDefault";
            // 
            // lbInstalledProduct
            // 
            resources.ApplyResources(this.lbInstalledProduct, "lbInstalledProduct");
            this.lbInstalledProduct.Name = "lbInstalledProduct";
            this.lbInstalledProduct.SelectedIndexChanged += new System.EventHandler(this.lbInstalledProduct_SelectedIndexChanged);
            // 
            // labFolder
            // 
            this.labFolder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labFolder, "labFolder");
            this.labFolder.Name = "labFolder";
            // 
            // labFolderPath
            // 
            this.labFolderPath.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labFolderPath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.labFolderPath, "labFolderPath");
            this.labFolderPath.Name = "labFolderPath";
            // 
            // grpMigration
            // 
            this.grpMigration.Controls.Add(this.baseTableLayoutPanel4);
            resources.ApplyResources(this.grpMigration, "grpMigration");
            this.grpMigration.Name = "grpMigration";
            // 
            // baseTableLayoutPanel4
            // 
            resources.ApplyResources(this.baseTableLayoutPanel4, "baseTableLayoutPanel4");
            this.baseTableLayoutPanel4.Controls.Add(this.btnOk, 0, 7);
            this.baseTableLayoutPanel4.Controls.Add(this.radCopyFile, 0, 0);
            this.baseTableLayoutPanel4.Controls.Add(this.radNotCopyFile, 0, 5);
            this.baseTableLayoutPanel4.Controls.Add(this.labDefault, 0, 1);
            this.baseTableLayoutPanel4.Controls.Add(this.labFolderPath, 0, 4);
            this.baseTableLayoutPanel4.Controls.Add(this.labFolder, 0, 3);
            this.baseTableLayoutPanel4.Controls.Add(this.lbInstalledProduct, 0, 2);
            this.baseTableLayoutPanel4.Name = "baseTableLayoutPanel4";
            // 
            // radCopyFile
            // 
            resources.ApplyResources(this.radCopyFile, "radCopyFile");
            this.radCopyFile.Name = "radCopyFile";
            this.radCopyFile.Properties.Caption = resources.GetString("radCopyFile.Properties.Caption");
            this.radCopyFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radCopyFile.Properties.RadioGroupIndex = 0;
            this.radCopyFile.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // radNotCopyFile
            // 
            resources.ApplyResources(this.radNotCopyFile, "radNotCopyFile");
            this.radNotCopyFile.Name = "radNotCopyFile";
            this.radNotCopyFile.Properties.Caption = resources.GetString("radNotCopyFile.Properties.Caption");
            this.radNotCopyFile.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.radNotCopyFile.Properties.RadioGroupIndex = 0;
            this.radNotCopyFile.TabStop = false;
            this.radNotCopyFile.CheckedChanged += new System.EventHandler(this.radNotCopyFile_CheckedChanged);
            // 
            // panSelect
            // 
            resources.ApplyResources(this.panSelect, "panSelect");
            this.panSelect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panSelect.Controls.Add(this.grpMigration);
            this.panSelect.Name = "panSelect";
            // 
            // panProgress
            // 
            resources.ApplyResources(this.panProgress, "panProgress");
            this.panProgress.Controls.Add(this.baseTableLayoutPanel3);
            this.panProgress.Name = "panProgress";
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.lblToPath, 1, 5);
            this.baseTableLayoutPanel3.Controls.Add(this.bar, 0, 6);
            this.baseTableLayoutPanel3.Controls.Add(this.pictureEdit1, 0, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.lblFromPath, 1, 3);
            this.baseTableLayoutPanel3.Controls.Add(this.lblTo, 1, 4);
            this.baseTableLayoutPanel3.Controls.Add(this.lblMainProgress, 1, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.lblTitle, 1, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.lblFrom, 1, 2);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // lblToPath
            // 
            this.lblToPath.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblToPath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblToPath, "lblToPath");
            this.lblToPath.Name = "lblToPath";
            // 
            // bar
            // 
            resources.ApplyResources(this.bar, "bar");
            this.baseTableLayoutPanel3.SetColumnSpan(this.bar, 2);
            this.bar.Name = "bar";
            this.bar.Properties.ShowTitle = true;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::Quest.Tuning.Oracle.Common.Properties.Resources.qso_QSOOMigration;
            resources.ApplyResources(this.pictureEdit1, "pictureEdit1");
            this.pictureEdit1.Name = "pictureEdit1";
            this.baseTableLayoutPanel3.SetRowSpan(this.pictureEdit1, 6);
            // 
            // lblFromPath
            // 
            this.lblFromPath.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblFromPath.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblFromPath, "lblFromPath");
            this.lblFromPath.Name = "lblFromPath";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // lblMainProgress
            // 
            this.lblMainProgress.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblMainProgress.Appearance.Font")));
            resources.ApplyResources(this.lblMainProgress, "lblMainProgress");
            this.lblMainProgress.Name = "lblMainProgress";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Appearance.Font")));
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // panSelectMigrateType
            // 
            this.panSelectMigrateType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panSelectMigrateType.Controls.Add(this.grpSelectMigrateType);
            resources.ApplyResources(this.panSelectMigrateType, "panSelectMigrateType");
            this.panSelectMigrateType.Name = "panSelectMigrateType";
            // 
            // grpSelectMigrateType
            // 
            this.grpSelectMigrateType.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.grpSelectMigrateType, "grpSelectMigrateType");
            this.grpSelectMigrateType.Name = "grpSelectMigrateType";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lblIntroduction, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.chkSettings, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.chkFiles, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.baseTableLayoutPanel2, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.flpButtons, 0, 5);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // lblIntroduction
            // 
            this.lblIntroduction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblIntroduction, "lblIntroduction");
            this.lblIntroduction.Name = "lblIntroduction";
            // 
            // chkSettings
            // 
            resources.ApplyResources(this.chkSettings, "chkSettings");
            this.chkSettings.Name = "chkSettings";
            this.chkSettings.Properties.AutoWidth = true;
            this.chkSettings.Properties.Caption = resources.GetString("chkSettings.Properties.Caption");
            this.chkSettings.CheckedChanged += new System.EventHandler(this.chkSettings_CheckedChanged);
            // 
            // chkFiles
            // 
            resources.ApplyResources(this.chkFiles, "chkFiles");
            this.chkFiles.Name = "chkFiles";
            this.chkFiles.Properties.AutoWidth = true;
            this.chkFiles.Properties.Caption = resources.GetString("chkFiles.Properties.Caption");
            this.chkFiles.CheckedChanged += new System.EventHandler(this.chkFiles_CheckedChanged);
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.chkSQLab, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.chkInspector, 1, 2);
            this.baseTableLayoutPanel2.Controls.Add(this.chkAnalyzer, 0, 2);
            this.baseTableLayoutPanel2.Controls.Add(this.chkUIA, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.chkQueue, 1, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.chkScanner, 1, 1);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // chkSQLab
            // 
            resources.ApplyResources(this.chkSQLab, "chkSQLab");
            this.chkSQLab.Name = "chkSQLab";
            this.chkSQLab.Properties.AutoWidth = true;
            this.chkSQLab.Properties.Caption = resources.GetString("chkSQLab.Properties.Caption");
            this.chkSQLab.CheckedChanged += new System.EventHandler(this.chkSQLab_CheckedChanged);
            // 
            // chkInspector
            // 
            resources.ApplyResources(this.chkInspector, "chkInspector");
            this.chkInspector.Name = "chkInspector";
            this.chkInspector.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkInspector.Properties.Appearance.BackColor")));
            this.chkInspector.Properties.Appearance.Options.UseBackColor = true;
            this.chkInspector.Properties.AutoWidth = true;
            this.chkInspector.Properties.Caption = resources.GetString("chkInspector.Properties.Caption");
            this.chkInspector.CheckedChanged += new System.EventHandler(this.chkInspector_CheckedChanged);
            // 
            // chkAnalyzer
            // 
            resources.ApplyResources(this.chkAnalyzer, "chkAnalyzer");
            this.chkAnalyzer.Name = "chkAnalyzer";
            this.chkAnalyzer.Properties.AutoWidth = true;
            this.chkAnalyzer.Properties.Caption = resources.GetString("chkAnalyzer.Properties.Caption");
            this.chkAnalyzer.CheckedChanged += new System.EventHandler(this.chkAnalyzer_CheckedChanged);
            // 
            // chkUIA
            // 
            resources.ApplyResources(this.chkUIA, "chkUIA");
            this.chkUIA.Name = "chkUIA";
            this.chkUIA.Properties.AutoWidth = true;
            this.chkUIA.Properties.Caption = resources.GetString("chkUIA.Properties.Caption");
            this.chkUIA.CheckedChanged += new System.EventHandler(this.chkUIA_CheckedChanged);
            // 
            // chkQueue
            // 
            resources.ApplyResources(this.chkQueue, "chkQueue");
            this.chkQueue.Name = "chkQueue";
            this.chkQueue.Properties.AutoWidth = true;
            this.chkQueue.Properties.Caption = resources.GetString("chkQueue.Properties.Caption");
            this.chkQueue.CheckedChanged += new System.EventHandler(this.chkQueue_CheckedChanged);
            // 
            // chkScanner
            // 
            resources.ApplyResources(this.chkScanner, "chkScanner");
            this.chkScanner.Name = "chkScanner";
            this.chkScanner.Properties.AutoWidth = true;
            this.chkScanner.Properties.Caption = resources.GetString("chkScanner.Properties.Caption");
            this.chkScanner.CheckedChanged += new System.EventHandler(this.chkScanner_CheckedChanged);
            // 
            // flpButtons
            // 
            resources.ApplyResources(this.flpButtons, "flpButtons");
            this.flpButtons.Controls.Add(this.btnConfirmMigrate);
            this.flpButtons.Controls.Add(this.btnBack);
            this.flpButtons.Name = "flpButtons";
            // 
            // btnConfirmMigrate
            // 
            resources.ApplyResources(this.btnConfirmMigrate, "btnConfirmMigrate");
            this.btnConfirmMigrate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirmMigrate.Name = "btnConfirmMigrate";
            this.btnConfirmMigrate.Click += new System.EventHandler(this.btnConfirmMigrate_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmMigrationVersionSelector
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmMigrationVersionSelector.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.panSelectMigrateType);
            this.Controls.Add(this.panProgress);
            this.Controls.Add(this.panSelect);
            this.Name = "frmMigrationVersionSelector";
            ((System.ComponentModel.ISupportInitialize)(this.lbInstalledProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMigration)).EndInit();
            this.grpMigration.ResumeLayout(false);
            this.baseTableLayoutPanel4.ResumeLayout(false);
            this.baseTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCopyFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radNotCopyFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelect)).EndInit();
            this.panSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panProgress)).EndInit();
            this.panProgress.ResumeLayout(false);
            this.panProgress.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMigrateType)).EndInit();
            this.panSelectMigrateType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpSelectMigrateType)).EndInit();
            this.grpSelectMigrateType.ResumeLayout(false);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFiles.Properties)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInspector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalyzer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUIA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanner.Properties)).EndInit();
            this.flpButtons.ResumeLayout(false);
            this.flpButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl labDefault;
        private DevExpress.XtraEditors.ListBoxControl lbInstalledProduct;
        private DevExpress.XtraEditors.LabelControl labFolder;
        private DevExpress.XtraEditors.LabelControl labFolderPath;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpMigration;
        private DevExpress.XtraEditors.CheckEdit radNotCopyFile;
        private DevExpress.XtraEditors.CheckEdit radCopyFile;
        private DevExpress.XtraEditors.PanelControl panSelect;
        private DevExpress.XtraEditors.PanelControl panProgress;
        public DevExpress.XtraEditors.LabelControl lblToPath;
        public DevExpress.XtraEditors.LabelControl lblTo;
        public DevExpress.XtraEditors.LabelControl lblFrom;
        public DevExpress.XtraEditors.LabelControl lblMainProgress;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        public DevExpress.XtraEditors.MarqueeProgressBarControl bar;
        public DevExpress.XtraEditors.LabelControl lblFromPath;
        private DevExpress.XtraEditors.PanelControl panSelectMigrateType;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpSelectMigrateType;
        private DevExpress.XtraEditors.CheckEdit chkSettings;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnConfirmMigrate;
        private DevExpress.XtraEditors.LabelControl lblIntroduction;
        private DevExpress.XtraEditors.CheckEdit chkFiles;
        private DevExpress.XtraEditors.CheckEdit chkUIA;
        private DevExpress.XtraEditors.CheckEdit chkAnalyzer;
        private DevExpress.XtraEditors.CheckEdit chkSQLab;
        private DevExpress.XtraEditors.CheckEdit chkInspector;
        private DevExpress.XtraEditors.CheckEdit chkScanner;
        private DevExpress.XtraEditors.CheckEdit chkQueue;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnBack;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private Quest.Tuning.Common.VSFlowLayoutPanel flpButtons;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private ActiproSoftware.WinUICore.UIRendererManager uiRendererManager1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel4;
    }
}
