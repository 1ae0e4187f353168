/*
 * Shows a single check box that sets whether the user is asked about the Oracle licensing
 * agreement. The constructor sets the box from TParaComm.Instance.AskForOracleLicensingAgreement,
 * and SaveSetting writes it back. The box is checked when the flag is false, so "checked" means
 * "do not ask".
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.DebugLog;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    public class ucPrefOracleLicense : Quest.Tuning.Preferences.ucPrefBase
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        public ucPrefOracleLicense()
        {
            InitializeComponent();
            // Inverted on load: a flag value of true leaves the box unchecked.
            this.checkEdit1.Checked = !TParaComm.Instance.AskForOracleLicensingAgreement;
            checkEdit1.Enabled = true;
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        public override bool SaveSetting(out string aErrMsg)
        {
            aErrMsg = string.Empty;
            TLogMessage.SendLog(LogCategory.PreferenceDebugUC, "General options: Save settings");
            try
            {
                // Inverted again on save, so a box the user did not change stores the same flag
                // value it had on load.
                TParaComm.Instance.AskForOracleLicensingAgreement = !this.checkEdit1.Checked;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception while assigning is logged and reported as false with its message
                // in aErrMsg.
                TLogMessage.SendException(LogCategory.PreferenceDebugUC, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base class
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefOracleLicense));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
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
            this.grpContent.Controls.Add(this.checkEdit1);
            this.grpContent.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.grpContent, "grpContent");
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit1.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // ucPrefOracleLicense
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefOracleLicense.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(0, 460);
            this.Name = "ucPrefOracleLicense";
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
