using System;
using Quest.Tuning.Common;
using System.Windows.Forms;
using Quest.Tuning.MessageBox;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    public class ucPrefBaseScanOpt : Quest.Tuning.Preferences.ucPrefBase
    {
        private System.ComponentModel.IContainer components;
        private HelpProvider hpSQLScanOption;
        private Panel pnlContentForFixTabBug;
        private TableLayoutPanel tlpContent;
        protected CheckEdit chkSkipComments;
        protected CheckEdit chkWholeWord;
        protected CheckEdit chkSkipDual;
        protected CheckEdit chkScanJob;
        protected SpinEdit speNumOfSkipChar;
        protected LabelControl labCharSkipped;
        private TableLayoutPanel tlpSkipCharOptions;
        protected Quest.Tuning.Common.DevExpressCtrls.DevExpressComboBoxEdit cmbContinChar;
        protected LabelControl lblContinChar;

        protected string SkipCharacterEditorValue
        {
            get
            {
                return cmbContinChar.SelectedIndex == 0 ? string.Empty : cmbContinChar.Text;
            }
            set
            {
                cmbContinChar.Text = value == string.Empty ? rsOracleCommon.DoNotSkip : value;
            }
        }

        public int NumOfSkipCharEditorValue
        {
            get
            {
                decimal Value = new decimal();
                Value = speNumOfSkipChar.Value;

                if (speNumOfSkipChar.Value < speNumOfSkipChar.Properties.MinValue)
                {
                    Value = speNumOfSkipChar.Properties.MinValue;
                }
                else if (speNumOfSkipChar.Value > speNumOfSkipChar.Properties.MaxValue)
                {
                    Value = speNumOfSkipChar.Properties.MaxValue;
                }
                return Convert.ToInt32(Value);
            }
        }

        public ucPrefBaseScanOpt()
        {
            InitializeComponent();
            InitUI();
        }

        private void initHelp()
        {
            hpSQLScanOption.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(this.hpSQLScanOption, this, HelpTopics.Pref_Scanner_Options);
        }

        /// <summary>
        /// 
        /// Any initial logic (like hide/show some features) should go into this method
        /// 
        /// The whole logic for this UC should go here: editors values
        /// should be filled and everything else from the UI should be set up here.
        /// 
        /// If there is the need of another UserCtrl implementing Datbase type scanner
        /// options it should be handle here.
        /// 
        /// </summary>
        protected virtual void InitUI()
        {
        }

        public override bool LoadSetting(out string aErrMsg)
        {
            throw new Exception(rcMessageDialog.LoadSettingShouldBeImplementByChild);
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            throw new Exception(rcMessageDialog.SaveSettingShouldBeImplementByChild);
        }

        public Control GetContent()
        {
            return this.pnlContentForFixTabBug;
        }

        private void ucPrefBaseScanOpt_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
                initHelp();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefBaseScanOpt));
            this.chkSkipComments = new DevExpress.XtraEditors.CheckEdit();
            this.chkWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.labCharSkipped = new DevExpress.XtraEditors.LabelControl();
            this.speNumOfSkipChar = new DevExpress.XtraEditors.SpinEdit();
            this.chkSkipDual = new DevExpress.XtraEditors.CheckEdit();
            this.chkScanJob = new DevExpress.XtraEditors.CheckEdit();
            this.hpSQLScanOption = new System.Windows.Forms.HelpProvider();
            this.pnlContentForFixTabBug = new System.Windows.Forms.Panel();
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.tlpSkipCharOptions = new System.Windows.Forms.TableLayoutPanel();
            this.cmbContinChar = new Quest.Tuning.Common.DevExpressCtrls.DevExpressComboBoxEdit();
            this.lblContinChar = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumOfSkipChar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipDual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanJob.Properties)).BeginInit();
            this.pnlContentForFixTabBug.SuspendLayout();
            this.tlpContent.SuspendLayout();
            this.tlpSkipCharOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContinChar.Properties)).BeginInit();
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
            this.grpContent.Controls.Add(this.pnlContentForFixTabBug);
            this.grpContent.MinimumSize = new System.Drawing.Size(0, 460);
            this.hpSQLScanOption.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpSQLScanOption.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // chkSkipComments
            // 
            resources.ApplyResources(this.chkSkipComments, "chkSkipComments");
            this.chkSkipComments.Name = "chkSkipComments";
            this.chkSkipComments.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipComments.Properties.Appearance.Font")));
            this.chkSkipComments.Properties.Appearance.Options.UseFont = true;
            this.chkSkipComments.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSkipComments.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSkipComments.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipComments.Properties.AppearanceDisabled.Font")));
            this.chkSkipComments.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSkipComments.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipComments.Properties.AppearanceFocused.Font")));
            this.chkSkipComments.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSkipComments.Properties.Caption = resources.GetString("chkSkipComments.Properties.Caption");
            this.hpSQLScanOption.SetShowHelp(this.chkSkipComments, ((bool)(resources.GetObject("chkSkipComments.ShowHelp"))));
            // 
            // chkWholeWord
            // 
            resources.ApplyResources(this.chkWholeWord, "chkWholeWord");
            this.chkWholeWord.Name = "chkWholeWord";
            this.chkWholeWord.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkWholeWord.Properties.Appearance.Font")));
            this.chkWholeWord.Properties.Appearance.Options.UseFont = true;
            this.chkWholeWord.Properties.Appearance.Options.UseTextOptions = true;
            this.chkWholeWord.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkWholeWord.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkWholeWord.Properties.AppearanceDisabled.Font")));
            this.chkWholeWord.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkWholeWord.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkWholeWord.Properties.AppearanceFocused.Font")));
            this.chkWholeWord.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkWholeWord.Properties.Caption = resources.GetString("chkWholeWord.Properties.Caption");
            this.hpSQLScanOption.SetShowHelp(this.chkWholeWord, ((bool)(resources.GetObject("chkWholeWord.ShowHelp"))));
            // 
            // labCharSkipped
            // 
            this.labCharSkipped.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labCharSkipped.Appearance.Font")));
            resources.ApplyResources(this.labCharSkipped, "labCharSkipped");
            this.labCharSkipped.Name = "labCharSkipped";
            this.hpSQLScanOption.SetShowHelp(this.labCharSkipped, ((bool)(resources.GetObject("labCharSkipped.ShowHelp"))));
            // 
            // speNumOfSkipChar
            // 
            resources.ApplyResources(this.speNumOfSkipChar, "speNumOfSkipChar");
            this.speNumOfSkipChar.Name = "speNumOfSkipChar";
            this.speNumOfSkipChar.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("speNumOfSkipChar.Properties.Appearance.Font")));
            this.speNumOfSkipChar.Properties.Appearance.Options.UseFont = true;
            this.speNumOfSkipChar.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("speNumOfSkipChar.Properties.AppearanceDisabled.Font")));
            this.speNumOfSkipChar.Properties.AppearanceDisabled.Options.UseFont = true;
            this.speNumOfSkipChar.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("speNumOfSkipChar.Properties.AppearanceFocused.Font")));
            this.speNumOfSkipChar.Properties.AppearanceFocused.Options.UseFont = true;
            this.speNumOfSkipChar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speNumOfSkipChar.Properties.IsFloatValue = false;
            this.speNumOfSkipChar.Properties.Mask.EditMask = resources.GetString("speNumOfSkipChar.Properties.Mask.EditMask");
            this.speNumOfSkipChar.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speNumOfSkipChar.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speNumOfSkipChar.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.hpSQLScanOption.SetShowHelp(this.speNumOfSkipChar, ((bool)(resources.GetObject("speNumOfSkipChar.ShowHelp"))));
            // 
            // chkSkipDual
            // 
            resources.ApplyResources(this.chkSkipDual, "chkSkipDual");
            this.chkSkipDual.Name = "chkSkipDual";
            this.chkSkipDual.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipDual.Properties.Appearance.Font")));
            this.chkSkipDual.Properties.Appearance.Options.UseFont = true;
            this.chkSkipDual.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSkipDual.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSkipDual.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipDual.Properties.AppearanceDisabled.Font")));
            this.chkSkipDual.Properties.AppearanceDisabled.Options.UseFont = true;
            this.chkSkipDual.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("chkSkipDual.Properties.AppearanceFocused.Font")));
            this.chkSkipDual.Properties.AppearanceFocused.Options.UseFont = true;
            this.chkSkipDual.Properties.Caption = resources.GetString("chkSkipDual.Properties.Caption");
            this.hpSQLScanOption.SetShowHelp(this.chkSkipDual, ((bool)(resources.GetObject("chkSkipDual.ShowHelp"))));
            // 
            // chkScanJob
            // 
            resources.ApplyResources(this.chkScanJob, "chkScanJob");
            this.chkScanJob.Name = "chkScanJob";
            this.chkScanJob.Properties.Appearance.Options.UseFont = true;
            this.chkScanJob.Properties.Appearance.Options.UseTextOptions = true;
            this.chkScanJob.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkScanJob.Properties.Caption = resources.GetString("chkScanJob.Properties.Caption");
            this.hpSQLScanOption.SetShowHelp(this.chkScanJob, ((bool)(resources.GetObject("chkScanJob.ShowHelp"))));
            // 
            // pnlContentForFixTabBug
            // 
            resources.ApplyResources(this.pnlContentForFixTabBug, "pnlContentForFixTabBug");
            this.pnlContentForFixTabBug.Controls.Add(this.tlpContent);
            this.pnlContentForFixTabBug.Name = "pnlContentForFixTabBug";
            this.hpSQLScanOption.SetShowHelp(this.pnlContentForFixTabBug, ((bool)(resources.GetObject("pnlContentForFixTabBug.ShowHelp"))));
            // 
            // tlpContent
            // 
            resources.ApplyResources(this.tlpContent, "tlpContent");
            this.tlpContent.Controls.Add(this.labCharSkipped, 0, 4);
            this.tlpContent.Controls.Add(this.speNumOfSkipChar, 0, 5);
            this.tlpContent.Controls.Add(this.tlpSkipCharOptions, 0, 6);
            this.tlpContent.Controls.Add(this.chkScanJob, 0, 0);
            this.tlpContent.Controls.Add(this.chkSkipComments, 0, 1);
            this.tlpContent.Controls.Add(this.chkSkipDual, 0, 2);
            this.tlpContent.Controls.Add(this.chkWholeWord, 0, 3);
            this.tlpContent.Name = "tlpContent";
            this.hpSQLScanOption.SetShowHelp(this.tlpContent, ((bool)(resources.GetObject("tlpContent.ShowHelp"))));
            // 
            // tlpSkipCharOptions
            // 
            resources.ApplyResources(this.tlpSkipCharOptions, "tlpSkipCharOptions");
            this.tlpSkipCharOptions.Controls.Add(this.cmbContinChar, 2, 0);
            this.tlpSkipCharOptions.Controls.Add(this.lblContinChar, 0, 0);
            this.tlpSkipCharOptions.Name = "tlpSkipCharOptions";
            this.hpSQLScanOption.SetShowHelp(this.tlpSkipCharOptions, ((bool)(resources.GetObject("tlpSkipCharOptions.ShowHelp"))));
            // 
            // cmbContinChar
            // 
            resources.ApplyResources(this.cmbContinChar, "cmbContinChar");
            this.cmbContinChar.Name = "cmbContinChar";
            this.cmbContinChar.Properties.Appearance.Options.UseFont = true;
            this.cmbContinChar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbContinChar.Properties.Buttons"))))});
            this.cmbContinChar.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbContinChar.Properties.Items"),
            resources.GetString("cmbContinChar.Properties.Items1"),
            resources.GetString("cmbContinChar.Properties.Items2")});
            this.cmbContinChar.Properties.MaxLength = 1;
            this.hpSQLScanOption.SetShowHelp(this.cmbContinChar, ((bool)(resources.GetObject("cmbContinChar.ShowHelp"))));
            // 
            // lblContinChar
            // 
            resources.ApplyResources(this.lblContinChar, "lblContinChar");
            this.lblContinChar.Name = "lblContinChar";
            this.hpSQLScanOption.SetShowHelp(this.lblContinChar, ((bool)(resources.GetObject("lblContinChar.ShowHelp"))));            
            // 
            // ucPrefBaseScanOpt
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefBaseScanOpt.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(0, 460);
            this.Name = "ucPrefBaseScanOpt";
            this.hpSQLScanOption.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucPrefBaseScanOpt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speNumOfSkipChar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSkipDual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanJob.Properties)).EndInit();
            this.pnlContentForFixTabBug.ResumeLayout(false);
            this.pnlContentForFixTabBug.PerformLayout();
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.tlpSkipCharOptions.ResumeLayout(false);
            this.tlpSkipCharOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbContinChar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
