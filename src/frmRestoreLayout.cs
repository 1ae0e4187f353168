/*
 * Dialog for choosing which layouts to reset, with its output in the public ResetLayouts list. The
 * radio group offers two modes: index 0 resets everything and disables the check boxes, and any
 * other index resets only the checked layouts. Every change to the radio group or a check box
 * rechecks whether OK can be pressed. Pressing OK calls ApplyReset, which fills ResetLayouts, and
 * the button's DialogResult of OK then closes the dialog.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Preferences;

    /// <summary>
    /// Summary description for frmRestoreLayout.
    /// </summary>
    public class frmRestoreLayout : XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private CheckEdit chkOutline;
        private CheckEdit chkAnalyzer;
        private CheckEdit chkSQLab;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup grpRestore;
        private CheckEdit chkInspector;
        private LabelControl labDesc;
        private CheckEdit chkScanner;
        private CheckEdit chkQueue;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOk;

        /// <summary>
        /// Starts empty and is only appended to, by ApplyReset through RestoreAllLayouts or the
        /// check-box branch.
        /// </summary>
        public List<TOracleCommon.Layouts> ResetLayouts = new List<TOracleCommon.Layouts>();
        private CheckEdit chkUIA;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;

        public frmRestoreLayout()
        {
            this.InitializeComponent();

            Icon = TCommon.GetProductIcon();
            // Starts in reset-all mode, so OK is usable without checking anything.
            grpRestore.SelectedIndex = 0;
        }

        /// <summary>
        /// Check boxes keep their checked state while disabled, so switching back to the subset
        /// mode restores the earlier picks.
        /// </summary>
        private void EnableAll(bool aEnable)
        {
            chkQueue.Enabled = aEnable;
            chkScanner.Enabled = aEnable;
            chkInspector.Enabled = aEnable;
            chkSQLab.Enabled = aEnable;
            chkAnalyzer.Enabled = aEnable;
            chkOutline.Enabled = aEnable;
            chkUIA.Enabled = aEnable;
        }

        /// <summary>
        /// Adds nine values, including Indexing and Option, which have no check box, so only the
        /// reset-all mode can reset those two.
        /// </summary>
        private void RestoreAllLayouts()
        {
            ResetLayouts.Add(TOracleCommon.Layouts.Queue);
            ResetLayouts.Add(TOracleCommon.Layouts.Scanner);
            ResetLayouts.Add(TOracleCommon.Layouts.Inspector);
            ResetLayouts.Add(TOracleCommon.Layouts.SQLab);
            ResetLayouts.Add(TOracleCommon.Layouts.Indexing);
            ResetLayouts.Add(TOracleCommon.Layouts.Analyzer);
            ResetLayouts.Add(TOracleCommon.Layouts.Outlines);
            ResetLayouts.Add(TOracleCommon.Layouts.Option);
            ResetLayouts.Add(TOracleCommon.Layouts.UIA);
        }

        /// <summary>
        /// Builds the result from the dialog state. For example, in the subset mode with only the
        /// Scanner and UIA boxes checked, the list gets Scanner then UIA. With every box checked it
        /// gets seven entries, against nine in the reset-all mode.
        /// </summary>
        private void ApplyReset()
        {
            if (grpRestore.SelectedIndex == 0)
            {
                // Check boxes are ignored here even if some are still checked.
                RestoreAllLayouts();
                return;
            }

            if (chkQueue.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.Queue);
            }

            if (chkScanner.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.Scanner);
            }

            if (chkInspector.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.Inspector);
            }

            if (chkSQLab.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.SQLab);
            }

            if (chkAnalyzer.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.Analyzer);
            }

            if (chkOutline.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.Outlines);
            }

            if (chkUIA.Checked)
            {
                ResetLayouts.Add(TOracleCommon.Layouts.UIA);
            }
        }

        /// <summary>
        /// Keeps the check boxes and the OK button consistent with the chosen mode.
        /// </summary>
        private void grpRestore_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (grpRestore.SelectedIndex == 0)
                EnableAll(false);
            else
                EnableAll(true);

            CheckApplyEnable();
        }

        /// <summary>
        /// Runs before the dialog closes through btnOk's DialogResult, so ResetLayouts is filled by
        /// the time the caller sees OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ApplyReset();
        }

        /// <summary>
        /// Enables OK in the reset-all mode, or in the subset mode when at least one box is
        /// checked. With the subset mode and nothing checked, OK stays disabled, so an empty list
        /// is never confirmed.
        /// </summary>
        private void CheckApplyEnable()
        {
            if (grpRestore.SelectedIndex == 0)
            {
                // reset all 
                btnOk.Enabled = true;
                return;
            }
            
            if (chkOutline.Checked == true ||
                chkAnalyzer.Checked == true ||
                chkSQLab.Checked == true ||
                chkInspector.Checked == true ||
                chkScanner.Checked == true ||
                chkQueue.Checked == true || 
                chkUIA.Checked == true)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for all seven check boxes.
        /// </summary>
        private void chkAssistant_CheckedChanged(object sender, EventArgs e)
        {
           CheckApplyEnable();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestoreLayout));
            this.chkOutline = new DevExpress.XtraEditors.CheckEdit();
            this.chkAnalyzer = new DevExpress.XtraEditors.CheckEdit();
            this.chkSQLab = new DevExpress.XtraEditors.CheckEdit();
            this.grpRestore = new Quest.Tuning.Common.DevExpressCtrls.DevExpressRadioGroup();
            this.chkInspector = new DevExpress.XtraEditors.CheckEdit();
            this.labDesc = new DevExpress.XtraEditors.LabelControl();
            this.chkScanner = new DevExpress.XtraEditors.CheckEdit();
            this.chkQueue = new DevExpress.XtraEditors.CheckEdit();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.chkUIA = new DevExpress.XtraEditors.CheckEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkOutline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalyzer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRestore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInspector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanner.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUIA.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkOutline
            // 
            resources.ApplyResources(this.chkOutline, "chkOutline");
            this.chkOutline.Name = "chkOutline";
            this.chkOutline.Properties.Appearance.Options.UseTextOptions = true;
            this.chkOutline.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkOutline.Properties.AutoWidth = true;
            this.chkOutline.Properties.Caption = resources.GetString("chkOutline.Properties.Caption");
            this.chkOutline.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // chkAnalyzer
            // 
            resources.ApplyResources(this.chkAnalyzer, "chkAnalyzer");
            this.chkAnalyzer.Name = "chkAnalyzer";
            this.chkAnalyzer.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAnalyzer.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkAnalyzer.Properties.AutoWidth = true;
            this.chkAnalyzer.Properties.Caption = resources.GetString("chkAnalyzer.Properties.Caption");
            this.chkAnalyzer.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // chkSQLab
            // 
            resources.ApplyResources(this.chkSQLab, "chkSQLab");
            this.chkSQLab.Name = "chkSQLab";
            this.chkSQLab.Properties.Appearance.Options.UseTextOptions = true;
            this.chkSQLab.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkSQLab.Properties.AutoWidth = true;
            this.chkSQLab.Properties.Caption = resources.GetString("chkSQLab.Properties.Caption");
            this.chkSQLab.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // grpRestore
            // 
            resources.ApplyResources(this.grpRestore, "grpRestore");
            this.grpRestore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.baseTableLayoutPanel1.SetColumnSpan(this.grpRestore, 2);
            this.grpRestore.Name = "grpRestore";
            this.grpRestore.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("grpRestore.Properties.Appearance.BackColor")));
            this.grpRestore.Properties.Appearance.Options.UseBackColor = true;
            this.grpRestore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.grpRestore.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("grpRestore.Properties.Items"), resources.GetString("grpRestore.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetString("grpRestore.Properties.Items2"), resources.GetString("grpRestore.Properties.Items3"))});
            this.grpRestore.Spacing = new System.Drawing.Point(3, 12);
            this.grpRestore.SelectedIndexChanged += new System.EventHandler(this.grpRestore_SelectedIndexChanged);
            // 
            // chkInspector
            // 
            resources.ApplyResources(this.chkInspector, "chkInspector");
            this.chkInspector.Name = "chkInspector";
            this.chkInspector.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkInspector.Properties.Appearance.BackColor")));
            this.chkInspector.Properties.Appearance.Options.UseBackColor = true;
            this.chkInspector.Properties.Appearance.Options.UseTextOptions = true;
            this.chkInspector.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkInspector.Properties.AutoWidth = true;
            this.chkInspector.Properties.Caption = resources.GetString("chkInspector.Properties.Caption");
            this.chkInspector.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // labDesc
            // 
            resources.ApplyResources(this.labDesc, "labDesc");
            this.baseTableLayoutPanel1.SetColumnSpan(this.labDesc, 2);
            this.labDesc.Name = "labDesc";
            // 
            // chkScanner
            // 
            resources.ApplyResources(this.chkScanner, "chkScanner");
            this.chkScanner.Name = "chkScanner";
            this.chkScanner.Properties.Appearance.Options.UseTextOptions = true;
            this.chkScanner.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkScanner.Properties.AutoWidth = true;
            this.chkScanner.Properties.Caption = resources.GetString("chkScanner.Properties.Caption");
            this.chkScanner.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // chkQueue
            // 
            resources.ApplyResources(this.chkQueue, "chkQueue");
            this.chkQueue.Name = "chkQueue";
            this.chkQueue.Properties.Appearance.Options.UseTextOptions = true;
            this.chkQueue.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkQueue.Properties.AutoWidth = true;
            this.chkQueue.Properties.Caption = resources.GetString("chkQueue.Properties.Caption");
            this.chkQueue.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // chkUIA
            // 
            resources.ApplyResources(this.chkUIA, "chkUIA");
            this.chkUIA.Name = "chkUIA";
            this.chkUIA.Properties.Appearance.Options.UseTextOptions = true;
            this.chkUIA.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkUIA.Properties.AutoWidth = true;
            this.chkUIA.Properties.Caption = resources.GetString("chkUIA.Properties.Caption");
            this.chkUIA.CheckedChanged += new System.EventHandler(this.chkAssistant_CheckedChanged);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.labDesc, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.chkUIA, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.grpRestore, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.chkInspector, 1, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.chkOutline, 0, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.chkScanner, 1, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.chkSQLab, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.chkAnalyzer, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.chkQueue, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 6);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 2);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // frmRestoreLayout
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Name = "frmRestoreLayout";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.chkOutline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnalyzer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSQLab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRestore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInspector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScanner.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkQueue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUIA.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
