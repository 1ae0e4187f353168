/*
 * Shows a fixed-size dialog that asks for the application's default language. The constructor
 * builds the layout, retitles the form and preselects "en-US". The OK button closes the dialog
 * with DialogResult.OK, after which the caller reads SelectedLanguage.
 */
using System.Drawing;
using System.Windows.Forms;

using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace Quest.Tuning.Oracle.Common
{
    public class frmLanguageSelector : BaseXtraForm
    {

        /// <summary>
        /// Window class style flag ORed in by CreateParams to disable the title-bar close button.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        private DevExpress.XtraEditors.PanelControl panSelectMigrateType;
        private DevExpress.XtraEditors.GroupControl grpDefaultLangaugeSetting;
        private DevExpress.XtraEditors.PanelControl pnlSelectMigrateType;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector ucLanguageSelector1;
        private DevExpress.XtraEditors.LabelControl lblIntroduction;
        private System.ComponentModel.IContainer components;

        public frmLanguageSelector()
        {
            InitializeComponent();

            // Overrides the designer's literal title, so it must run after InitializeComponent.
            Text = rsOracleCommon.LanguageSetting;
            // Default selection, so SelectedLanguage has a value even if the user changes nothing.
            ucLanguageSelector1.lkpLanguage.EditValue = "en-US";
        }

        public string SelectedLanguage
        {
            get
            {
                // Expects a non-null EditValue.
                return this.ucLanguageSelector1.lkpLanguage.EditValue.ToString();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCp = base.CreateParams;
                // Keeps the base class styles and adds only the no-close flag.
                myCp.ClassStyle = myCp.ClassStyle | CP_NOCLOSE_BUTTON;
                return myCp;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions languageDropDownOptions1 = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector.LanguageDropDownOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLanguageSelector));
            this.panSelectMigrateType = new DevExpress.XtraEditors.PanelControl();
            this.grpDefaultLangaugeSetting = new DevExpress.XtraEditors.GroupControl();
            this.ucLanguageSelector1 = new Quest.Tuning.Common.CommonUserCtrls.ucLanguageSelector();
            this.lblIntroduction = new DevExpress.XtraEditors.LabelControl();
            this.pnlSelectMigrateType = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMigrateType)).BeginInit();
            this.panSelectMigrateType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultLangaugeSetting)).BeginInit();
            this.grpDefaultLangaugeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectMigrateType)).BeginInit();
            this.pnlSelectMigrateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSelectMigrateType
            // 
            this.panSelectMigrateType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panSelectMigrateType.Controls.Add(this.grpDefaultLangaugeSetting);
            this.panSelectMigrateType.Controls.Add(this.pnlSelectMigrateType);
            this.panSelectMigrateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSelectMigrateType.Location = new System.Drawing.Point(8, 8);
            this.panSelectMigrateType.Name = "panSelectMigrateType";
            this.panSelectMigrateType.Size = new System.Drawing.Size(304, 169);
            this.panSelectMigrateType.TabIndex = 11;
            // 
            // grpDefaultLangaugeSetting
            // 
            this.grpDefaultLangaugeSetting.Controls.Add(this.ucLanguageSelector1);
            this.grpDefaultLangaugeSetting.Controls.Add(this.lblIntroduction);
            this.grpDefaultLangaugeSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDefaultLangaugeSetting.Location = new System.Drawing.Point(0, 0);
            this.grpDefaultLangaugeSetting.Name = "grpDefaultLangaugeSetting";
            this.grpDefaultLangaugeSetting.Size = new System.Drawing.Size(304, 138);
            this.grpDefaultLangaugeSetting.TabIndex = 0;
            this.grpDefaultLangaugeSetting.Text = "Default Language Setting";
            // 
            // ucLanguageSelector1
            // 
            this.ucLanguageSelector1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            languageDropDownOptions1.All = false;
            languageDropDownOptions1.Japanese = false;
            languageDropDownOptions1.Korean = false;
            this.ucLanguageSelector1.DisplayLanguages = languageDropDownOptions1;
            this.ucLanguageSelector1.Location = new System.Drawing.Point(33, 69);
            this.ucLanguageSelector1.Name = "ucLanguageSelector1";
            this.ucLanguageSelector1.Size = new System.Drawing.Size(236, 20);
            this.ucLanguageSelector1.TabIndex = 8;
            // 
            // lblIntroduction
            // 
            this.lblIntroduction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIntroduction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblIntroduction.Location = new System.Drawing.Point(13, 38);
            this.lblIntroduction.Name = "lblIntroduction";
            this.lblIntroduction.Size = new System.Drawing.Size(268, 13);
            this.lblIntroduction.TabIndex = 7;
            this.lblIntroduction.Text = "Select the default lanauge to be used in the application: ";
            // 
            // pnlSelectMigrateType
            // 
            this.pnlSelectMigrateType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSelectMigrateType.Controls.Add(this.btnOK);
            this.pnlSelectMigrateType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSelectMigrateType.Location = new System.Drawing.Point(0, 138);
            this.pnlSelectMigrateType.Name = "pnlSelectMigrateType";
            this.pnlSelectMigrateType.Size = new System.Drawing.Size(304, 31);
            this.pnlSelectMigrateType.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(226, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            // 
            // frmLanguageSelector
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 185);
            this.Controls.Add(this.panSelectMigrateType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLanguageSelector";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Language Setting";
            ((System.ComponentModel.ISupportInitialize)(this.panSelectMigrateType)).EndInit();
            this.panSelectMigrateType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDefaultLangaugeSetting)).EndInit();
            this.grpDefaultLangaugeSetting.ResumeLayout(false);
            this.grpDefaultLangaugeSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSelectMigrateType)).EndInit();
            this.pnlSelectMigrateType.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
