/*
 * Preferences page that moves general options between the shared TParaComm.Instance settings
 * object and its controls: LoadSetting fills the controls, ValidateInput checks the plan table
 * name, and SaveSetting writes the values back and persists them through SaveOptionsValuesToReg.
 * Several values are stored inverted relative to their check boxes, such as the default-module
 * flag and the automatic plan table flag. Check edits that share a RadioGroupIndex act as radio
 * groups: the two plan table choices form one group, and the default option plus the three module
 * options form the other. The launch product and restore layout buttons act at once rather than
 * waiting for SaveSetting. Event handlers keep the plan table and login script fields enabled in
 * step with their check boxes.
 */
using System;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucPrefCommOptions : ucPrefBase
    {
        public ucPrefCommOptions()
        {
            InitializeComponent();
            // Subscription happens after InitializeComponent because UseCustomFont writes to the
            // text boxes; Dispose in the designer part unsubscribes this instance.
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, this);
        }

        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
        	// Only the three text editors follow the custom font; the chained assignment gives all
        	// three the same font object.
        	this.txtExeLoginScript.Font
        		= this.txtUserPlanTableName.Font
				= this.txtUserPlanTableSchema.Font = font;
        }
        
        /********* customization start *****************/

        public override bool LoadSetting(out string aErrMsg)
        {
            // Any exception is logged and reported through aErrMsg with a false result, so a
            // partially filled page is possible.
            try
            {
                TLogMessage.SendLog(LogCategory.General, "General options: Load Setting");
                this.chkStatsIODebug.Visible = TParaComm.Instance.StatsDebugVisible;
                this.chkGatherStatsDebug.Visible = TParaComm.Instance.StatsDebugVisible;
                this.chkStatsIODebug.Checked = TParaComm.Instance.StatsIODebug;
                this.chkGatherStatsDebug.Checked = TParaComm.Instance.GatherStatsDebug;

                chkLoadDataDict.Checked = TParaComm.Instance.LoadDataDict;
                this.chkCreateNewGrp.Checked = TParaComm.Instance.CreateNewGroup;

                FMsgBoxPref = TParaComm.Instance.MsgBoxPref;

                // The stored flag is the inverse of the check box: a stored false means the
                // default option is shown checked.
                if (!TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault)
                    this.chkDefaultOpt.Checked = true;
                else
                    this.chkDefaultOpt.Checked = false;

                if (this.chkDefaultOpt.Checked)
                {
                    this.radBatchOptimizer.Checked = false;
                    this.radTuningLab.Checked = false;
                    this.radTuningLabBaseline.Checked = false;
                }
                else
                {
                    // An unrecognised module string matches no case and leaves the three module
                    // options as they were.
                    switch (TParaComm.Instance.SelectedOptimizationModule)
                    {
                        case "PM_BatchOptimizer":
                            this.radBatchOptimizer.Checked = true;
                            this.radTuningLab.Checked = false;
                            this.radTuningLabBaseline.Checked = false;
                            break;
                        case "PM_SQLab":                            
                            this.radBatchOptimizer.Checked = false;
                            this.radTuningLab.Checked = true;
                            this.radTuningLabBaseline.Checked = false;
                            break;
                        case "LabBaseline":
                            this.radBatchOptimizer.Checked = false;
                            this.radTuningLab.Checked = false;
                            this.radTuningLabBaseline.Checked = true;
                            break;
                    }
                }

                // In the shared radio group, checking the automatic option clears the user table
                // option, and unchecking it leaves neither checked, which is why the else branch
                // checks chkUsePlanTable.
                this.chkPlanTableAuto.Checked = !TParaComm.Instance.UserPlanTable;

                if (this.chkPlanTableAuto.Checked)
                {
                    // Repeats the handler's disabling because assigning a value the box already
                    // has raises no CheckedChanged event.
                    this.txtUserPlanTableSchema.Enabled = false;
                    this.txtUserPlanTableName.Enabled = false;
                    this.lblUserPlanTableName.Enabled = false;
                    this.lblUserPlanTableSchema.Enabled = false;
                }
                else
                {
                    this.chkUsePlanTable.Checked = true;
                }

                this.txtUserPlanTableSchema.Text = TParaComm.Instance.UserPlanTableSchema;
                this.txtUserPlanTableName.Text = TParaComm.Instance.UserPlanTableName;
                this.strLaunchEdition = TParaComm.Instance.LaunchEdition;

                // The check box is set before the path, so its handler looks at the old text;
                // assigning the text then runs txtExeLoginScript_TextChanged, which sets the edit
                // button from the new text.
                this.chkExeLoginScript.Checked = TParaComm.Instance.ExecuteLoginScript;
                this.txtExeLoginScript.Text = TParaComm.Instance.ExecuteLoginScriptFile;

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.General, ex);
                aErrMsg = ex.Message;
                return false;
            }

        }

        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.General, "General options: Validate input");
            // The name is required only for a user plan table, and it is trimmed first, so "   "
            // fails; a blank schema is accepted.
            if (chkUsePlanTable.Checked && this.txtUserPlanTableName.Text.Trim().Length == 0)
            {
                aErrMsg = rsOracleCommon.UserPlanTableNameCannotBeBlank;
                return ValidateResult.Fail;

            }
            aErrMsg = "";
            return ValidateResult.Success;
        }

        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.General, "General options: Save settings");
            try
            {
                // When SettingChanged reports no difference, nothing is written or persisted and
                // the call still succeeds.
                if (SettingChanged() == false)
                {
                    aErrMsg = "";
                    return true;
                }

                TParaComm.Instance.StatsIODebug = this.chkStatsIODebug.Checked;
                TParaComm.Instance.GatherStatsDebug = this.chkGatherStatsDebug.Checked;

                TParaComm.Instance.LoadDataDict = this.chkLoadDataDict.Checked;
                TParaComm.Instance.CreateNewGroup = this.chkCreateNewGrp.Checked;

                TParaComm.Instance.MsgBoxPref = FMsgBoxPref;

                // If the default option is checked, none of these match and
                // SelectedOptimizationModule keeps its previous stored value.
                if (this.radBatchOptimizer.Checked)
                    TParaComm.Instance.SelectedOptimizationModule = "PM_BatchOptimizer";
                else if (this.radTuningLab.Checked)
                    TParaComm.Instance.SelectedOptimizationModule = "PM_SQLab";
                else if (this.radTuningLabBaseline.Checked)
                    TParaComm.Instance.SelectedOptimizationModule = "LabBaseline";

                // Stored inverted, matching the read in LoadSetting.
                TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault = !(this.chkDefaultOpt.Checked);
                
                TParaComm.Instance.UserPlanTable = !this.chkPlanTableAuto.Checked;
                // Text values are trimmed before storing, matching the trimmed comparisons in
                // SettingChanged.
                TParaComm.Instance.UserPlanTableSchema = this.txtUserPlanTableSchema.Text.Trim();
                TParaComm.Instance.UserPlanTableName = this.txtUserPlanTableName.Text.Trim();
                TParaComm.Instance.ExecuteLoginScript = this.chkExeLoginScript.Checked;
                TParaComm.Instance.ExecuteLoginScriptFile = this.txtExeLoginScript.Text.Trim();

                // Persisting runs only after every field above has been assigned, so all values
                // are written together.
                TParaComm.Instance.SaveOptionsValuesToReg();

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.General, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        private bool SettingChanged()
        {
            // Compares each stored value with the control state; for MsgBoxPref, != on two
            // Hashtable references compares identity, not contents.
            return
                TParaComm.Instance.StatsIODebug != this.chkStatsIODebug.Checked
                || TParaComm.Instance.GatherStatsDebug != this.chkGatherStatsDebug.Checked
                || TParaComm.Instance.LoadDataDict != this.chkLoadDataDict.Checked
                || TParaComm.Instance.CreateNewGroup != this.chkCreateNewGrp.Checked
                || TParaComm.Instance.MsgBoxPref != this.FMsgBoxPref
                || OptimizationOptionChanged()
                || TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault == this.chkDefaultOpt.Checked
                || TParaComm.Instance.UserPlanTable != !this.chkPlanTableAuto.Checked
                || TParaComm.Instance.UserPlanTableSchema != this.txtUserPlanTableSchema.Text.Trim()
                || TParaComm.Instance.UserPlanTableName != this.txtUserPlanTableName.Text.Trim()
                || TParaComm.Instance.ExecuteLoginScript != this.chkExeLoginScript.Checked
                || TParaComm.Instance.ExecuteLoginScriptFile != this.txtExeLoginScript.Text.Trim();
        }


        /********* customization end *****************/

        private void btnRestore_Click(object sender, EventArgs e)
        {
            // The event is raised only when the dialog returns OK, a handler is attached and at
            // least one layout was chosen; otherwise nothing happens.
            using (var dlg = new frmRestoreLayout())
            {
                //Changed to validate "OK" clicked. 
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (RestoreLayouts != null)
                    {
                        if (dlg.ResetLayouts.Count > 0)
                        {
                            RestoreLayouts.Invoke(dlg.ResetLayouts);
                        }
                    }
                }

            }

            // Focus goes back to the button after the modal dialog closes.
            btnRestore.Focus();           
        }

        private void initHelp() {

            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
                       
            THelpFile.AssignHelpTopicCascade(this.hpOptions, this, HelpTopics.PrefGeneralOptions);

        }

        /// <summary>checks if optimization options changed</summary>
        /// <returns>true if options changed</returns>
        private bool OptimizationOptionChanged()
        {
            if (TParaComm.Instance.IsSetSelectedOptimizationModuleAsDefault == this.chkDefaultOpt.Checked)
            {
                if (TParaComm.Instance.SelectedOptimizationModule == "PM_BatchOptimizer" && !this.radBatchOptimizer.Checked)
                    return true;
                else if (TParaComm.Instance.SelectedOptimizationModule == "PM_SQLab" && !this.radTuningLab.Checked)
                    return true;
                else if (TParaComm.Instance.SelectedOptimizationModule == "LabBaseline" && !this.radTuningLabBaseline.Checked)
                    return true;
            }
            else
            {
                return true;
            }

            return false;
        }

        private void chkPlanTableAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The plan table schema and name fields and their labels are usable only while the
            // user table option is selected.
            if (this.chkPlanTableAuto.Checked)
            {
                this.txtUserPlanTableSchema.Enabled = false;
                this.txtUserPlanTableName.Enabled = false;
                this.lblUserPlanTableName.Enabled = false;
                this.lblUserPlanTableSchema.Enabled = false;
            }
            else
            {
                this.txtUserPlanTableSchema.Enabled = true;
                this.txtUserPlanTableName.Enabled = true;
                this.lblUserPlanTableName.Enabled = true;
                this.lblUserPlanTableSchema.Enabled = true;
            }
            return;
        }

        private void btnSetLaunchProduct_Click(object sender, EventArgs e)
        {
            ProductVersionsInfo productVersionsInfo = new ProductVersionsInfo();
            // A result of 1 ends the click with an information message and no dialog.
            if (productVersionsInfo.ReadOldProductRegistry(false, false) == 1)
            {
                ShowMessage.Information(rsOracleCommon.ThisOptionIsNotApplicableBecauseOnlyOneCopyOfQuestSQLOptimizerIsInstalled, MessageBoxButtons.OK);
                return;
            }

            // Reads the current value from the shared key, using "-1" when none is stored, instead
            // of relying on the value cached by LoadSetting.
            strLaunchEdition = TParaBase.GetKeyStringValue(TParaComm.Instance.RegHKCUQuestShared, "LaunchEdition", "-1");
            using (frmProductSelector dlg = new frmProductSelector())
            {
                // The stored ID is handed to the dialog only if it matches a listed product, so an
                // unknown or "-1" value preselects nothing.
                foreach (ProductInfoRec comm in productVersionsInfo.ProductVersionInfo)
                {
                    if (comm.strProductID.Equals(strLaunchEdition))
                    {
                        dlg.strRegValue = strLaunchEdition;
                    }
                }

                dlg.AddProductToList(productVersionsInfo.ProductVersionInfo);

                // The launch edition is saved here rather than on OK of the preferences,
                // because this button does not follow the preference pattern.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // An index of -1 means no product was chosen, saved as "-1"; otherwise the
                    // index picks the entry from the same list given to the dialog.
                    if (dlg.intSelectedIndex == -1)
                    {
                        strLaunchEdition = "-1";
                    }
                    else
                    {
                        strLaunchEdition = productVersionsInfo.ProductVersionInfo[dlg.intSelectedIndex].strProductID;
                    }
                    TParaComm.Instance.LaunchEdition = strLaunchEdition;
                    TParaComm.Instance.SaveLaunchEditionOptionToReg();
                }
                else
                {
                    // Cancel resets the field to "-1" without saving, so the stored launch edition
                    // is left unchanged.
                    strLaunchEdition = "-1";
                }

            }
        }

        private void chkExeLoginScript_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the path box and browse button, but the edit button only when a
            // path is present; unchecking disables all three.
            if (this.chkExeLoginScript.Checked)
            {
                this.txtExeLoginScript.Enabled = true;
                this.btnBrowse.Enabled = true;
                if ( this.txtExeLoginScript.Text != string.Empty )
                {
                    this.btnExeLoginScript.Enabled = true;
                }
            }
            else
            {
                this.txtExeLoginScript.Enabled = false;
                this.btnBrowse.Enabled = false;
                this.btnExeLoginScript.Enabled = false;
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // An empty result leaves the current path unchanged.
            string fileName = Quest.Tuning.Common.TCommonPopupActions.ShowOpenFileDialog(rsOracleCommon.SelectLoginScript, TFileActions.FilterAllTxtSql);

            if (fileName != "")
            {
                this.txtExeLoginScript.Text = fileName;
            }
        }

        private void btnExeLoginScript_Click(object sender, EventArgs e)
        {
            // The untrimmed text decides whether to try, but the trimmed text is started; for "
            // " the file name becomes empty, Start throws, and the browse dialog opens instead.
            if ( this.txtExeLoginScript.Text != string.Empty )
            {
                // Disposing the Process object releases only its handle; the started program keeps
                // running.
                using (Process proc = new Process())
                {
                    proc.EnableRaisingEvents = false;
                    proc.StartInfo.FileName = this.txtExeLoginScript.Text.Trim();
                    try
                    {
                        proc.Start();
                    }
                    catch(System.Exception)
                    {
                        // let the user choose the file 
                        btnBrowse_Click(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// The edit button follows only whether the text is empty, regardless of the login script
        /// check box.
        /// </summary>
        private void txtExeLoginScript_TextChanged(object sender, EventArgs e)
        {
            if ( this.txtExeLoginScript.Text != string.Empty )
            {
                this.btnExeLoginScript.Enabled = true;
            }
            else
            {
                this.btnExeLoginScript.Enabled = false;
            }
        }

        private void ucPrefCommOptions_Load(object sender, EventArgs e)
        {
            // Forces layout of the launch options panel when the page loads.
            TCommon.ForcePerformLayout(this.baseTableLayoutPanel4);
        }

		/// <summary>
		/// Receives the layouts chosen in the restore dialog.
		/// </summary>
		public delegate void RestoreLayoutsHandler(List<TOracleCommon.Layouts> ResetLayouts);

		/// <summary>
		/// Raised by btnRestore_Click; when no handler is attached it is null and the chosen
		/// layouts are dropped.
		/// </summary>
		public event RestoreLayoutsHandler RestoreLayouts;
    }
}
