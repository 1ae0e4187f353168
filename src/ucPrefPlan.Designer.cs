namespace Quest.Tuning.Oracle.Common
{
    partial class ucPrefPlan
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labWarning;
        private DevExpress.XtraEditors.SpinEdit speFullTableScan;
        private DevExpress.XtraEditors.CheckEdit chkJoinText;
        private DevExpress.XtraEditors.PanelControl pnlQExplain;
        private System.Windows.Forms.HelpProvider hpOptions;
        private System.Windows.Forms.Label lblPlanComparisonWarning;
        private DevExpress.XtraEditors.SpinEdit edtPlanComparisonWarningPercentage;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefPlan));
            this.labWarning = new System.Windows.Forms.Label();
            this.speFullTableScan = new DevExpress.XtraEditors.SpinEdit();
            this.chkJoinText = new DevExpress.XtraEditors.CheckEdit();
            this.pnlQExplain = new DevExpress.XtraEditors.PanelControl();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.lblPlanComparisonWarning = new System.Windows.Forms.Label();
            this.edtPlanComparisonWarningPercentage = new DevExpress.XtraEditors.SpinEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speFullTableScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkJoinText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQExplain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPlanComparisonWarningPercentage.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grpContent.AppearanceCaption.GradientMode")));
            this.grpContent.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("grpContent.AppearanceCaption.Image")));
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grpContent.Controls.Add(this.baseTableLayoutPanel1);
            this.hpOptions.SetHelpKeyword(this.grpContent, resources.GetString("grpContent.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.grpContent, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grpContent.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.grpContent, resources.GetString("grpContent.HelpString"));
            this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pnlSpace.Appearance.GradientMode")));
            this.pnlSpace.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlSpace.Appearance.Image")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            this.hpOptions.SetHelpKeyword(this.pnlSpace, resources.GetString("pnlSpace.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.pnlSpace, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlSpace.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.pnlSpace, resources.GetString("pnlSpace.HelpString"));
            this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // labWarning
            // 
            resources.ApplyResources(this.labWarning, "labWarning");
            this.labWarning.BackColor = System.Drawing.Color.Transparent;
            this.hpOptions.SetHelpKeyword(this.labWarning, resources.GetString("labWarning.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.labWarning, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("labWarning.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.labWarning, resources.GetString("labWarning.HelpString"));
            this.labWarning.Name = "labWarning";
            this.hpOptions.SetShowHelp(this.labWarning, ((bool)(resources.GetObject("labWarning.ShowHelp"))));
            // 
            // speFullTableScan
            // 
            resources.ApplyResources(this.speFullTableScan, "speFullTableScan");
            this.hpOptions.SetHelpKeyword(this.speFullTableScan, resources.GetString("speFullTableScan.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.speFullTableScan, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("speFullTableScan.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.speFullTableScan, resources.GetString("speFullTableScan.HelpString"));
            this.speFullTableScan.Name = "speFullTableScan";
            this.speFullTableScan.Properties.AccessibleDescription = resources.GetString("speFullTableScan.Properties.AccessibleDescription");
            this.speFullTableScan.Properties.AccessibleName = resources.GetString("speFullTableScan.Properties.AccessibleName");
            this.speFullTableScan.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("speFullTableScan.Properties.Appearance.BackColor")));
            this.speFullTableScan.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("speFullTableScan.Properties.Appearance.GradientMode")));
            this.speFullTableScan.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("speFullTableScan.Properties.Appearance.Image")));
            this.speFullTableScan.Properties.Appearance.Options.UseBackColor = true;
            this.speFullTableScan.Properties.AutoHeight = ((bool)(resources.GetObject("speFullTableScan.Properties.AutoHeight")));
            this.speFullTableScan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speFullTableScan.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("speFullTableScan.Properties.Mask.AutoComplete")));
            this.speFullTableScan.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("speFullTableScan.Properties.Mask.BeepOnError")));
            this.speFullTableScan.Properties.Mask.EditMask = resources.GetString("speFullTableScan.Properties.Mask.EditMask");
            this.speFullTableScan.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("speFullTableScan.Properties.Mask.IgnoreMaskBlank")));
            this.speFullTableScan.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("speFullTableScan.Properties.Mask.MaskType")));
            this.speFullTableScan.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("speFullTableScan.Properties.Mask.PlaceHolder")));
            this.speFullTableScan.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("speFullTableScan.Properties.Mask.SaveLiteral")));
            this.speFullTableScan.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("speFullTableScan.Properties.Mask.ShowPlaceHolders")));
            this.speFullTableScan.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speFullTableScan.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speFullTableScan.Properties.MaxLength = -1;
            this.speFullTableScan.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.speFullTableScan.Properties.NullValuePrompt = resources.GetString("speFullTableScan.Properties.NullValuePrompt");
            this.speFullTableScan.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("speFullTableScan.Properties.NullValuePromptShowForEmptyValue")));
            this.hpOptions.SetShowHelp(this.speFullTableScan, ((bool)(resources.GetObject("speFullTableScan.ShowHelp"))));
            // 
            // chkJoinText
            // 
            resources.ApplyResources(this.chkJoinText, "chkJoinText");
            this.baseTableLayoutPanel1.SetColumnSpan(this.chkJoinText, 2);
            this.hpOptions.SetHelpKeyword(this.chkJoinText, resources.GetString("chkJoinText.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.chkJoinText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkJoinText.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.chkJoinText, resources.GetString("chkJoinText.HelpString"));
            this.chkJoinText.Name = "chkJoinText";
            this.chkJoinText.Properties.AccessibleDescription = resources.GetString("chkJoinText.Properties.AccessibleDescription");
            this.chkJoinText.Properties.AccessibleName = resources.GetString("chkJoinText.Properties.AccessibleName");
            this.chkJoinText.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("chkJoinText.Properties.Appearance.GradientMode")));
            this.chkJoinText.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("chkJoinText.Properties.Appearance.Image")));
            this.chkJoinText.Properties.Appearance.Options.UseFont = true;
            this.chkJoinText.Properties.Appearance.Options.UseTextOptions = true;
            this.chkJoinText.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkJoinText.Properties.AutoHeight = ((bool)(resources.GetObject("chkJoinText.Properties.AutoHeight")));
            this.chkJoinText.Properties.Caption = resources.GetString("chkJoinText.Properties.Caption");
            this.chkJoinText.Properties.DisplayValueChecked = resources.GetString("chkJoinText.Properties.DisplayValueChecked");
            this.chkJoinText.Properties.DisplayValueGrayed = resources.GetString("chkJoinText.Properties.DisplayValueGrayed");
            this.chkJoinText.Properties.DisplayValueUnchecked = resources.GetString("chkJoinText.Properties.DisplayValueUnchecked");
            this.hpOptions.SetShowHelp(this.chkJoinText, ((bool)(resources.GetObject("chkJoinText.ShowHelp"))));
            // 
            // pnlQExplain
            // 
            resources.ApplyResources(this.pnlQExplain, "pnlQExplain");
            this.pnlQExplain.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlQExplain.Appearance.BackColor")));
            this.pnlQExplain.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pnlQExplain.Appearance.GradientMode")));
            this.pnlQExplain.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlQExplain.Appearance.Image")));
            this.pnlQExplain.Appearance.Options.UseBackColor = true;
            this.pnlQExplain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel1.SetColumnSpan(this.pnlQExplain, 2);
            this.hpOptions.SetHelpKeyword(this.pnlQExplain, resources.GetString("pnlQExplain.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.pnlQExplain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlQExplain.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.pnlQExplain, resources.GetString("pnlQExplain.HelpString"));
            this.pnlQExplain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlQExplain.LookAndFeel.UseWindowsXPTheme = true;
            this.pnlQExplain.Name = "pnlQExplain";
            this.hpOptions.SetShowHelp(this.pnlQExplain, ((bool)(resources.GetObject("pnlQExplain.ShowHelp"))));
            this.pnlQExplain.TabStop = true;
            // 
            // hpOptions
            // 
            resources.ApplyResources(this.hpOptions, "hpOptions");
            // 
            // lblPlanComparisonWarning
            // 
            resources.ApplyResources(this.lblPlanComparisonWarning, "lblPlanComparisonWarning");
            this.lblPlanComparisonWarning.BackColor = System.Drawing.Color.Transparent;
            this.hpOptions.SetHelpKeyword(this.lblPlanComparisonWarning, resources.GetString("lblPlanComparisonWarning.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.lblPlanComparisonWarning, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlanComparisonWarning.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.lblPlanComparisonWarning, resources.GetString("lblPlanComparisonWarning.HelpString"));
            this.lblPlanComparisonWarning.Name = "lblPlanComparisonWarning";
            this.hpOptions.SetShowHelp(this.lblPlanComparisonWarning, ((bool)(resources.GetObject("lblPlanComparisonWarning.ShowHelp"))));
            // 
            // edtPlanComparisonWarningPercentage
            // 
            resources.ApplyResources(this.edtPlanComparisonWarningPercentage, "edtPlanComparisonWarningPercentage");
            this.hpOptions.SetHelpKeyword(this.edtPlanComparisonWarningPercentage, resources.GetString("edtPlanComparisonWarningPercentage.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.edtPlanComparisonWarningPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("edtPlanComparisonWarningPercentage.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.edtPlanComparisonWarningPercentage, resources.GetString("edtPlanComparisonWarningPercentage.HelpString"));
            this.edtPlanComparisonWarningPercentage.Name = "edtPlanComparisonWarningPercentage";
            this.edtPlanComparisonWarningPercentage.Properties.AccessibleDescription = resources.GetString("edtPlanComparisonWarningPercentage.Properties.AccessibleDescription");
            this.edtPlanComparisonWarningPercentage.Properties.AccessibleName = resources.GetString("edtPlanComparisonWarningPercentage.Properties.AccessibleName");
            this.edtPlanComparisonWarningPercentage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Appearance.BackColor")));
            this.edtPlanComparisonWarningPercentage.Properties.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Appearance.GradientMode")));
            this.edtPlanComparisonWarningPercentage.Properties.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Appearance.Image")));
            this.edtPlanComparisonWarningPercentage.Properties.Appearance.Options.UseBackColor = true;
            this.edtPlanComparisonWarningPercentage.Properties.AutoHeight = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.AutoHeight")));
            this.edtPlanComparisonWarningPercentage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPlanComparisonWarningPercentage.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edtPlanComparisonWarningPercentage.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.AutoComplete")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.BeepOnError")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.EditMask = resources.GetString("edtPlanComparisonWarningPercentage.Properties.Mask.EditMask");
            this.edtPlanComparisonWarningPercentage.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.IgnoreMaskBlank")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.MaskType")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.PlaceHolder")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.SaveLiteral")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.ShowPlaceHolders")));
            this.edtPlanComparisonWarningPercentage.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtPlanComparisonWarningPercentage.Properties.MaxLength = 3;
            this.edtPlanComparisonWarningPercentage.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.edtPlanComparisonWarningPercentage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.edtPlanComparisonWarningPercentage.Properties.NullValuePrompt = resources.GetString("edtPlanComparisonWarningPercentage.Properties.NullValuePrompt");
            this.edtPlanComparisonWarningPercentage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.Properties.NullValuePromptShowForEmptyValue")));
            this.hpOptions.SetShowHelp(this.edtPlanComparisonWarningPercentage, ((bool)(resources.GetObject("edtPlanComparisonWarningPercentage.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.pnlQExplain, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.labWarning, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.chkJoinText, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblPlanComparisonWarning, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.speFullTableScan, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.edtPlanComparisonWarningPercentage, 1, 1);
            this.hpOptions.SetHelpKeyword(this.baseTableLayoutPanel1, resources.GetString("baseTableLayoutPanel1.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this.baseTableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("baseTableLayoutPanel1.HelpNavigator"))));
            this.hpOptions.SetHelpString(this.baseTableLayoutPanel1, resources.GetString("baseTableLayoutPanel1.HelpString"));
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // ucPrefPlan
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefPlan.Appearance.Font")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ucPrefPlan.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("ucPrefPlan.Appearance.Image")));
            this.Appearance.Options.UseFont = true;
            this.hpOptions.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.hpOptions.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.hpOptions.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ucPrefPlan";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speFullTableScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkJoinText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlQExplain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPlanComparisonWarningPercentage.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
