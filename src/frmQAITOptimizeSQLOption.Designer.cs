using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
  partial class frmQAITOptimizeSQLOption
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQAITOptimizeSQLOption));
      this.groupControl1 = new DevExpressGroupControl();
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.rchBatch = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.rchPlan = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.chkLabModule = new DevExpress.XtraEditors.CheckEdit();
      this.label4 = new System.Windows.Forms.Label();
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.imgBatchOptimizer = new System.Windows.Forms.PictureBox();
      this.chkLabModuleBaseline = new DevExpress.XtraEditors.CheckEdit();
      this.rchRewrite = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.label9 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.chkOptimizationModule = new DevExpress.XtraEditors.CheckEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.chkSetAsDefault = new DevExpress.XtraEditors.CheckEdit();
      this.btnOK = new DevExpressSimpleButton();
      this.btnCancel = new DevExpressSimpleButton();
      this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      this.baseTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkLabModule.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imgBatchOptimizer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLabModuleBaseline.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkOptimizationModule.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSetAsDefault.Properties)).BeginInit();
      this.baseTableLayoutPanel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupControl1
      // 
      resources.ApplyResources(this.groupControl1, "groupControl1");
      this.groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
      this.groupControl1.Appearance.Options.UseBackColor = true;
      this.groupControl1.Appearance.Options.UseFont = true;
      this.baseTableLayoutPanel2.SetColumnSpan(this.groupControl1, 3);
      this.groupControl1.Controls.Add(this.baseTableLayoutPanel1);
      this.groupControl1.Name = "groupControl1";
      // 
      // baseTableLayoutPanel1
      // 
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.Controls.Add(this.rchBatch, 1, 9);
      this.baseTableLayoutPanel1.Controls.Add(this.rchPlan, 1, 6);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.chkLabModule, 0, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.label4, 1, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.pictureBox2, 0, 5);
      this.baseTableLayoutPanel1.Controls.Add(this.imgBatchOptimizer, 0, 8);
      this.baseTableLayoutPanel1.Controls.Add(this.chkLabModuleBaseline, 0, 4);
      this.baseTableLayoutPanel1.Controls.Add(this.rchRewrite, 1, 3);
      this.baseTableLayoutPanel1.Controls.Add(this.label9, 1, 5);
      this.baseTableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.chkOptimizationModule, 0, 7);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl2, 1, 8);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      // 
      // rchBatch
      // 
      resources.ApplyResources(this.rchBatch, "rchBatch");
      this.rchBatch.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.GrowOnly;
      this.rchBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
      this.rchBatch.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rchBatch.LinkFontSize = 17;
      this.rchBatch.Name = "rchBatch";
      this.rchBatch.ReadOnly = true;
      this.rchBatch.RowHeightMargin = 7;
      this.rchBatch.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchBatch_LinkClicked);
      // 
      // rchPlan
      // 
      resources.ApplyResources(this.rchPlan, "rchPlan");
      this.rchPlan.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.GrowOnly;
      this.rchPlan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
      this.rchPlan.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rchPlan.LinkFontSize = 17;
      this.rchPlan.Name = "rchPlan";
      this.rchPlan.ReadOnly = true;
      this.rchPlan.RowHeightMargin = 7;
      this.rchPlan.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchPlan_LinkClicked);
      // 
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.baseTableLayoutPanel1.SetColumnSpan(this.labelControl1, 2);
      this.labelControl1.Name = "labelControl1";
      // 
      // chkLabModule
      // 
      resources.ApplyResources(this.chkLabModule, "chkLabModule");
      this.baseTableLayoutPanel1.SetColumnSpan(this.chkLabModule, 2);
      this.chkLabModule.Name = "chkLabModule";
      this.chkLabModule.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkLabModule.Properties.Appearance.Font")));
      this.chkLabModule.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("chkLabModule.Properties.Appearance.ForeColor")));
      this.chkLabModule.Properties.Appearance.Options.UseFont = true;
      this.chkLabModule.Properties.Appearance.Options.UseForeColor = true;
      this.chkLabModule.Properties.Appearance.Options.UseTextOptions = true;
      this.chkLabModule.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.chkLabModule.Properties.Caption = resources.GetString("chkLabModule.Properties.Caption");
      this.chkLabModule.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined3)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined4)));
      this.chkLabModule.Properties.RadioGroupIndex = 1;
      this.chkLabModule.TabStop = false;
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // pictureBox2
      // 
      resources.ApplyResources(this.pictureBox2, "pictureBox2");
      this.pictureBox2.Name = "pictureBox2";
      this.baseTableLayoutPanel1.SetRowSpan(this.pictureBox2, 2);
      this.pictureBox2.TabStop = false;
      // 
      // imgBatchOptimizer
      // 
      resources.ApplyResources(this.imgBatchOptimizer, "imgBatchOptimizer");
      this.imgBatchOptimizer.Name = "imgBatchOptimizer";
      this.baseTableLayoutPanel1.SetRowSpan(this.imgBatchOptimizer, 2);
      this.imgBatchOptimizer.TabStop = false;
      // 
      // chkLabModuleBaseline
      // 
      resources.ApplyResources(this.chkLabModuleBaseline, "chkLabModuleBaseline");
      this.baseTableLayoutPanel1.SetColumnSpan(this.chkLabModuleBaseline, 2);
      this.chkLabModuleBaseline.Name = "chkLabModuleBaseline";
      this.chkLabModuleBaseline.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkLabModuleBaseline.Properties.Appearance.Font")));
      this.chkLabModuleBaseline.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("chkLabModuleBaseline.Properties.Appearance.ForeColor")));
      this.chkLabModuleBaseline.Properties.Appearance.Options.UseFont = true;
      this.chkLabModuleBaseline.Properties.Appearance.Options.UseForeColor = true;
      this.chkLabModuleBaseline.Properties.Appearance.Options.UseTextOptions = true;
      this.chkLabModuleBaseline.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.chkLabModuleBaseline.Properties.Caption = resources.GetString("chkLabModuleBaseline.Properties.Caption");
      this.chkLabModuleBaseline.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined3)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined4)));
      this.chkLabModuleBaseline.Properties.RadioGroupIndex = 1;
      this.chkLabModuleBaseline.TabStop = false;
      // 
      // rchRewrite
      // 
      resources.ApplyResources(this.rchRewrite, "rchRewrite");
      this.rchRewrite.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.GrowOnly;
      this.rchRewrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(251)))));
      this.rchRewrite.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rchRewrite.LinkFontSize = 17;
      this.rchRewrite.Name = "rchRewrite";
      this.rchRewrite.ReadOnly = true;
      this.rchRewrite.RowHeightMargin = 7;
      this.rchRewrite.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchRewrite_LinkClicked);
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // pictureBox1
      // 
      resources.ApplyResources(this.pictureBox1, "pictureBox1");
      this.pictureBox1.Name = "pictureBox1";
      this.baseTableLayoutPanel1.SetRowSpan(this.pictureBox1, 2);
      this.pictureBox1.TabStop = false;
      // 
      // chkOptimizationModule
      // 
      resources.ApplyResources(this.chkOptimizationModule, "chkOptimizationModule");
      this.baseTableLayoutPanel1.SetColumnSpan(this.chkOptimizationModule, 2);
      this.chkOptimizationModule.Name = "chkOptimizationModule";
      this.chkOptimizationModule.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkOptimizationModule.Properties.Appearance.Font")));
      this.chkOptimizationModule.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("chkOptimizationModule.Properties.Appearance.ForeColor")));
      this.chkOptimizationModule.Properties.Appearance.Options.UseFont = true;
      this.chkOptimizationModule.Properties.Appearance.Options.UseForeColor = true;
      this.chkOptimizationModule.Properties.Appearance.Options.UseTextOptions = true;
      this.chkOptimizationModule.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.chkOptimizationModule.Properties.Caption = resources.GetString("chkOptimizationModule.Properties.Caption");
      this.chkOptimizationModule.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((DevExpress.XtraEditors.Controls.CheckStyles.Default | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined1)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined2)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined3)
            | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined4)));
      this.chkOptimizationModule.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("chkOptimizationModule.Properties.PictureChecked")));
      this.chkOptimizationModule.Properties.PictureGrayed = ((System.Drawing.Image)(resources.GetObject("chkOptimizationModule.Properties.PictureGrayed")));
      this.chkOptimizationModule.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("chkOptimizationModule.Properties.PictureUnchecked")));
      this.chkOptimizationModule.Properties.RadioGroupIndex = 1;
      this.chkOptimizationModule.TabStop = false;
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      // 
      // chkSetAsDefault
      // 
      resources.ApplyResources(this.chkSetAsDefault, "chkSetAsDefault");
      this.chkSetAsDefault.Name = "chkSetAsDefault";
      this.chkSetAsDefault.Properties.Appearance.Options.UseFont = true;
      this.chkSetAsDefault.Properties.Appearance.Options.UseTextOptions = true;
      this.chkSetAsDefault.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.chkSetAsDefault.Properties.Caption = resources.GetString("chkSetAsDefault.Properties.Caption");
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.Appearance.Options.UseFont = true;
      this.btnOK.AutosizeGroupID = "frmQAITOptimizeSQLOption";
      this.btnOK.Name = "btnOK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.Appearance.Options.UseFont = true;
      this.btnCancel.AutosizeGroupID = "frmQAITOptimizeSQLOption";
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // baseTableLayoutPanel2
      // 
      resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
      this.baseTableLayoutPanel2.Controls.Add(this.btnOK, 1, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.groupControl1, 0, 0);
      this.baseTableLayoutPanel2.Controls.Add(this.chkSetAsDefault, 0, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.btnCancel, 2, 1);
      this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
      // 
      // frmQAITOptimizeSQLOption
      // 
      this.AcceptButton = this.btnOK;
      resources.ApplyResources(this, "$this");
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmQAITOptimizeSQLOption.Appearance.BackColor")));
      this.Appearance.Options.UseBackColor = true;
      this.Appearance.Options.UseFont = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.baseTableLayoutPanel2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmQAITOptimizeSQLOption";
      this.TopMost = true;
      this.Activated += new System.EventHandler(this.frmQAITOptimizeSQLOption_Activated);
      this.Load += new System.EventHandler(this.frmQAITOptimizeSQLOption_Load);
      this.Shown += new System.EventHandler(this.frmQAITOptimizeSQLOption_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkLabModule.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imgBatchOptimizer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkLabModuleBaseline.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkOptimizationModule.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkSetAsDefault.Properties)).EndInit();
      this.baseTableLayoutPanel2.ResumeLayout(false);
      this.baseTableLayoutPanel2.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl groupControl1;
    private DevExpress.XtraEditors.CheckEdit chkSetAsDefault;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
    private DevExpress.XtraEditors.CheckEdit chkOptimizationModule;
    private DevExpress.XtraEditors.CheckEdit chkLabModule;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.PictureBox imgBatchOptimizer;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.Label label9;
    private DevExpress.XtraEditors.CheckEdit chkLabModuleBaseline;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    private Quest.Tuning.Common.DevExpressRichTextEdit rchBatch;
    private Quest.Tuning.Common.DevExpressRichTextEdit rchPlan;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private Quest.Tuning.Common.DevExpressRichTextEdit rchRewrite;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
  }
}
