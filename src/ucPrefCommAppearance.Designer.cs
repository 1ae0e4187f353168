namespace Quest.Tuning.Oracle.Common
{
  partial class ucPrefCommAppearance
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefCommAppearance));
      Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions languageDropDownOptions1 = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions();
      Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions languageDropDownOptions2 = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions();
      this.grpLanguage = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.lblSQLabWarningLoad = new System.Windows.Forms.Label();
      this.ucLanguageSelector_ForReport = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector();
      this.lblLanguageUsedInApplication = new DevExpress.XtraEditors.LabelControl();
      this.ucLanguageSelector_ForApplication = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector();
      this.lblLanguageUsedInReports = new DevExpress.XtraEditors.LabelControl();
      this.grpFontSelect = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.spinEditSQLText = new DevExpress.XtraEditors.SpinEdit();
      this.spinEditGrid = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.fontEditGrid = new DevExpress.XtraEditors.FontEdit();
      this.fontEditSQLText = new DevExpress.XtraEditors.FontEdit();
      this.btnRestoreFonts = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.hypViewPlan = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
      this.hpOptions = new System.Windows.Forms.HelpProvider();
      this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpLanguage)).BeginInit();
      this.grpLanguage.SuspendLayout();
      this.baseTableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grpFontSelect)).BeginInit();
      this.grpFontSelect.SuspendLayout();
      this.baseTableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSQLText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGrid.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fontEditGrid.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fontEditSQLText.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewPlan.Properties)).BeginInit();
      this.baseTableLayoutPanel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpContent
      // 
      this.grpContent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.Appearance.Font")));
      this.grpContent.Appearance.Options.UseFont = true;
      this.grpContent.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
      this.grpContent.AppearanceCaption.Options.UseFont = true;
      this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
      this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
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
      // grpLanguage
      // 
      this.grpLanguage.Controls.Add(this.baseTableLayoutPanel2);
      resources.ApplyResources(this.grpLanguage, "grpLanguage");
      this.grpLanguage.Name = "grpLanguage";
      this.hpOptions.SetShowHelp(this.grpLanguage, ((bool)(resources.GetObject("grpLanguage.ShowHelp"))));
      // 
      // baseTableLayoutPanel2
      // 
      resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
      this.baseTableLayoutPanel2.Controls.Add(this.lblSQLabWarningLoad, 0, 2);
      this.baseTableLayoutPanel2.Controls.Add(this.ucLanguageSelector_ForReport, 1, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.lblLanguageUsedInApplication, 0, 0);
      this.baseTableLayoutPanel2.Controls.Add(this.ucLanguageSelector_ForApplication, 1, 0);
      this.baseTableLayoutPanel2.Controls.Add(this.lblLanguageUsedInReports, 0, 1);
      this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel2, ((bool)(resources.GetObject("baseTableLayoutPanel2.ShowHelp"))));
      // 
      // lblSQLabWarningLoad
      // 
      resources.ApplyResources(this.lblSQLabWarningLoad, "lblSQLabWarningLoad");
      this.baseTableLayoutPanel2.SetColumnSpan(this.lblSQLabWarningLoad, 2);
      this.lblSQLabWarningLoad.ForeColor = System.Drawing.Color.RoyalBlue;
      this.lblSQLabWarningLoad.Name = "lblSQLabWarningLoad";
      this.hpOptions.SetShowHelp(this.lblSQLabWarningLoad, ((bool)(resources.GetObject("lblSQLabWarningLoad.ShowHelp"))));
      // 
      // ucLanguageSelector_ForReport
      // 
      this.ucLanguageSelector_ForReport.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucLanguageSelector_ForReport.Appearance.Font")));
      this.ucLanguageSelector_ForReport.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.ucLanguageSelector_ForReport, "ucLanguageSelector_ForReport");
      this.ucLanguageSelector_ForReport.DisplayLanguages = languageDropDownOptions1;
      this.ucLanguageSelector_ForReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.ucLanguageSelector_ForReport.LookAndFeel.UseDefaultLookAndFeel = false;
      this.ucLanguageSelector_ForReport.Name = "ucLanguageSelector_ForReport";
      this.hpOptions.SetShowHelp(this.ucLanguageSelector_ForReport, ((bool)(resources.GetObject("ucLanguageSelector_ForReport.ShowHelp"))));
      // 
      // lblLanguageUsedInApplication
      // 
      resources.ApplyResources(this.lblLanguageUsedInApplication, "lblLanguageUsedInApplication");
      this.lblLanguageUsedInApplication.Name = "lblLanguageUsedInApplication";
      this.hpOptions.SetShowHelp(this.lblLanguageUsedInApplication, ((bool)(resources.GetObject("lblLanguageUsedInApplication.ShowHelp"))));
      // 
      // ucLanguageSelector_ForApplication
      // 
      this.ucLanguageSelector_ForApplication.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucLanguageSelector_ForApplication.Appearance.Font")));
      this.ucLanguageSelector_ForApplication.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.ucLanguageSelector_ForApplication, "ucLanguageSelector_ForApplication");
      languageDropDownOptions2.All = false;
      languageDropDownOptions2.Japanese = false;
      languageDropDownOptions2.Korean = false;
      this.ucLanguageSelector_ForApplication.DisplayLanguages = languageDropDownOptions2;
      this.ucLanguageSelector_ForApplication.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.ucLanguageSelector_ForApplication.LookAndFeel.UseDefaultLookAndFeel = false;
      this.ucLanguageSelector_ForApplication.Name = "ucLanguageSelector_ForApplication";
      this.hpOptions.SetShowHelp(this.ucLanguageSelector_ForApplication, ((bool)(resources.GetObject("ucLanguageSelector_ForApplication.ShowHelp"))));
      // 
      // lblLanguageUsedInReports
      // 
      resources.ApplyResources(this.lblLanguageUsedInReports, "lblLanguageUsedInReports");
      this.lblLanguageUsedInReports.Name = "lblLanguageUsedInReports";
      this.hpOptions.SetShowHelp(this.lblLanguageUsedInReports, ((bool)(resources.GetObject("lblLanguageUsedInReports.ShowHelp"))));
      // 
      // grpFontSelect
      // 
      this.grpFontSelect.Controls.Add(this.baseTableLayoutPanel1);
      this.grpFontSelect.Controls.Add(this.hypViewPlan);
      resources.ApplyResources(this.grpFontSelect, "grpFontSelect");
      this.grpFontSelect.Name = "grpFontSelect";
      this.hpOptions.SetShowHelp(this.grpFontSelect, ((bool)(resources.GetObject("grpFontSelect.ShowHelp"))));
      // 
      // baseTableLayoutPanel1
      // 
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.Controls.Add(this.spinEditSQLText, 3, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.spinEditGrid, 3, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl3, 2, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl4, 0, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl1, 2, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.fontEditGrid, 1, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.fontEditSQLText, 1, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.btnRestoreFonts, 0, 2);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
      // 
      // spinEditSQLText
      // 
      resources.ApplyResources(this.spinEditSQLText, "spinEditSQLText");
      this.spinEditSQLText.Name = "spinEditSQLText";
      this.spinEditSQLText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditSQLText.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.spinEditSQLText.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
      this.hpOptions.SetShowHelp(this.spinEditSQLText, ((bool)(resources.GetObject("spinEditSQLText.ShowHelp"))));
      // 
      // spinEditGrid
      // 
      resources.ApplyResources(this.spinEditGrid, "spinEditGrid");
      this.spinEditGrid.Name = "spinEditGrid";
      this.spinEditGrid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEditGrid.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
      this.spinEditGrid.Properties.MinValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
      this.hpOptions.SetShowHelp(this.spinEditGrid, ((bool)(resources.GetObject("spinEditGrid.ShowHelp"))));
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
      // labelControl1
      // 
      resources.ApplyResources(this.labelControl1, "labelControl1");
      this.labelControl1.Name = "labelControl1";
      this.hpOptions.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
      // 
      // labelControl2
      // 
      resources.ApplyResources(this.labelControl2, "labelControl2");
      this.labelControl2.Name = "labelControl2";
      this.hpOptions.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
      // 
      // fontEditGrid
      // 
      resources.ApplyResources(this.fontEditGrid, "fontEditGrid");
      this.fontEditGrid.Name = "fontEditGrid";
      this.fontEditGrid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fontEditGrid.Properties.Buttons"))))});
      this.hpOptions.SetShowHelp(this.fontEditGrid, ((bool)(resources.GetObject("fontEditGrid.ShowHelp"))));
      // 
      // fontEditSQLText
      // 
      resources.ApplyResources(this.fontEditSQLText, "fontEditSQLText");
      this.fontEditSQLText.Name = "fontEditSQLText";
      this.fontEditSQLText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("fontEditSQLText.Properties.Buttons"))))});
      this.hpOptions.SetShowHelp(this.fontEditSQLText, ((bool)(resources.GetObject("fontEditSQLText.ShowHelp"))));
      // 
      // btnRestoreFonts
      // 
      resources.ApplyResources(this.btnRestoreFonts, "btnRestoreFonts");
      this.baseTableLayoutPanel1.SetColumnSpan(this.btnRestoreFonts, 4);
      this.btnRestoreFonts.Name = "btnRestoreFonts";
      this.hpOptions.SetShowHelp(this.btnRestoreFonts, ((bool)(resources.GetObject("btnRestoreFonts.ShowHelp"))));
      this.btnRestoreFonts.Click += new System.EventHandler(this.btnRestoreFonts_Click);
      // 
      // hypViewPlan
      // 
      resources.ApplyResources(this.hypViewPlan, "hypViewPlan");
      this.hypViewPlan.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypViewPlan.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hypViewPlan.Name = "hypViewPlan";
      this.hypViewPlan.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypViewPlan.Properties.Appearance.BackColor")));
      this.hypViewPlan.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypViewPlan.Properties.Appearance.Font")));
      this.hypViewPlan.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypViewPlan.Properties.Appearance.ForeColor")));
      this.hypViewPlan.Properties.Appearance.Options.UseBackColor = true;
      this.hypViewPlan.Properties.Appearance.Options.UseFont = true;
      this.hypViewPlan.Properties.Appearance.Options.UseForeColor = true;
      this.hypViewPlan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypViewPlan.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hpOptions.SetShowHelp(this.hypViewPlan, ((bool)(resources.GetObject("hypViewPlan.ShowHelp"))));
      this.hypViewPlan.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypViewPlan_OpenLink);
      // 
      // baseTableLayoutPanel3
      // 
      resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
      this.baseTableLayoutPanel3.Controls.Add(this.grpFontSelect, 0, 1);
      this.baseTableLayoutPanel3.Controls.Add(this.grpLanguage, 0, 0);
      this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
      this.hpOptions.SetShowHelp(this.baseTableLayoutPanel3, ((bool)(resources.GetObject("baseTableLayoutPanel3.ShowHelp"))));
      // 
      // ucPrefCommAppearance
      // 
      this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefCommAppearance.Appearance.Font")));
      this.Appearance.Options.UseFont = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.baseTableLayoutPanel3);
      this.MinimumSize = new System.Drawing.Size(0, 460);
      this.Name = "ucPrefCommAppearance";
      this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.Controls.SetChildIndex(this.grpContent, 0);
      this.Controls.SetChildIndex(this.pnlSpace, 0);
      this.Controls.SetChildIndex(this.baseTableLayoutPanel3, 0);
      ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grpLanguage)).EndInit();
      this.grpLanguage.ResumeLayout(false);
      this.grpLanguage.PerformLayout();
      this.baseTableLayoutPanel2.ResumeLayout(false);
      this.baseTableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grpFontSelect)).EndInit();
      this.grpFontSelect.ResumeLayout(false);
      this.grpFontSelect.PerformLayout();
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSQLText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGrid.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fontEditGrid.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fontEditSQLText.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.hypViewPlan.Properties)).EndInit();
      this.baseTableLayoutPanel3.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpLanguage;
    private DevExpress.XtraEditors.LabelControl lblLanguageUsedInReports;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpFontSelect;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.SpinEdit spinEditGrid;
    private DevExpress.XtraEditors.FontEdit fontEditGrid;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SpinEdit spinEditSQLText;
    private DevExpress.XtraEditors.FontEdit fontEditSQLText;
    private System.Windows.Forms.Label lblSQLabWarningLoad;
    private Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector ucLanguageSelector_ForReport;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRestoreFonts;
    private System.Windows.Forms.HelpProvider hpOptions;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hypViewPlan;
    private Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector ucLanguageSelector_ForApplication;
    private DevExpress.XtraEditors.LabelControl lblLanguageUsedInApplication;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
  }
}
