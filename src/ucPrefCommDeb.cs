/*
 * Lets the user edit the debug-logging preferences: the log file path and name, the maximum file
 * size, the number of files, a support email address and whether to write to a log file at all.
 * LoadSetting copies each value from the shared TParaComm.Instance into its control. ValidateInput
 * checks the edited values and puts focus on the first bad control. SaveSetting writes the values
 * back to TParaComm.Instance and persists them, but only when SettingChanged finds a difference.
 * The Browse button fills the path box from a folder dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.DebugLog;
using System.IO;


namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Preference page built on ucPrefBase; it overrides the base load, validate and save hooks.
    /// </summary>
    public class ucPrefCommDeb : Quest.Tuning.Preferences.ucPrefBase
    {
        #region UI parts
        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CheckEdit chkLogToFile;
        private DevExpress.XtraEditors.TextEdit edtEmail;
        private System.Windows.Forms.Label labEmail;
        private System.Windows.Forms.Label labTotal;
        private System.Windows.Forms.Label labSize;
        private DevExpress.XtraEditors.TextEdit edtName;
        private DevExpress.XtraEditors.TextEdit edtPath;
        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.Label labPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.SimpleButton btnBrowse;
        /// <summary>
        /// Spin editor for the log file size, limited in InitializeComponent to 10 through 5000,
        /// with a default of 10.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speSize;
        /// <summary>
        /// Spin editor for the number of log files, limited in InitializeComponent to 1 through 5,
        /// with a default of 1.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit speTotal;
        private System.Windows.Forms.Label labSizeHint;
        private System.Windows.Forms.Label labTotalHint;
        /// <summary>
        /// Holds every control except the Write to Log File check box, which sits in panelControl1
        /// above it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlDebugInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        #endregion UI parts

        /// <summary>
        /// Construct a new object
        /// </summary>
        public ucPrefCommDeb()
        {
            InitializeComponent();
            // Shows the panel of path, size, count and email fields as soon as the page is built.
            pnlDebugInfo.Visible = true;
        }

        /// <summary>
        /// Fills the controls from TParaComm.Instance; any exception is logged and returned as
        /// false with its message in aErrMsg.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.PreferenceDebugUC, "Common debug uc: Load Setting");
                // Text values are trimmed on load, and SettingChanged compares against trimmed
                // text as well.
                this.edtPath.Text = TParaComm.Instance.LogFilePath.Trim();
                this.edtName.Text = TParaComm.Instance.LogFileName.Trim();
                // The numbers are assigned as text, so SettingChanged and SaveSetting parse them
                // back with Convert.ToInt32.
                this.speSize.Text = TParaComm.Instance.LogFileMaxSize.ToString();
                this.speTotal.Text = TParaComm.Instance.LogFileTotal.ToString();
                this.edtEmail.Text = TParaComm.Instance.SupportEmail.Trim();
                this.chkLogToFile.Checked = TParaComm.Instance.WriteToLogFile;
                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.PreferenceDebugUC, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }


        /// <summary>
        /// Runs the checks in this order: path, name, size, count, email. It stops at the first
        /// failure and puts focus on that control; Success is returned only if every check passes.
        /// </summary>
        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = "";
            try
            {
                TLogMessage.SendLog(LogCategory.PreferenceDebugUC, "Common debug uc: Validate input.");
                // GetFullPath throws for a path it cannot resolve, which sends control to the
                // catch block below, and that block focuses the path box.
                string sPath = System.IO.Path.GetFullPath(edtPath.Text);
                if (edtName.Text.Trim().Length == 0)
                {
                    aErrMsg = "Invalid file name.";
                    TLogMessage.SendWarning(LogCategory.PreferenceDebugUC, aErrMsg);
                    edtName.Focus();
                    return ValidateResult.Fail;
                }
                // Compares against the designer limits of 10 to 5000.
                if ((speSize.Value > speSize.Properties.MaxValue) || (speSize.Value < speSize.Properties.MinValue))
                {
                    aErrMsg = "Invalid file size.";
                    TLogMessage.SendWarning(LogCategory.PreferenceDebugUC, aErrMsg);
                    speSize.SelectAll();
                    speSize.Focus();
                    return ValidateResult.Fail;
                }
                // Compares against the designer limits of 1 to 5.
                if ((speTotal.Value > speTotal.Properties.MaxValue) || (speTotal.Value < speTotal.Properties.MinValue))
                {
                    aErrMsg = "Invalid number of total file.";
                    TLogMessage.SendWarning(LogCategory.PreferenceDebugUC, aErrMsg);
                    speTotal.SelectAll();
                    speTotal.Focus();
                    return ValidateResult.Fail;
                }
                // IndexOf returns -1 when there is no "@" and 0 when "@" comes first, so both are
                // rejected; for example "a@b" gives 1 and passes, while "@b" gives 0 and fails.
                if ((edtEmail.Text.Trim().Length == 0) || (edtEmail.Text.IndexOf("@") < 1))
                {
                    aErrMsg = "Invalid email address.";
                    TLogMessage.SendWarning(LogCategory.PreferenceDebugUC, aErrMsg);
                    edtEmail.SelectAll();
                    edtEmail.Focus();
                    return ValidateResult.Fail;
                }
            }
            catch (Exception ex)
            {
                aErrMsg = ex.Message;
                TLogMessage.SendException(LogCategory.PreferenceDebugUC, ex);
                // Any exception raised during the checks ends as a failure with focus on the path
                // box.
                edtPath.Focus();
                return ValidateResult.Fail;
            }
            return ValidateResult.Success;
        }

        /// <summary>
        /// Writes the controls back to TParaComm.Instance and persists them. Exceptions from
        /// parsing or saving are logged and returned as false with the message in aErrMsg.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.PreferenceDebugUC, "Common debug uc: Save setting.");
            try
            {
                // When nothing differs, the method returns success without touching
                // TParaComm.Instance or calling the save.
                if (!SettingChanged())
                {
                    aErrMsg = "";
                    return true;
                }
                TParaComm.Instance.LogFilePath = this.edtPath.Text;
                TParaComm.Instance.LogFileName = this.edtName.Text;
                // Convert.ToInt32 parses the spin editors' text, so text it cannot parse throws
                // and is reported through the catch block.
                TParaComm.Instance.LogFileMaxSize = Convert.ToInt32(this.speSize.Text);
                TParaComm.Instance.LogFileTotal = Convert.ToInt32(this.speTotal.Text);
                TParaComm.Instance.SupportEmail = this.edtEmail.Text;
                TParaComm.Instance.WriteToLogFile = this.chkLogToFile.Checked;
                // Persists the values only after all six properties have been assigned.
                TParaComm.Instance.SaveDebugValuesToReg();
                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.PreferenceDebugUC, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns true as soon as any one of the six values differs from TParaComm.Instance. Text
        /// boxes are compared after trimming, so "C:\log " matches a stored "C:\log". Because ||
        /// short-circuits, the later Convert calls run only while the earlier values are equal.
        /// </summary>
        private bool SettingChanged()
        {
            return (TParaComm.Instance.LogFilePath != this.edtPath.Text.Trim()) ||
                        (TParaComm.Instance.LogFileName != this.edtName.Text.Trim()) ||
                        (TParaComm.Instance.LogFileMaxSize != Convert.ToInt32(this.speSize.Text)) ||
                        (TParaComm.Instance.LogFileTotal != Convert.ToInt32(this.speTotal.Text)) ||
                        (TParaComm.Instance.SupportEmail != this.edtEmail.Text.Trim()) ||
                        (TParaComm.Instance.WriteToLogFile != this.chkLogToFile.Checked);
        }

        private void edtTotal_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a folder dialog and copies the chosen folder into the path box.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForLogFiles;
            // Starts the dialog at the current path only if that folder exists; otherwise the
            // selection is cleared.
            if (Directory.Exists(edtPath.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtPath.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            // The path box changes only when the user confirms with OK; cancelling leaves it as it
            // was.
            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                edtPath.Text = folderBrowserDialog1.SelectedPath;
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
            this.chkLogToFile = new DevExpress.XtraEditors.CheckEdit();
            this.edtEmail = new DevExpress.XtraEditors.TextEdit();
            this.labEmail = new System.Windows.Forms.Label();
            this.labTotal = new System.Windows.Forms.Label();
            this.labSize = new System.Windows.Forms.Label();
            this.edtName = new DevExpress.XtraEditors.TextEdit();
            this.edtPath = new DevExpress.XtraEditors.TextEdit();
            this.labName = new System.Windows.Forms.Label();
            this.labPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
            this.speSize = new DevExpress.XtraEditors.SpinEdit();
            this.speTotal = new DevExpress.XtraEditors.SpinEdit();
            this.labSizeHint = new System.Windows.Forms.Label();
            this.labTotalHint = new System.Windows.Forms.Label();
            this.pnlDebugInfo = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogToFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDebugInfo)).BeginInit();
            this.pnlDebugInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Controls.Add(this.pnlDebugInfo);
            this.grpContent.Controls.Add(this.panelControl1);
            this.grpContent.Text = "Debug";
            // 
            // pnlSpace
            // 
            this.pnlSpace.Visible = false;
            // 
            // chkLogToFile
            // 
            this.chkLogToFile.Location = new System.Drawing.Point(8, 3);
            this.chkLogToFile.Name = "chkLogToFile";
            this.chkLogToFile.Properties.Caption = "Write to Log File";
            this.chkLogToFile.Size = new System.Drawing.Size(318, 19);
            this.chkLogToFile.TabIndex = 1;
            // 
            // edtEmail
            // 
            this.edtEmail.Location = new System.Drawing.Point(96, 105);
            this.edtEmail.Name = "edtEmail";
            this.edtEmail.Size = new System.Drawing.Size(227, 20);
            this.edtEmail.TabIndex = 6;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.Location = new System.Drawing.Point(5, 109);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new System.Drawing.Size(31, 13);
            this.labEmail.TabIndex = 35;
            this.labEmail.Text = "Email";
            // 
            // labTotal
            // 
            this.labTotal.AutoSize = true;
            this.labTotal.Location = new System.Drawing.Point(5, 84);
            this.labTotal.Name = "labTotal";
            this.labTotal.Size = new System.Drawing.Size(55, 13);
            this.labTotal.TabIndex = 33;
            this.labTotal.Text = "Total Files";
            // 
            // labSize
            // 
            this.labSize.AutoSize = true;
            this.labSize.Location = new System.Drawing.Point(5, 59);
            this.labSize.Name = "labSize";
            this.labSize.Size = new System.Drawing.Size(67, 13);
            this.labSize.TabIndex = 31;
            this.labSize.Text = "File Size (kb)";
            // 
            // edtName
            // 
            this.edtName.Location = new System.Drawing.Point(96, 30);
            this.edtName.Name = "edtName";
            this.edtName.Size = new System.Drawing.Size(227, 20);
            this.edtName.TabIndex = 3;
            // 
            // edtPath
            // 
            this.edtPath.Location = new System.Drawing.Point(96, 5);
            this.edtPath.Name = "edtPath";
            this.edtPath.Size = new System.Drawing.Size(227, 20);
            this.edtPath.TabIndex = 1;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(5, 34);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(53, 13);
            this.labName.TabIndex = 28;
            this.labName.Text = "File Name";
            // 
            // labPath
            // 
            this.labPath.AutoSize = true;
            this.labPath.Location = new System.Drawing.Point(5, 9);
            this.labPath.Name = "labPath";
            this.labPath.Size = new System.Drawing.Size(48, 13);
            this.labPath.TabIndex = 27;
            this.labPath.Text = "File Path";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(329, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // speSize
            // 
            this.speSize.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speSize.Location = new System.Drawing.Point(96, 55);
            this.speSize.Name = "speSize";
            this.speSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speSize.Properties.Mask.EditMask = "n0";
            this.speSize.Properties.MaxValue = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.speSize.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.speSize.Size = new System.Drawing.Size(110, 20);
            this.speSize.TabIndex = 4;
            // 
            // speTotal
            // 
            this.speTotal.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speTotal.Location = new System.Drawing.Point(96, 80);
            this.speTotal.Name = "speTotal";
            this.speTotal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speTotal.Properties.Mask.EditMask = "n0";
            this.speTotal.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speTotal.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speTotal.Size = new System.Drawing.Size(110, 20);
            this.speTotal.TabIndex = 5;
            // 
            // labSizeHint
            // 
            this.labSizeHint.AutoSize = true;
            this.labSizeHint.Location = new System.Drawing.Point(212, 59);
            this.labSizeHint.Name = "labSizeHint";
            this.labSizeHint.Size = new System.Drawing.Size(61, 13);
            this.labSizeHint.TabIndex = 41;
            this.labSizeHint.Text = "(10 - 5000)";
            // 
            // labTotalHint
            // 
            this.labTotalHint.AutoSize = true;
            this.labTotalHint.Location = new System.Drawing.Point(212, 84);
            this.labTotalHint.Name = "labTotalHint";
            this.labTotalHint.Size = new System.Drawing.Size(31, 13);
            this.labTotalHint.TabIndex = 42;
            this.labTotalHint.Text = "(1-5)";
            // 
            // pnlDebugInfo
            // 
            this.pnlDebugInfo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDebugInfo.Controls.Add(this.labPath);
            this.pnlDebugInfo.Controls.Add(this.labTotalHint);
            this.pnlDebugInfo.Controls.Add(this.labSize);
            this.pnlDebugInfo.Controls.Add(this.labSizeHint);
            this.pnlDebugInfo.Controls.Add(this.edtName);
            this.pnlDebugInfo.Controls.Add(this.labTotal);
            this.pnlDebugInfo.Controls.Add(this.speTotal);
            this.pnlDebugInfo.Controls.Add(this.edtPath);
            this.pnlDebugInfo.Controls.Add(this.speSize);
            this.pnlDebugInfo.Controls.Add(this.labName);
            this.pnlDebugInfo.Controls.Add(this.btnBrowse);
            this.pnlDebugInfo.Controls.Add(this.labEmail);
            this.pnlDebugInfo.Controls.Add(this.edtEmail);
            this.pnlDebugInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDebugInfo.Location = new System.Drawing.Point(12, 50);
            this.pnlDebugInfo.Name = "pnlDebugInfo";
            this.pnlDebugInfo.Size = new System.Drawing.Size(444, 134);
            this.pnlDebugInfo.TabIndex = 2;
            this.pnlDebugInfo.Text = "pnlDebugInfo";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.chkLogToFile);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(12, 25);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(444, 25);
            this.panelControl1.TabIndex = 3;
            this.panelControl1.Text = "panelControl1";
            // 
            // ucPrefCommDeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ucPrefCommDeb";
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLogToFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDebugInfo)).EndInit();
            this.pnlDebugInfo.ResumeLayout(false);
            this.pnlDebugInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
