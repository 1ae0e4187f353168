/*
 * Shows and edits the scalability-test options held in TParaComm.Instance, as a preference page
 * built on ucPrefBase. LoadSetting copies the stored values into spin editors, a six-item
 * latency-model combo and two radio-style check edits. ValidateInput checks each editor against
 * its own MinValue and MaxValue and stops at the first failure. SaveSetting writes the values back
 * and calls SaveBMFOptionsToReg only when SettingChanged finds a difference. The latency model is
 * stored with a numbering different from the combo index, and load, save and comparison each
 * repeat that translation, so all three must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    public class ucPrefCommBMF : ucPrefBase
    {
        private IContainer components;
        private Label lblMinUserLoad;
        private Label lblLatencyModel;
        private Label lblLatencyValue;
        private Label lblExeByIteration;
        private SpinEdit speMinUserLoad;
        private ComboBoxEdit cbeLatencyModel;
        private SpinEdit speThinkTime;
        private SpinEdit speExeTimes;
        private SpinEdit speExeDuration;
        /// <summary>
        /// radExecute and radDuration share RadioGroupIndex 1, so checking one unchecks the other;
        /// the checked one decides whether BMFExeByIteration is saved as "1" or "0".
        /// </summary>
        private CheckEdit radExecute;
        private CheckEdit radDuration;
        private Label lblLatencyThinkTime;
        private HelpProvider hpOptions;
        private Label lblStepUserLoad;
        private Label lblMaxUserLoad;
        private SpinEdit speStepUserLoad;
        private SpinEdit speMaxUserLoad;
        private BaseTableLayoutPanel baseTableLayoutPanel1;

        #region Constructor
        public ucPrefCommBMF() : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Function
        /// <summary>
        /// Returns false with the exception message if any read or conversion fails, and controls
        /// already set before the failure keep their new values.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.BaseMembershipFunction, "Test for Scalability: Load Setting");
                // The maximum goes first: the minimum's change handler pulls it down to the maximum.
                base.SetSpinEdit(speMaxUserLoad, TParaComm.Instance.BMFMaxUserLoad);
                // For example, a stored minimum of 50 with a stored maximum of 20 is shown as 20.
                base.SetSpinEdit(speMinUserLoad, TParaComm.Instance.BMFMinUserLoad);
                base.SetSpinEdit(speStepUserLoad, TParaComm.Instance.BMFStepUserLoad);

                // Stored values above 3 are shifted down by one to give the combo index, so stored
                // 0, 1, 2 give indices 0, 1, 2 and stored 4, 5, 6 give 3, 4, 5; a value that is
                // not an integer makes int.Parse throw.
                if (int.Parse(TParaComm.Instance.BMFLatencyModel.Value) > 3)
                    cbeLatencyModel.SelectedIndex = int.Parse(TParaComm.Instance.BMFLatencyModel.Value) - 1;
                else
                    cbeLatencyModel.SelectedIndex = int.Parse(TParaComm.Instance.BMFLatencyModel.Value);


                base.SetSpinEdit(speThinkTime, TParaComm.Instance.BMFThinkTime);
                // Execute by iteration
                if (TParaComm.Instance.BMFExeByIteration.Value == "0")
                {
                    // A stored value other than "0" or "1" leaves both radios as they were.
                    radDuration.Checked = true;
                    radExecute.Checked = false;
                }
                else if (TParaComm.Instance.BMFExeByIteration.Value == "1")
                {
                    radDuration.Checked = false;
                    radExecute.Checked = true;
                }
                base.SetSpinEdit(speExeDuration, TParaComm.Instance.BMFExeDuration);
                base.SetSpinEdit(speExeTimes, TParaComm.Instance.BMFExeTime);

                // Called directly so the enabled spin editor matches the radios even when setting
                // Checked raised no change event.
                EnableExecutionControl();
                initHelp();

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.BaseMembershipFunction, ex);
                aErrMsg = ex.Message;
                return false;
            }

        }

        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = "";

            try
            {
                TLogMessage.SendLog(LogCategory.BaseMembershipFunction, "Test for Scalability: Validate input.");
                // Checks run in screen order and the first editor out of range gets focus; the
                // ranges come from InitializeComponent, 1 to 100000000 for the three user-load
                // editors and 1 to 5 for think time, duration and iteration count.
                if (speMinUserLoad.Value < speMinUserLoad.Properties.MinValue || speMinUserLoad.Value > speMinUserLoad.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speMinUserLoad.Focus();

                    return ValidateResult.Fail;
                }
                if (speMaxUserLoad.Value < speMaxUserLoad.Properties.MinValue || speMaxUserLoad.Value > speMaxUserLoad.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speMaxUserLoad.Focus();

                    return ValidateResult.Fail;
                }
                if (speStepUserLoad.Value < speStepUserLoad.Properties.MinValue || speStepUserLoad.Value > speStepUserLoad.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speStepUserLoad.Focus();

                    return ValidateResult.Fail;
                }


                // Typing is turned off by HideTextEditor, so empty Text means no item is chosen.
                if (cbeLatencyModel.Text == "")
                {
                    aErrMsg = "The distribution model for the think time cannot be blank";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    cbeLatencyModel.Focus();
                    return ValidateResult.Fail;
                }
                if (speThinkTime.Value < speThinkTime.Properties.MinValue || speThinkTime.Value > speThinkTime.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speThinkTime.Focus();

                    return ValidateResult.Fail;
                }

                // Duration and iteration count are both checked, even the one that is disabled.
                if (speExeDuration.Value < speExeDuration.Properties.MinValue || speExeDuration.Value > speExeDuration.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speExeDuration.Focus();

                    return ValidateResult.Fail;
                }

                if (speExeTimes.Value < speExeTimes.Properties.MinValue || speExeTimes.Value > speExeTimes.Properties.MaxValue)
                {
                    aErrMsg = "Input is out of bound.";
                    TLogMessage.SendWarning(LogCategory.BaseMembershipFunction, aErrMsg);
                    speExeTimes.Focus();

                    return ValidateResult.Fail;
                }
            }
            catch (Exception ex)
            {
                aErrMsg = ex.Message;
                TLogMessage.SendException(LogCategory.BaseMembershipFunction, ex);
                return ValidateResult.Fail;
            }

            return ValidateResult.Success;
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.BaseMembershipFunction, "Test for Scalability: Save setting.");

            try
            {
                // With nothing different from TParaComm.Instance the method succeeds without
                // assigning any value or calling SaveBMFOptionsToReg.
                if (SettingChanged() == false)
                {
                    aErrMsg = "";
                    return true;
                }

                TParaComm.Instance.BMFMinUserLoad.Value = speMinUserLoad.Value;
                TParaComm.Instance.BMFMaxUserLoad.Value = speMaxUserLoad.Value;
                TParaComm.Instance.BMFStepUserLoad.Value = speStepUserLoad.Value;

                // Reverse of the load mapping: indices 3, 4, 5 are stored as "4", "5", "6" and
                // indices 0 to 2 as themselves, so index 4 is saved as "5" and loads back as 4.
                if (cbeLatencyModel.SelectedIndex > 2)
                    TParaComm.Instance.BMFLatencyModel.Value = (cbeLatencyModel.SelectedIndex + 1).ToString();
                else
                    TParaComm.Instance.BMFLatencyModel.Value = cbeLatencyModel.SelectedIndex.ToString();


                TParaComm.Instance.BMFThinkTime.Value = speThinkTime.Value;

                // Execute by iteration
                if (radDuration.Checked == true)
                    TParaComm.Instance.BMFExeByIteration.Value = "0";
                else if (radExecute.Checked == true)
                    TParaComm.Instance.BMFExeByIteration.Value = "1";
                // Both execution values are stored whichever radio is checked; with neither radio
                // checked the branch above leaves BMFExeByIteration unchanged.
                TParaComm.Instance.BMFExeDuration.Value = speExeDuration.Value;
                TParaComm.Instance.BMFExeTime.Value = speExeTimes.Value;

                // Runs only after every field is assigned, so it sees the complete new set of
                // values.
                TParaComm.Instance.SaveBMFOptionsToReg();

                aErrMsg = "";
                return true;

            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.BaseMembershipFunction, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns true when any editor differs from its stored value, using the same latency
        /// translation as LoadSetting; the execution mode counts as changed only when a checked
        /// radio contradicts a stored "0" or "1".
        /// </summary>
        private bool SettingChanged()
        {
            if (TParaComm.Instance.BMFMinUserLoad.Value != speMinUserLoad.Value ||
                TParaComm.Instance.BMFMaxUserLoad.Value != speMaxUserLoad.Value ||
                TParaComm.Instance.BMFStepUserLoad.Value != speStepUserLoad.Value ||
                (int.Parse(TParaComm.Instance.BMFLatencyModel.Value) > 3 ? int.Parse(TParaComm.Instance.BMFLatencyModel.Value) - 1 : int.Parse(TParaComm.Instance.BMFLatencyModel.Value)) != cbeLatencyModel.SelectedIndex ||
                TParaComm.Instance.BMFThinkTime.Value != speThinkTime.Value ||
                (radDuration.Checked && TParaComm.Instance.BMFExeByIteration.Value == "1") ||
                (radExecute.Checked && TParaComm.Instance.BMFExeByIteration.Value == "0") ||
                TParaComm.Instance.BMFExeDuration.Value != speExeDuration.Value ||
                TParaComm.Instance.BMFExeTime.Value != speExeTimes.Value)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Enables the spin editor that belongs to the checked radio and disables the other; with
        /// neither checked, both keep their current state.
        /// </summary>
        private void EnableExecutionControl()
        {
            if (radDuration.Checked)
            {
                speExeDuration.Enabled = true;
                speExeTimes.Enabled = false;
            }
            else if (radExecute.Checked)
            {
                speExeDuration.Enabled = false;
                speExeTimes.Enabled = true;
            }
        }

        #endregion

        /// <summary>
        /// Wired to CheckedChanged of both radios, so switching the mode swaps which spin editor is
        /// usable.
        /// </summary>
        private void ExecuteByIteration_GroupCheckedChanged(object sender, EventArgs e)
        {
            EnableExecutionControl();
        }

        /// <summary>
        /// Called from LoadSetting, so the help file and topic are assigned each time settings are
        /// loaded.
        /// </summary>
        private void initHelp()
        {
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Pref_Test_for_Scalability_Options);
        }

        private void cbeLatencyModel_EditValueChanged(object sender, EventArgs e)
        {
            // Index 0 is the only choice that disables the think-time editor; any other index
            // enables it.
            speThinkTime.Enabled = (cbeLatencyModel.SelectedIndex != 0);
        }

        /// <summary>
        /// Same rule as the EditValueChanged handler, since both events are wired to the combo.
        /// </summary>
        private void cbeLatencyModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            speThinkTime.Enabled = (cbeLatencyModel.SelectedIndex != 0);
        }

        private void speMinUserLoad_EditValueChanged(object sender, EventArgs e)
        {
            // Clamps instead of rejecting: entering 30 while the maximum is 20 puts the minimum
            // back to 20. Only the minimum has this handler, so lowering the maximum below the
            // minimum is not corrected here.
            if (speMinUserLoad.Value > speMaxUserLoad.Value)
                speMinUserLoad.Value = speMaxUserLoad.Value;
        }

        private void speMinUserLoad_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the container when disposing is true and it exists, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls inside BeginInit/EndInit and SuspendLayout/ResumeLayout pairs and
        /// sets each spin editor's range. It places them in a two-column grid: rows 0 to 2 hold
        /// user load, row 3 a think-time heading spanning both columns, rows 4 and 5 the model and
        /// think time, row 6 an execution heading, and rows 7 and 8 the duration and iteration
        /// choices.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefCommBMF));
            this.lblMinUserLoad = new System.Windows.Forms.Label();
            this.lblLatencyModel = new System.Windows.Forms.Label();
            this.lblLatencyValue = new System.Windows.Forms.Label();
            this.lblExeByIteration = new System.Windows.Forms.Label();
            this.speMinUserLoad = new DevExpress.XtraEditors.SpinEdit();
            this.cbeLatencyModel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.speThinkTime = new DevExpress.XtraEditors.SpinEdit();
            this.speExeDuration = new DevExpress.XtraEditors.SpinEdit();
            this.speExeTimes = new DevExpress.XtraEditors.SpinEdit();
            this.radDuration = new DevExpress.XtraEditors.CheckEdit();
            this.radExecute = new DevExpress.XtraEditors.CheckEdit();
            this.lblLatencyThinkTime = new System.Windows.Forms.Label();
            this.hpOptions = new System.Windows.Forms.HelpProvider();
            this.lblMaxUserLoad = new System.Windows.Forms.Label();
            this.lblStepUserLoad = new System.Windows.Forms.Label();
            this.speMaxUserLoad = new DevExpress.XtraEditors.SpinEdit();
            this.speStepUserLoad = new DevExpress.XtraEditors.SpinEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMinUserLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLatencyModel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speThinkTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExeDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExeTimes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radExecute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMaxUserLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStepUserLoad.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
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
            this.grpContent.Controls.Add(this.baseTableLayoutPanel1);
            this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            resources.ApplyResources(this.grpContent, "grpContent");
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // lblMinUserLoad
            // 
            resources.ApplyResources(this.lblMinUserLoad, "lblMinUserLoad");
            this.lblMinUserLoad.Name = "lblMinUserLoad";
            this.hpOptions.SetShowHelp(this.lblMinUserLoad, ((bool)(resources.GetObject("lblMinUserLoad.ShowHelp"))));
            // 
            // lblLatencyModel
            // 
            resources.ApplyResources(this.lblLatencyModel, "lblLatencyModel");
            this.lblLatencyModel.Name = "lblLatencyModel";
            this.hpOptions.SetShowHelp(this.lblLatencyModel, ((bool)(resources.GetObject("lblLatencyModel.ShowHelp"))));
            // 
            // lblLatencyValue
            // 
            resources.ApplyResources(this.lblLatencyValue, "lblLatencyValue");
            this.lblLatencyValue.Name = "lblLatencyValue";
            this.hpOptions.SetShowHelp(this.lblLatencyValue, ((bool)(resources.GetObject("lblLatencyValue.ShowHelp"))));
            // 
            // lblExeByIteration
            // 
            resources.ApplyResources(this.lblExeByIteration, "lblExeByIteration");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lblExeByIteration, 2);
            this.lblExeByIteration.Name = "lblExeByIteration";
            this.hpOptions.SetShowHelp(this.lblExeByIteration, ((bool)(resources.GetObject("lblExeByIteration.ShowHelp"))));
            // 
            // speMinUserLoad
            // 
            resources.ApplyResources(this.speMinUserLoad, "speMinUserLoad");
            this.speMinUserLoad.Name = "speMinUserLoad";
            this.speMinUserLoad.Properties.Appearance.Options.UseTextOptions = true;
            this.speMinUserLoad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speMinUserLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speMinUserLoad.Properties.IsFloatValue = false;
            this.speMinUserLoad.Properties.Mask.EditMask = resources.GetString("speMinUserLoad.Properties.Mask.EditMask");
            this.speMinUserLoad.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speMinUserLoad.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speMinUserLoad.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.speMinUserLoad.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speMinUserLoad, ((bool)(resources.GetObject("speMinUserLoad.ShowHelp"))));
            this.speMinUserLoad.EditValueChanged += new System.EventHandler(this.speMinUserLoad_EditValueChanged);
            // 
            // cbeLatencyModel
            // 
            resources.ApplyResources(this.cbeLatencyModel, "cbeLatencyModel");
            this.cbeLatencyModel.Name = "cbeLatencyModel";
            this.cbeLatencyModel.Properties.Appearance.Options.UseTextOptions = true;
            this.cbeLatencyModel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cbeLatencyModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbeLatencyModel.Properties.Buttons"))))});
            this.cbeLatencyModel.Properties.Items.AddRange(new object[] {
            resources.GetString("cbeLatencyModel.Properties.Items"),
            resources.GetString("cbeLatencyModel.Properties.Items1"),
            resources.GetString("cbeLatencyModel.Properties.Items2"),
            resources.GetString("cbeLatencyModel.Properties.Items3"),
            resources.GetString("cbeLatencyModel.Properties.Items4"),
            resources.GetString("cbeLatencyModel.Properties.Items5")});
            this.cbeLatencyModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.hpOptions.SetShowHelp(this.cbeLatencyModel, ((bool)(resources.GetObject("cbeLatencyModel.ShowHelp"))));
            this.cbeLatencyModel.SelectedIndexChanged += new System.EventHandler(this.cbeLatencyModel_SelectedIndexChanged);
            this.cbeLatencyModel.EditValueChanged += new System.EventHandler(this.cbeLatencyModel_EditValueChanged);
            // 
            // speThinkTime
            // 
            resources.ApplyResources(this.speThinkTime, "speThinkTime");
            this.speThinkTime.Name = "speThinkTime";
            this.speThinkTime.Properties.Appearance.Options.UseTextOptions = true;
            this.speThinkTime.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speThinkTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speThinkTime.Properties.IsFloatValue = false;
            this.speThinkTime.Properties.Mask.EditMask = resources.GetString("speThinkTime.Properties.Mask.EditMask");
            this.speThinkTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speThinkTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speThinkTime.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speThinkTime.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speThinkTime, ((bool)(resources.GetObject("speThinkTime.ShowHelp"))));
            // 
            // speExeDuration
            // 
            resources.ApplyResources(this.speExeDuration, "speExeDuration");
            this.speExeDuration.Name = "speExeDuration";
            this.speExeDuration.Properties.Appearance.Options.UseTextOptions = true;
            this.speExeDuration.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speExeDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speExeDuration.Properties.IsFloatValue = false;
            this.speExeDuration.Properties.Mask.EditMask = resources.GetString("speExeDuration.Properties.Mask.EditMask");
            this.speExeDuration.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speExeDuration.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speExeDuration.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speExeDuration.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speExeDuration, ((bool)(resources.GetObject("speExeDuration.ShowHelp"))));
            // 
            // speExeTimes
            // 
            resources.ApplyResources(this.speExeTimes, "speExeTimes");
            this.speExeTimes.Name = "speExeTimes";
            this.speExeTimes.Properties.Appearance.Options.UseTextOptions = true;
            this.speExeTimes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speExeTimes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speExeTimes.Properties.IsFloatValue = false;
            this.speExeTimes.Properties.Mask.EditMask = resources.GetString("speExeTimes.Properties.Mask.EditMask");
            this.speExeTimes.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speExeTimes.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speExeTimes.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.speExeTimes.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speExeTimes, ((bool)(resources.GetObject("speExeTimes.ShowHelp"))));
            // 
            // radDuration
            // 
            resources.ApplyResources(this.radDuration, "radDuration");
            this.radDuration.Name = "radDuration";
            this.radDuration.Properties.Appearance.Options.UseFont = true;
            this.radDuration.Properties.AutoWidth = true;
            this.radDuration.Properties.Caption = resources.GetString("radDuration.Properties.Caption");
            this.radDuration.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radDuration.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radDuration, ((bool)(resources.GetObject("radDuration.ShowHelp"))));
            this.radDuration.TabStop = false;
            this.radDuration.CheckedChanged += new System.EventHandler(this.ExecuteByIteration_GroupCheckedChanged);
            // 
            // radExecute
            // 
            resources.ApplyResources(this.radExecute, "radExecute");
            this.radExecute.Name = "radExecute";
            this.radExecute.Properties.Appearance.Options.UseFont = true;
            this.radExecute.Properties.AutoWidth = true;
            this.radExecute.Properties.Caption = resources.GetString("radExecute.Properties.Caption");
            this.radExecute.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.radExecute.Properties.RadioGroupIndex = 1;
            this.hpOptions.SetShowHelp(this.radExecute, ((bool)(resources.GetObject("radExecute.ShowHelp"))));
            this.radExecute.TabStop = false;
            this.radExecute.CheckedChanged += new System.EventHandler(this.ExecuteByIteration_GroupCheckedChanged);
            // 
            // lblLatencyThinkTime
            // 
            resources.ApplyResources(this.lblLatencyThinkTime, "lblLatencyThinkTime");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lblLatencyThinkTime, 2);
            this.lblLatencyThinkTime.Name = "lblLatencyThinkTime";
            this.hpOptions.SetShowHelp(this.lblLatencyThinkTime, ((bool)(resources.GetObject("lblLatencyThinkTime.ShowHelp"))));
            // 
            // lblMaxUserLoad
            // 
            resources.ApplyResources(this.lblMaxUserLoad, "lblMaxUserLoad");
            this.lblMaxUserLoad.Name = "lblMaxUserLoad";
            this.hpOptions.SetShowHelp(this.lblMaxUserLoad, ((bool)(resources.GetObject("lblMaxUserLoad.ShowHelp"))));
            // 
            // lblStepUserLoad
            // 
            resources.ApplyResources(this.lblStepUserLoad, "lblStepUserLoad");
            this.lblStepUserLoad.Name = "lblStepUserLoad";
            this.hpOptions.SetShowHelp(this.lblStepUserLoad, ((bool)(resources.GetObject("lblStepUserLoad.ShowHelp"))));
            // 
            // speMaxUserLoad
            // 
            resources.ApplyResources(this.speMaxUserLoad, "speMaxUserLoad");
            this.speMaxUserLoad.Name = "speMaxUserLoad";
            this.speMaxUserLoad.Properties.Appearance.Options.UseTextOptions = true;
            this.speMaxUserLoad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speMaxUserLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speMaxUserLoad.Properties.IsFloatValue = false;
            this.speMaxUserLoad.Properties.Mask.EditMask = resources.GetString("speMaxUserLoad.Properties.Mask.EditMask");
            this.speMaxUserLoad.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speMaxUserLoad.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speMaxUserLoad.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.speMaxUserLoad.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speMaxUserLoad, ((bool)(resources.GetObject("speMaxUserLoad.ShowHelp"))));
            // 
            // speStepUserLoad
            // 
            resources.ApplyResources(this.speStepUserLoad, "speStepUserLoad");
            this.speStepUserLoad.Name = "speStepUserLoad";
            this.speStepUserLoad.Properties.Appearance.Options.UseTextOptions = true;
            this.speStepUserLoad.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.speStepUserLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speStepUserLoad.Properties.IsFloatValue = false;
            this.speStepUserLoad.Properties.Mask.EditMask = resources.GetString("speStepUserLoad.Properties.Mask.EditMask");
            this.speStepUserLoad.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speStepUserLoad.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speStepUserLoad.Properties.MaxValue = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.speStepUserLoad.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hpOptions.SetShowHelp(this.speStepUserLoad, ((bool)(resources.GetObject("speStepUserLoad.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.radExecute, 0, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.lblMinUserLoad, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.speMinUserLoad, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.speMaxUserLoad, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.speStepUserLoad, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblMaxUserLoad, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.speExeTimes, 1, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.radDuration, 0, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.speExeDuration, 1, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.lblExeByIteration, 0, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.lblLatencyThinkTime, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.lblLatencyValue, 0, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.cbeLatencyModel, 1, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.lblLatencyModel, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.speThinkTime, 1, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.lblStepUserLoad, 0, 2);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // ucPrefCommBMF
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefCommBMF.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(0, 460);
            this.Name = "ucPrefCommBMF";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMinUserLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLatencyModel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speThinkTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExeDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speExeTimes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radExecute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speMaxUserLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speStepUserLoad.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
