namespace Quest.Tuning.Oracle.Common
{
    partial class ucPrefCommOptions
    {
        private System.Collections.Hashtable FMsgBoxPref = new System.Collections.Hashtable();

        private string strLaunchEdition = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit chkLoadDataDict;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRestore;
        private System.Windows.Forms.Label labRestore;
        private System.Windows.Forms.HelpProvider hpOptions;
        private DevExpress.XtraEditors.CheckEdit chkPlanTableAuto;
        private DevExpress.XtraEditors.TextEdit txtUserPlanTableName;
        private DevExpress.XtraEditors.TextEdit txtUserPlanTableSchema;
        private DevExpress.XtraEditors.CheckEdit chkUsePlanTable;
        private DevExpress.XtraEditors.LabelControl lblUserPlanTableName;
        private DevExpress.XtraEditors.LabelControl lblUserPlanTableSchema;
        private DevExpress.XtraEditors.CheckEdit chkExeLoginScript;
        private DevExpress.XtraEditors.TextEdit txtExeLoginScript;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnBrowse;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnExeLoginScript;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl devExpressGroupControl1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grcLaunching;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnSetLaunchProduct;
        private DevExpress.XtraEditors.CheckEdit radTuningLabBaseline;
        private DevExpress.XtraEditors.CheckEdit chkCreateNewGrp;
        private DevExpress.XtraEditors.CheckEdit radTuningLab;
        private DevExpress.XtraEditors.CheckEdit radBatchOptimizer;
        private DevExpress.XtraEditors.CheckEdit chkDefaultOpt;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chkStatsIODebug;
        private DevExpress.XtraEditors.CheckEdit chkGatherStatsDebug;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            Quest.Tuning.Common.CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
 
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefCommOptions));
            this.chkLoadDataDict = new DevExpress.XtraEditors.CheckEdit();
            this.labRestore = new System.Windows.Forms.Label();
            this.btnRestore = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.chkPlanTableAuto = new DevExpress.XtraEditors.CheckEdit();
            this.chkUsePlanTable = new DevExpress.XtraEditors.CheckEdit();
            this.txtUserPlanTableSchema = new DevExpress.XtraEditors.TextEdit();
            this.txtUserPlanTableName = new DevExpress.XtraEditors.TextEdit();
            this.lblUserPlanTableSchema = new DevExpress.XtraEditors.LabelControl();
            this.lblUserPlanTableName = new DevExpress.XtraEditors.LabelControl();
            this.chkExeLoginScript = new DevExpress.XtraEditors.CheckEdit();
            this.txtExeLoginScript = new DevExpress.XtraEditors.TextEdit();
            this.btnExeLoginScript = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnBrowse = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.devExpressGroupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.chkStatsIODebug = new DevExpress.XtraEditors.CheckEdit();
            this.chkGatherStatsDebug = new DevExpress.XtraEditors.CheckEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.grcLaunching = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel4 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnSetLaunchProduct = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.radTuningLabBaseline = new DevExpress.XtraEditors.CheckEdit();
            this.chkCreateNewGrp = new DevExpress.XtraEditors.CheckEdit();
            this.radTuningLab = new DevExpress.XtraEditors.CheckEdit();
            this.radBatchOptimizer = new DevExpress.XtraEditors.CheckEdit();
            this.chkDefaultOpt = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadDataDict.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanTableAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePlanTable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPlanTableSchema.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPlanTableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExeLoginScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExeLoginScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).BeginInit();
            this.devExpressGroupControl1.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkStatsIODebug.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGatherStatsDebug.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcLaunching)).BeginInit();
            this.grcLaunching.SuspendLayout();
            this.baseTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTuningLabBaseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewGrp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTuningLab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBatchOptimizer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultOpt.Properties)).BeginInit();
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
            // chkLoadDataDict
            // 
            resources.ApplyResources(this.chkLoadDataDict, "chkLoadDataDict");
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkLoadDataDict, 4);
            this.chkLoadDataDict.Name = "chkLoadDataDict";
            this.chkLoadDataDict.Properties.Appearance.Options.UseFont = true;
            this.chkLoadDataDict.Properties.Caption = resources.GetString("chkLoadDataDict.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkLoadDataDict, ((bool)(resources.GetObject("chkLoadDataDict.ShowHelp"))));
            // 
            // labRestore
            // 
            resources.ApplyResources(this.labRestore, "labRestore");
            this.labRestore.Name = "labRestore";
            this.hpOptions.SetShowHelp(this.labRestore, ((bool)(resources.GetObject("labRestore.ShowHelp"))));
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.baseTableLayoutPanel3.SetColumnSpan(this.btnRestore, 3);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // chkPlanTableAuto
            // 
            resources.ApplyResources(this.chkPlanTableAuto, "chkPlanTableAuto");
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkPlanTableAuto, 4);
            this.chkPlanTableAuto.Name = "chkPlanTableAuto";
            this.chkPlanTableAuto.Properties.Caption = resources.GetString("chkPlanTableAuto.Properties.Caption");
            this.chkPlanTableAuto.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkPlanTableAuto.Properties.RadioGroupIndex = 2;
            this.hpOptions.SetShowHelp(this.chkPlanTableAuto, ((bool)(resources.GetObject("chkPlanTableAuto.ShowHelp"))));
            this.chkPlanTableAuto.TabStop = false;
            this.chkPlanTableAuto.CheckedChanged += new System.EventHandler(this.chkPlanTableAuto_CheckedChanged);
            // 
            // chkUsePlanTable
            // 
            resources.ApplyResources(this.chkUsePlanTable, "chkUsePlanTable");
            this.chkUsePlanTable.Name = "chkUsePlanTable";
            this.chkUsePlanTable.Properties.Appearance.Options.UseTextOptions = true;
            this.chkUsePlanTable.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkUsePlanTable.Properties.Caption = resources.GetString("chkUsePlanTable.Properties.Caption");
            this.chkUsePlanTable.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkUsePlanTable.Properties.RadioGroupIndex = 2;
            this.hpOptions.SetShowHelp(this.chkUsePlanTable, ((bool)(resources.GetObject("chkUsePlanTable.ShowHelp"))));
            this.chkUsePlanTable.TabStop = false;
            // 
            // txtUserPlanTableSchema
            // 
            resources.ApplyResources(this.txtUserPlanTableSchema, "txtUserPlanTableSchema");
            this.txtUserPlanTableSchema.Name = "txtUserPlanTableSchema";
            this.hpOptions.SetShowHelp(this.txtUserPlanTableSchema, ((bool)(resources.GetObject("txtUserPlanTableSchema.ShowHelp"))));
            // 
            // txtUserPlanTableName
            // 
            resources.ApplyResources(this.txtUserPlanTableName, "txtUserPlanTableName");
            this.txtUserPlanTableName.Name = "txtUserPlanTableName";
            this.hpOptions.SetShowHelp(this.txtUserPlanTableName, ((bool)(resources.GetObject("txtUserPlanTableName.ShowHelp"))));
            // 
            // lblUserPlanTableSchema
            // 
            this.lblUserPlanTableSchema.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblUserPlanTableSchema, "lblUserPlanTableSchema");
            this.lblUserPlanTableSchema.Name = "lblUserPlanTableSchema";
            this.hpOptions.SetShowHelp(this.lblUserPlanTableSchema, ((bool)(resources.GetObject("lblUserPlanTableSchema.ShowHelp"))));
            // 
            // lblUserPlanTableName
            // 
            this.lblUserPlanTableName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.lblUserPlanTableName, "lblUserPlanTableName");
            this.lblUserPlanTableName.Name = "lblUserPlanTableName";
            this.hpOptions.SetShowHelp(this.lblUserPlanTableName, ((bool)(resources.GetObject("lblUserPlanTableName.ShowHelp"))));
            // 
            // chkExeLoginScript
            // 
            resources.ApplyResources(this.chkExeLoginScript, "chkExeLoginScript");
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkExeLoginScript, 4);
            this.chkExeLoginScript.Name = "chkExeLoginScript";
            this.chkExeLoginScript.Properties.Appearance.Options.UseFont = true;
            this.chkExeLoginScript.Properties.Caption = resources.GetString("chkExeLoginScript.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkExeLoginScript, ((bool)(resources.GetObject("chkExeLoginScript.ShowHelp"))));
            this.chkExeLoginScript.CheckedChanged += new System.EventHandler(this.chkExeLoginScript_CheckedChanged);
            // 
            // txtExeLoginScript
            // 
            resources.ApplyResources(this.txtExeLoginScript, "txtExeLoginScript");
            this.baseTableLayoutPanel3.SetColumnSpan(this.txtExeLoginScript, 2);
            this.txtExeLoginScript.Name = "txtExeLoginScript";
            this.hpOptions.SetShowHelp(this.txtExeLoginScript, ((bool)(resources.GetObject("txtExeLoginScript.ShowHelp"))));
            this.txtExeLoginScript.TextChanged += new System.EventHandler(this.txtExeLoginScript_TextChanged);
            // 
            // btnExeLoginScript
            // 
            resources.ApplyResources(this.btnExeLoginScript, "btnExeLoginScript");
            this.btnExeLoginScript.Image = global::Quest.Tuning.Oracle.Common.Properties.Resources.qso_Edit;
            this.btnExeLoginScript.Name = "btnExeLoginScript";
            this.hpOptions.SetShowHelp(this.btnExeLoginScript, ((bool)(resources.GetObject("btnExeLoginScript.ShowHelp"))));
            this.btnExeLoginScript.Click += new System.EventHandler(this.btnExeLoginScript_Click);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Image = global::Quest.Tuning.Oracle.Common.Properties.Resources.qso_open;
            this.btnBrowse.Name = "btnBrowse";
            this.hpOptions.SetShowHelp(this.btnBrowse, ((bool)(resources.GetObject("btnBrowse.ShowHelp"))));
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.baseTableLayoutPanel2.SetColumnSpan(this.labelControl2, 4);
            this.labelControl2.Name = "labelControl2";
            this.hpOptions.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // devExpressGroupControl1
            // 
            this.devExpressGroupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.devExpressGroupControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.devExpressGroupControl1, "devExpressGroupControl1");
            this.devExpressGroupControl1.Controls.Add(this.baseTableLayoutPanel3);
            this.devExpressGroupControl1.Controls.Add(this.baseTableLayoutPanel2);
            this.devExpressGroupControl1.Name = "devExpressGroupControl1";
            this.hpOptions.SetShowHelp(this.devExpressGroupControl1, ((bool)(resources.GetObject("devExpressGroupControl1.ShowHelp"))));
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.btnRestore, 1, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.labRestore, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.btnBrowse, 3, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.btnExeLoginScript, 2, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.txtExeLoginScript, 0, 0);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel3, ((bool)(resources.GetObject("baseTableLayoutPanel3.ShowHelp"))));
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.chkLoadDataDict, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.labelControl2, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.lblUserPlanTableName, 2, 4);
            this.baseTableLayoutPanel2.Controls.Add(this.lblUserPlanTableSchema, 1, 4);
            this.baseTableLayoutPanel2.Controls.Add(this.chkPlanTableAuto, 0, 2);
            this.baseTableLayoutPanel2.Controls.Add(this.txtUserPlanTableName, 2, 3);
            this.baseTableLayoutPanel2.Controls.Add(this.txtUserPlanTableSchema, 1, 3);
            this.baseTableLayoutPanel2.Controls.Add(this.chkUsePlanTable, 0, 3);
            this.baseTableLayoutPanel2.Controls.Add(this.chkStatsIODebug, 0, 5);
            this.baseTableLayoutPanel2.Controls.Add(this.chkGatherStatsDebug, 0, 6);
            this.baseTableLayoutPanel2.Controls.Add(this.chkExeLoginScript, 0, 7);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
            // 
            // chkStatsIODebug
            // 
            resources.ApplyResources(this.chkStatsIODebug, "chkStatsIODebug");
            this.chkStatsIODebug.AutoSizeInLayoutControl = true;
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkStatsIODebug, 4);
            this.chkStatsIODebug.Name = "chkStatsIODebug";
            this.chkStatsIODebug.Properties.Appearance.Options.UseFont = true;
            this.chkStatsIODebug.Properties.Caption = resources.GetString("chkStatsIODebug.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkStatsIODebug, ((bool)(resources.GetObject("chkStatsIODebug.ShowHelp"))));
            // 
            // chkGatherStatsDebug
            // 
            resources.ApplyResources(this.chkGatherStatsDebug, "chkGatherStatsDebug");
            this.chkGatherStatsDebug.AutoSizeInLayoutControl = true;
            this.baseTableLayoutPanel2.SetColumnSpan(this.chkGatherStatsDebug, 4);
            this.chkGatherStatsDebug.Name = "chkGatherStatsDebug";
            this.chkGatherStatsDebug.Properties.Appearance.Options.UseFont = true;
            this.chkGatherStatsDebug.Properties.Caption = resources.GetString("chkGatherStatsDebug.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkGatherStatsDebug, ((bool)(resources.GetObject("chkGatherStatsDebug.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.grcLaunching, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.devExpressGroupControl1, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // grcLaunching
            // 
            this.grcLaunching.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grcLaunching.Appearance.Font")));
            this.grcLaunching.Appearance.Options.UseFont = true;
            this.grcLaunching.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grcLaunching.AppearanceCaption.Font")));
            this.grcLaunching.AppearanceCaption.Options.UseFont = true;
            resources.ApplyResources(this.grcLaunching, "grcLaunching");
            this.grcLaunching.Controls.Add(this.baseTableLayoutPanel4);
            this.grcLaunching.Name = "grcLaunching";
            this.hpOptions.SetShowHelp(this.grcLaunching, ((bool)(resources.GetObject("grcLaunching.ShowHelp"))));
            // 
            // baseTableLayoutPanel4
            // 
            resources.ApplyResources(this.baseTableLayoutPanel4, "baseTableLayoutPanel4");
            this.baseTableLayoutPanel4.Controls.Add(this.labelControl1, 0, 0);
            this.baseTableLayoutPanel4.Controls.Add(this.btnSetLaunchProduct, 1, 6);
            this.baseTableLayoutPanel4.Controls.Add(this.radTuningLabBaseline, 0, 2);
            this.baseTableLayoutPanel4.Controls.Add(this.chkCreateNewGrp, 0, 5);
            this.baseTableLayoutPanel4.Controls.Add(this.radTuningLab, 0, 1);
            this.baseTableLayoutPanel4.Controls.Add(this.radBatchOptimizer, 0, 3);
            this.baseTableLayoutPanel4.Controls.Add(this.chkDefaultOpt, 0, 4);
            this.baseTableLayoutPanel4.Controls.Add(this.labelControl3, 0, 7);
            this.baseTableLayoutPanel4.Controls.Add(this.labelControl4, 0, 6);
            this.baseTableLayoutPanel4.Name = "baseTableLayoutPanel4";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel4, ((bool)(resources.GetObject("baseTableLayoutPanel4.ShowHelp"))));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.baseTableLayoutPanel4.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Name = "labelControl1";
            this.hpOptions.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // btnSetLaunchProduct
            // 
            resources.ApplyResources(this.btnSetLaunchProduct, "btnSetLaunchProduct");
            this.btnSetLaunchProduct.Name = "btnSetLaunchProduct";
            this.baseTableLayoutPanel4.SetRowSpan(this.btnSetLaunchProduct, 2);
            this.hpOptions.SetShowHelp(this.btnSetLaunchProduct, ((bool)(resources.GetObject("btnSetLaunchProduct.ShowHelp"))));
            this.btnSetLaunchProduct.Click += new System.EventHandler(this.btnSetLaunchProduct_Click);
            // 
            // radTuningLabBaseline
            // 
            resources.ApplyResources(this.radTuningLabBaseline, "radTuningLabBaseline");
            this.baseTableLayoutPanel4.SetColumnSpan(this.radTuningLabBaseline, 2);
            this.radTuningLabBaseline.Name = "radTuningLabBaseline";
            this.radTuningLabBaseline.Properties.Appearance.Options.UseTextOptions = true;
            this.radTuningLabBaseline.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radTuningLabBaseline.Properties.Caption = resources.GetString("radTuningLabBaseline.Properties.Caption");
            this.radTuningLabBaseline.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radTuningLabBaseline.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radTuningLabBaseline, ((bool)(resources.GetObject("radTuningLabBaseline.ShowHelp"))));
            this.radTuningLabBaseline.TabStop = false;
            // 
            // chkCreateNewGrp
            // 
            resources.ApplyResources(this.chkCreateNewGrp, "chkCreateNewGrp");
            this.baseTableLayoutPanel4.SetColumnSpan(this.chkCreateNewGrp, 2);
            this.chkCreateNewGrp.Name = "chkCreateNewGrp";
            this.chkCreateNewGrp.Properties.Appearance.Options.UseTextOptions = true;
            this.chkCreateNewGrp.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkCreateNewGrp.Properties.Caption = resources.GetString("chkCreateNewGrp.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkCreateNewGrp, ((bool)(resources.GetObject("chkCreateNewGrp.ShowHelp"))));
            // 
            // radTuningLab
            // 
            resources.ApplyResources(this.radTuningLab, "radTuningLab");
            this.baseTableLayoutPanel4.SetColumnSpan(this.radTuningLab, 2);
            this.radTuningLab.Name = "radTuningLab";
            this.radTuningLab.Properties.Appearance.Options.UseTextOptions = true;
            this.radTuningLab.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radTuningLab.Properties.Caption = resources.GetString("radTuningLab.Properties.Caption");
            this.radTuningLab.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radTuningLab.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radTuningLab, ((bool)(resources.GetObject("radTuningLab.ShowHelp"))));
            this.radTuningLab.TabStop = false;
            // 
            // radBatchOptimizer
            // 
            resources.ApplyResources(this.radBatchOptimizer, "radBatchOptimizer");
            this.baseTableLayoutPanel4.SetColumnSpan(this.radBatchOptimizer, 2);
            this.radBatchOptimizer.Name = "radBatchOptimizer";
            this.radBatchOptimizer.Properties.Appearance.Options.UseTextOptions = true;
            this.radBatchOptimizer.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.radBatchOptimizer.Properties.Caption = resources.GetString("radBatchOptimizer.Properties.Caption");
            this.radBatchOptimizer.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.radBatchOptimizer.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radBatchOptimizer, ((bool)(resources.GetObject("radBatchOptimizer.ShowHelp"))));
            // 
            // chkDefaultOpt
            // 
            resources.ApplyResources(this.chkDefaultOpt, "chkDefaultOpt");
            this.baseTableLayoutPanel4.SetColumnSpan(this.chkDefaultOpt, 2);
            this.chkDefaultOpt.Name = "chkDefaultOpt";
            this.chkDefaultOpt.Properties.Appearance.Options.UseTextOptions = true;
            this.chkDefaultOpt.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkDefaultOpt.Properties.Caption = resources.GetString("chkDefaultOpt.Properties.Caption");
            this.chkDefaultOpt.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.chkDefaultOpt.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.chkDefaultOpt, ((bool)(resources.GetObject("chkDefaultOpt.ShowHelp"))));
            this.chkDefaultOpt.TabStop = false;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.hpOptions.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.hpOptions.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
            // 
            // ucPrefCommOptions
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefCommOptions.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(0, 460);
            this.Name = "ucPrefCommOptions";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucPrefCommOptions_Load);
            this.Controls.SetChildIndex(this.grpContent, 0);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.baseTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLoadDataDict.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlanTableAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePlanTable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPlanTableSchema.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserPlanTableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExeLoginScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExeLoginScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).EndInit();
            this.devExpressGroupControl1.ResumeLayout(false);
            this.devExpressGroupControl1.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkStatsIODebug.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGatherStatsDebug.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcLaunching)).EndInit();
            this.grcLaunching.ResumeLayout(false);
            this.grcLaunching.PerformLayout();
            this.baseTableLayoutPanel4.ResumeLayout(false);
            this.baseTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTuningLabBaseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewGrp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTuningLab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radBatchOptimizer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefaultOpt.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
