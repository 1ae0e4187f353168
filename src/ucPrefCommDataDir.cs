/*
 * A preferences page for seven data directories: one application data directory, plus six area
 * directories that are either derived from it or set one by one. LoadSetting fills the boxes from
 * TParaComm.Instance, ValidateInput checks each box in turn and may create a missing directory,
 * and SaveSetting writes the boxes back. For each area, MessageEventLink.IsMessageHandlerExists
 * decides whether a new value is held as pending in the matching _New property or applied at once.
 * While the check box is set, editing the application directory rewrites the six area boxes from
 * it, and editing any box shows that box's warning label.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data;
using System.IO;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Overrides the ucPrefBase load, validate and save steps. The three steps share
    /// TParaComm.Instance as the store that every box is read from and written back to.
    /// </summary>
    public class ucPrefCommDataDir : ucPrefBase
    {
        private bool Finit = false;

        /// <summary>
        /// Holds the components created with it in InitializeComponent (the hyperlink, the flow
        /// panel and the image collection) so that Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextEdit edtQueueDir;
        private TextEdit edtAnalyzerDir;
        private TextEdit edtInspectorDir;
        private TextEdit edtScannerDir;
        private HelpProvider hpOptions;
        /// <summary>
        /// One dialog serves all seven browse buttons, so each handler resets both Description and
        /// SelectedPath before showing it. Otherwise one button's title and start folder would
        /// carry over to the next.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private SimpleButton btnQueueBrowse;
        private SimpleButton btnAnalyzerBrowse;
        private SimpleButton btnInspectorBrowse;
        private SimpleButton btnScannerBrowse;
        private Label lblAnalyzerWarningLoad;
        private Label lblInspectorWarningLoad;
        private Label lblScannerWarningLoad;
        private Label lblQueueWarningLoad;
        private Label lblSQLabWarningLoad;
        private SimpleButton btnSQLabBrowse;
        private TextEdit edtSQLabDir;
        private Label lblUIAWarningLoad;
        private SimpleButton btnUIABrowse;
        private TextEdit edtUIADir;
        /// <summary>
        /// When checked, the six area boxes follow the application directory and are read-only to
        /// the user. When clear, each area box can be edited on its own.
        /// </summary>
        private CheckEdit chkUseApplicationDataDirectory;
        private DevExpress.Utils.ImageCollection imgCollection;
        private DevExpressGroupControl grpApplicationDataDirectory;
        private LabelControl lblApplicationDataDirectoryDescription;
        private SimpleButton btnApplicationDataDirectoryBrowse;
        private TextEdit edtApplicationDataDirectory;
        private DevExpressSimpleButton btnUseLocalDefault;
        private DevExpressSimpleButton btnUseDefault;
        private Label lblApplicationDataDirectoryWarningLoad;
        private DevExpressHyperLinkEdit hypShowDetails;
        /// <summary>
        /// Table of the six area directories. The constructor hides it, and the show-details link
        /// toggles it.
        /// </summary>
        private BaseTableLayoutPanel tlpDataDir;
        private VSFlowLayoutPanel flpUseApplicationDataDirectory;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private PanelControl panelControl1;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;

        /// <summary>
        /// InitializeComponent must run first, because every control field is null until it does.
        /// The font subscription made here is matched by the Unsubscribe call in Dispose.
        /// </summary>
        public ucPrefCommDataDir(ucPrefBase.DelegateForBringToFront aDelegateForBringToFront, Object aObjectThatIsTheRespectiveTreeListNode)
        {
            InitializeComponent();
            this.tlpDataDir.Visible = false;

            this.SettingForBringToFront(aDelegateForBringToFront, aObjectThatIsTheRespectiveTreeListNode);
            CustomFontUtil.Subscribe(CustomFontUserType.ContentControl, this);
        }

        /// <summary>
        /// The font subscription is removed on every call, not only when disposing, so the
        /// subscriber list no longer holds this control once it is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only the six area boxes take the custom font. The application directory box keeps its
        /// designer font.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            edtSQLabDir.Font = edtUIADir.Font = edtScannerDir.Font = edtQueueDir.Font = edtInspectorDir.Font = edtAnalyzerDir.Font = font;
        }

        /// <summary>
        /// Returns true with an empty message on success. Any exception is logged and its message
        /// returned with false, which can leave the boxes partly filled.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.Preferences, "Data Directory: Load Setting");
                Finit = true;

                // One flag per area, each true when a handler is registered at that message
                // location. The flag picks between the pending _New value and the applied value,
                // and it also sets the area's warning label.
                bool IsSQLabLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.AlwaysSendMessageToPopupWindow);
                bool IsQueueLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.OptimizationQueue);
                bool IsScannerLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.ScannerPopUp);
                bool IsInspectorLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.InspectorPopupWindow);
                bool IsAnalyzerLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.Analyzer);
                bool IsUIALoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.SharePlanPopupWindow);

                // A pending application directory that differs from the applied one is promoted
                // here. Its value goes into ApplicationDataPath, the log and explain-plan paths
                // are set from their pending values, and all three _New keys are cleared through
                // TConnectionManager. Otherwise the applied directory is shown.
                if ((TParaComm.Instance.ApplicationDataDirectory_New != string.Empty) && 
                    (TParaComm.Instance.ApplicationDataDirectory_New != TParaComm.Instance.ApplicationDataDirectory))
                {
                    // Setting Text raises TextChanged, which adds a trailing separator and, while
                    // the check box is set, rewrites the six area boxes. The area boxes are then
                    // overwritten by the assignments below, so this line must stay ahead of them.
                    edtApplicationDataDirectory.Text = TParaComm.Instance.ApplicationDataDirectory_New;
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ApplicationDataPath, TParaComm.Instance.ApplicationDataDirectory_New);
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ApplicationDataPath_New, string.Empty);
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFilePath, TParaComm.Instance.LogFilePath_New);
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.LogFilePath_New, string.Empty);
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory, TParaComm.Instance.ExplainPlanXMLDirectory_New);
                    TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ExplainPlanXMLDirectory_New, string.Empty);
                }
                else
                {
                    edtApplicationDataDirectory.Text = TParaComm.Instance.ApplicationDataDirectory;
                }

                // The pending value is shown only when the area's handler is registered, the
                // pending value is non-empty and it differs from the applied value. For example,
                // applied "C:\A\" with pending "C:\B\" shows "C:\B\" only if a handler exists, and
                // shows "C:\A\" otherwise. The same rule repeats for the five areas below.
                if (IsSQLabLoadedFromPopup && TParaComm.Instance.SQLabDataDirectory_New != string.Empty && 
                    TParaComm.Instance.SQLabDataDirectory_New != TParaComm.Instance.SQLabDataDirectory)
                {
                    edtSQLabDir.Text = TParaComm.Instance.SQLabDataDirectory_New;
                }
                else
                {
                    edtSQLabDir.Text = TParaComm.Instance.SQLabDataDirectory;
                }
                if (IsQueueLoadedFromPopup && TParaComm.Instance.QueueDataDirectory_New != string.Empty && 
                    TParaComm.Instance.QueueDataDirectory_New != TParaComm.Instance.QueueDataDirectory)
                {
                    edtQueueDir.Text = TParaComm.Instance.QueueDataDirectory_New;
                }
                else
                {
                    edtQueueDir.Text = TParaComm.Instance.QueueDataDirectory;
                }

                if (IsScannerLoadedFromPopup && TParaComm.Instance.ScanDataDirectory_New != string.Empty && 
                    TParaComm.Instance.ScanDataDirectory_New != TParaComm.Instance.ScanDataDirectory)
                {
                    edtScannerDir.Text = TParaComm.Instance.ScanDataDirectory_New;
                }
                else
                {
                    edtScannerDir.Text = TParaComm.Instance.ScanDataDirectory;
                }

                if (IsInspectorLoadedFromPopup && TParaComm.Instance.InspectorDataDirectory_New != string.Empty && 
                    TParaComm.Instance.InspectorDataDirectory_New != TParaComm.Instance.InspectorDataDirectory)
                {
                    edtInspectorDir.Text = TParaComm.Instance.InspectorDataDirectory_New;
                }
                else
                {
                    edtInspectorDir.Text = TParaComm.Instance.InspectorDataDirectory;
                }

                if (IsAnalyzerLoadedFromPopup && TParaComm.Instance.AnalyzerDataDirectory_New != string.Empty && 
                    TParaComm.Instance.AnalyzerDataDirectory_New != TParaComm.Instance.AnalyzerDataDirectory)
                {
                    edtAnalyzerDir.Text = TParaComm.Instance.AnalyzerDataDirectory_New;  
                }
                else
                {
                    edtAnalyzerDir.Text = TParaComm.Instance.AnalyzerDataDirectory;
                }

                if (IsUIALoadedFromPopup && TParaComm.Instance.UIADataDirectory_New != string.Empty && 
                    TParaComm.Instance.UIADataDirectory_New != TParaComm.Instance.UIADataDirectory)
                {
                    edtUIADir.Text = TParaComm.Instance.UIADataDirectory_New;
                }
                else
                {
                    edtUIADir.Text = TParaComm.Instance.UIADataDirectory;
                }

                // Setting the box texts above raises EditValueChanged, whose handlers show every
                // label. These assignments come after all the text is set, so each label ends up
                // matching its flag instead.
                lblSQLabWarningLoad.Visible = IsSQLabLoadedFromPopup;
                lblQueueWarningLoad.Visible = IsQueueLoadedFromPopup;
                lblScannerWarningLoad.Visible = IsScannerLoadedFromPopup;
                lblInspectorWarningLoad.Visible = IsInspectorLoadedFromPopup;
                lblAnalyzerWarningLoad.Visible = IsAnalyzerLoadedFromPopup;
                lblUIAWarningLoad.Visible = IsUIALoadedFromPopup;

                Finit = false;
                // Help is wired on each load, after the boxes are filled.
                initHelp();

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Preferences, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The checks short-circuit in a fixed order: SQLab, application, queue, scanner,
        /// inspector, analyzer, then UIA. Checking stops at the first box that fails, and aErrMsg
        /// holds that box's message.
        /// </summary>
        public override ValidateResult ValidateInput(out string aErrMsg)
        {
            aErrMsg = "";
            TLogMessage.SendLog(LogCategory.Preferences, "Data Directory: Validate input");
            if (DirectoryValidation(edtSQLabDir, out aErrMsg) == false || 
                DirectoryValidation(edtApplicationDataDirectory, out aErrMsg) == false ||
                DirectoryValidation(edtQueueDir, out aErrMsg) == false ||
                DirectoryValidation(edtScannerDir, out aErrMsg) == false ||
                DirectoryValidation(edtInspectorDir, out aErrMsg) == false ||
                DirectoryValidation(edtAnalyzerDir, out aErrMsg) == false ||
                DirectoryValidation(edtUIADir, out aErrMsg) == false )
            {
                // A failure with a message is a real error. A failure with an empty message means
                // the user declined to create a missing directory, which cancels the update
                // instead of failing it.
                if (aErrMsg != "")
                    return ValidateResult.Fail;

                return ValidateResult.CancelPreferencesUpdate;
            }

            return ValidateResult.Success;
        }

        /// <summary>
        /// Returns true without writing anything when no box differs from its applied value.
        /// Exceptions are logged and reported through aErrMsg with false.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.Preferences, "Data Directory: Save settings");

            try
            {
                if (SettingChanged() == false)
                {
                    aErrMsg = "";
                    return true;
                }

                // The application-directory flag is derived from the application directory box
                // compared against the stored application directory, not from a registered message
                // handler like the other six flags.
                bool IsApplicationDataDirectoryLoadedFromPopup = (edtApplicationDataDirectory.Text != TParaComm.Instance.ApplicationDataDirectory);
                // These flags are read again at save time rather than kept from LoadSetting, so a
                // handler registered or removed in between changes where the value goes.
                bool IsSQLabLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.AlwaysSendMessageToPopupWindow);
                bool IsQueueLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.OptimizationQueue);
                bool IsScannerLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.ScannerPopUp);
                bool IsInspectorLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.InspectorPopupWindow);
                bool IsAnalyzerLoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.Analyzer);
                bool IsUIALoadedFromPopup = MessageEventLink.IsMessageHandlerExists(TMessageLocation.SharePlanPopupWindow);

                // When the box differs from the applied directory, the new directory and its
                // derived log and explain-plan paths are stored only as pending values. When it
                // matches, the directory is applied and any pending value is cleared.
                if (IsApplicationDataDirectoryLoadedFromPopup)
                {
                    TParaComm.Instance.ApplicationDataDirectory_New = edtApplicationDataDirectory.Text;
                    // The log and explain-plan paths are formed by plain concatenation, so they
                    // rely on the application directory ending in a directory separator, as
                    // AddEndingSlashToDirectory keeps it. For example "C:\Data\" gives
                    // "C:\Data\ExplainPlan\".
                    TParaComm.Instance.LogFilePath_New = edtApplicationDataDirectory.Text + TCommon.c_Log_dir;
                    TParaComm.Instance.ExplainPlanXMLDirectory_New = edtApplicationDataDirectory.Text + "ExplainPlan" + Path.DirectorySeparatorChar;
                }
                else
                {
                    TParaComm.Instance.ApplicationDataDirectory = edtApplicationDataDirectory.Text;
                    TParaComm.Instance.ApplicationDataDirectory_New = string.Empty;
                }


                // With a handler registered, only the pending value changes and the applied one
                // stays as it was. Without one, the value is applied and the pending value is
                // cleared to empty. The five areas below follow the same pattern.
                if (IsSQLabLoadedFromPopup)
                {
                    TParaComm.Instance.SQLabDataDirectory_New = edtSQLabDir.Text;
                }
                else
                {
                    TParaComm.Instance.SQLabDataDirectory = edtSQLabDir.Text;
                    TParaComm.Instance.SQLabDataDirectory_New = string.Empty;
                }

                if (IsQueueLoadedFromPopup)
                {
                    TParaComm.Instance.QueueDataDirectory_New = edtQueueDir.Text;
                }
                else
                {
                    TParaComm.Instance.QueueDataDirectory = edtQueueDir.Text;
                    TParaComm.Instance.QueueDataDirectory_New = string.Empty;
                }

                if (IsScannerLoadedFromPopup)
                {
                    TParaComm.Instance.ScanDataDirectory_New = edtScannerDir.Text;
                }
                else
                {
                    TParaComm.Instance.ScanDataDirectory = edtScannerDir.Text;
                    TParaComm.Instance.ScanDataDirectory_New = string.Empty;
                }

                if (IsInspectorLoadedFromPopup)
                {
                    TParaComm.Instance.InspectorDataDirectory_New = edtInspectorDir.Text;
                }
                else
                {
                    TParaComm.Instance.InspectorDataDirectory = edtInspectorDir.Text;
                    TParaComm.Instance.InspectorDataDirectory_New = string.Empty;
                }

                if (IsAnalyzerLoadedFromPopup)
                {
                    TParaComm.Instance.AnalyzerDataDirectory_New = edtAnalyzerDir.Text;
                }
                else
                {
                    TParaComm.Instance.AnalyzerDataDirectory = edtAnalyzerDir.Text;
                    TParaComm.Instance.AnalyzerDataDirectory_New = string.Empty;
                }

                if (IsUIALoadedFromPopup)
                {
                    TParaComm.Instance.UIADataDirectory_New = edtUIADir.Text;
                }
                else
                {
                    TParaComm.Instance.UIADataDirectory = edtUIADir.Text;
                    TParaComm.Instance.UIADataDirectory_New = string.Empty;
                }
                
                // All seven flags are passed on, telling the store which areas were saved as
                // pending and which were applied.
                TParaComm.Instance.SaveDataDirectoryValuesToReg(IsApplicationDataDirectoryLoadedFromPopup, IsSQLabLoadedFromPopup, IsQueueLoadedFromPopup, IsScannerLoadedFromPopup, IsInspectorLoadedFromPopup, IsAnalyzerLoadedFromPopup, IsUIALoadedFromPopup);

                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Preferences, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Compares each trimmed box against its applied value. Pending _New values play no part,
        /// so re-saving a value that is already pending still counts as a change.
        /// </summary>
        private bool SettingChanged()
        {
            return (edtQueueDir.Text.Trim() != TParaComm.Instance.QueueDataDirectory ||
                    edtScannerDir.Text.Trim() != TParaComm.Instance.ScanDataDirectory ||
                    edtInspectorDir.Text.Trim() != TParaComm.Instance.InspectorDataDirectory ||
                    edtAnalyzerDir.Text.Trim() != TParaComm.Instance.AnalyzerDataDirectory ||
                    edtUIADir.Text.Trim() != TParaComm.Instance.UIADataDirectory ||
                    edtApplicationDataDirectory.Text.Trim() != TParaComm.Instance.ApplicationDataDirectory ||
                    edtSQLabDir.Text.Trim() != TParaComm.Instance.SQLabDataDirectory);
        }

        /// <summary>
        /// Opens the dialog at the current queue directory only if it exists. Otherwise
        /// SelectedPath is emptied, so no stale path from another button is used. Cancelling leaves
        /// the box unchanged.
        /// </summary>
        private void btnQueueBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForOptimizationQueueDataFolder;
            if (System.IO.Directory.Exists(edtQueueDir.Text))
            {
                // GetFullPath turns a relative entry into an absolute one before it is handed to
                // the dialog.
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtQueueDir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Setting the text raises EditValueChanged, which shows the queue warning label.
                edtQueueDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as the queue browse handler, applied to the scanner box.
        /// </summary>
        private void btnScannerBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForScannerDataFolder;
            if (System.IO.Directory.Exists(edtScannerDir.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtScannerDir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                edtScannerDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as the queue browse handler, applied to the inspector box.
        /// </summary>
        private void btnInspectorBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForInspectorDataFolder;
            if (System.IO.Directory.Exists(edtInspectorDir.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtInspectorDir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                edtInspectorDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as the queue browse handler, applied to the analyzer box.
        /// </summary>
        private void btnAnalyzerBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForAnalyzerDataFolder;
            if (System.IO.Directory.Exists(edtAnalyzerDir.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtAnalyzerDir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                edtAnalyzerDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Same flow as the queue browse handler, applied to the UIA box.
        /// </summary>
        private void btnUIABrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForUIADataFolder;
            if (System.IO.Directory.Exists(edtUIADir.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtUIADir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                edtUIADir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Points the help provider at the help file from TOracleCommon, then assigns the directory
        /// setup topic to this control and, through the cascade call, to the controls under it.
        /// </summary>
        private void initHelp()
        {
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Pref_Directory_Setup_Options);

        }

        /// <summary>
        /// Runs its checks in order (empty, not a full path, missing, not writable) and stops at
        /// the first that fails. Each failure focuses the box, and a failure with an empty message
        /// means the user declined to create the directory. A directory that was missing and is
        /// created here still goes on to the write check.
        /// </summary>
        private bool DirectoryValidation(TextEdit aTextEdit, out string aErrMsg)
        {
            try
            {
                // A box holding only spaces counts as empty.
                if (aTextEdit.Text.Trim().Length == 0)
                {
                    aErrMsg = rsOracleCommon.TheDataDirectoryBoxMustContainADirectory;
                    aTextEdit.Focus();
                    return false;
                }
                else if (Path.GetFullPath(aTextEdit.Text).Equals(aTextEdit.Text) == false)
                {
                    aErrMsg = rsOracleCommon.DirectoryPathIsInvalid;
                    aTextEdit.Focus();
                    return false;
                }
                else if (System.IO.Directory.Exists(aTextEdit.Text) == false)
                {
                    // The page is brought forward and the box focused before the question, so the
                    // prompt appears with the box it concerns.
                    BringSelfToFront();
                    aTextEdit.Focus();
                    System.Windows.Forms.DialogResult theResult = Quest.Tuning.MessageBox.ShowMessage.Information(string.Format(rsOracleCommon.TheDirectoryYouSpecifiedDoesNotExist0WouldYouLikeToCreateItNow, aTextEdit.Text), System.Windows.Forms.MessageBoxButtons.YesNo);

                    if (theResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // A failed creation returns the exception's message, which
                            // ValidateInput turns into Fail rather than a cancel.
                            System.IO.Directory.CreateDirectory(aTextEdit.Text);
                        }
                        catch (System.Exception ex)
                        {
                            aErrMsg = ex.Message;
                            TLogMessage.SendException(LogCategory.Preferences, ex);
                            return false;
                        }
                    }
                    else
                    {
                        // Declining leaves an empty message on purpose. ValidateInput maps that to
                        // CancelPreferencesUpdate.
                        aErrMsg = "";
                        return false;
                    }
                }
                // TCommon.DirectoryCanWrite fills aErrMsg itself, so a failure here keeps its
                // message.
                if (TCommon.DirectoryCanWrite(aTextEdit.Text, out aErrMsg) == false)
                {
                    aTextEdit.Focus();
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                aErrMsg = ex.Message;
                TLogMessage.SendException(LogCategory.Preferences, ex);
                aTextEdit.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same flow as the queue browse handler, applied to the SQLab box.
        /// </summary>
        private void btnSQLabBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForOptimizeSQLDataFolder;
            if (System.IO.Directory.Exists(edtSQLabDir.Text))
            {
                folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtSQLabDir.Text);
            }
            else
            {
                folderBrowserDialog1.SelectedPath = "";
            }
            if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                edtSQLabDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

		private void chkUseApplicationDataDirectory_CheckedChanged(object sender, EventArgs e)
		{
			// A single chained assignment enables or disables all six area boxes and their browse
			// buttons together: disabled while checked, enabled when clear.
			btnAnalyzerBrowse.Enabled = edtAnalyzerDir.Enabled
				= btnInspectorBrowse.Enabled = edtInspectorDir.Enabled
				= btnQueueBrowse.Enabled = edtQueueDir.Enabled
				= btnScannerBrowse.Enabled = edtScannerDir.Enabled
				= btnSQLabBrowse.Enabled = edtSQLabDir.Enabled
				= btnUIABrowse.Enabled = edtUIADir.Enabled
				= !chkUseApplicationDataDirectory.Checked;

			// Checking the box rewrites the six area boxes at once. Clearing it leaves their
			// current text in place, since the update does nothing while unchecked.
			UpdateDataFileDirectoryAccordingToApplicationDataDirectory();
		}

		/// <summary>
		/// Paths are joined without a separator, so the application directory must end in a
		/// directory separator. Nothing changes while the check box is clear.
		/// </summary>
		private void UpdateDataFileDirectoryAccordingToApplicationDataDirectory()
		{
            // Each area path is the application directory followed by that area's TCommon
            // constant. For example, "C:\Data\" becomes "C:\Data\" plus c_Analyzer_dir for the
            // analyzer box.
            if (chkUseApplicationDataDirectory.Checked)
            {
                edtAnalyzerDir.Text = edtApplicationDataDirectory.Text + TCommon.c_Analyzer_dir;
                edtInspectorDir.Text = edtApplicationDataDirectory.Text + TCommon.c_Inspector_dir;
                edtQueueDir.Text = edtApplicationDataDirectory.Text + TCommon.c_Queue_dir;
                edtScannerDir.Text = edtApplicationDataDirectory.Text + TCommon.c_Scanner_dir;
                edtSQLabDir.Text = edtApplicationDataDirectory.Text + TCommon.c_SQLab_dir;
                edtUIADir.Text = edtApplicationDataDirectory.Text + TCommon.c_UIA_dir;
            }
		}

		/// <summary>
		/// Toggles the area table and switches the link text between hide and show.
		/// </summary>
		private void hypShowDetails_OpenLink(object sender, OpenLinkEventArgs e)
		{
			tlpDataDir.Visible = !tlpDataDir.Visible;
			hypShowDetails.Text = tlpDataDir.Visible ? rsOracleCommon.HideDetails : rsOracleCommon.ShowDetails;
			// The layout is forced after the visibility change so the table sizes itself in its
			// new state.
			TCommon.ForcePerformLayout(tlpDataDir);
			// Marking the event handled keeps the hyperlink editor from trying to open its own
			// text as a link.
			e.Handled = true;
		}

		/// <summary>
		/// Fills in TCommon.GetApplicationData. The TextChanged handler then adds the trailing
		/// separator, and the area boxes are refreshed while the check box is set.
		/// </summary>
		private void btnUseDefault_Click(object sender, EventArgs e)
		{
			edtApplicationDataDirectory.Text = TCommon.GetApplicationData();
			UpdateDataFileDirectoryAccordingToApplicationDataDirectory();
		}

		/// <summary>
		/// Same as the default button, but uses TCommon.GetLocalApplicationData.
		/// </summary>
		private void btnUseLocalDefault_Click(object sender, EventArgs e)
		{
			edtApplicationDataDirectory.Text = TCommon.GetLocalApplicationData();
			UpdateDataFileDirectoryAccordingToApplicationDataDirectory();
		}

		/// <summary>
		/// Same flow as the area browse handlers. A chosen path then passes through TextChanged,
		/// which adds the separator and refreshes the area boxes.
		/// </summary>
		private void btnApplicationDataDirectoryBrowse_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.Description = rsOracleCommon.SelectThePathForApplicationDataDirectory;
			if (System.IO.Directory.Exists(edtApplicationDataDirectory.Text))
			{
				folderBrowserDialog1.SelectedPath = System.IO.Path.GetFullPath(edtApplicationDataDirectory.Text);
			}
			else
			{
				folderBrowserDialog1.SelectedPath = "";
			}
			if (folderBrowserDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				edtApplicationDataDirectory.Text = folderBrowserDialog1.SelectedPath;
			}
		}

		/// <summary>
		/// Shows the warning label on any change. These handlers only ever show their labels;
		/// hiding them is left to LoadSetting.
		/// </summary>
		private void edtApplicationDataDirectory_EditValueChanged(object sender, EventArgs e)
		{
			lblApplicationDataDirectoryWarningLoad.Visible = true;
		}

		private void edtSQLabDir_EditValueChanged(object sender, EventArgs e)
		{
			lblSQLabWarningLoad.Visible = true;
		}

		private void edtQueueDir_EditValueChanged(object sender, EventArgs e)
		{
			lblQueueWarningLoad.Visible = true;
		}

		private void edtScannerDir_EditValueChanged(object sender, EventArgs e)
		{
			lblScannerWarningLoad.Visible = true;
		}

		private void edtAnalyzerDir_EditValueChanged(object sender, EventArgs e)
		{
			lblAnalyzerWarningLoad.Visible = true;
		}

		private void edtUIADir_EditValueChanged(object sender, EventArgs e)
		{
			lblUIAWarningLoad.Visible = true;
		}

		private void edtInspectorDir_EditValueChanged(object sender, EventArgs e)
		{
			lblInspectorWarningLoad.Visible = true;
		}

        /// <summary>
        /// Changing the text appends a directory separator, which sets Text again and re-enters
        /// this handler once; the second pass sees the trailing separator and stops.
        /// </summary>
        private void edtApplicationDataDirectory_TextChanged(object sender, EventArgs e)
        {
            AddEndingSlashToDirectory();
            UpdateDataFileDirectoryAccordingToApplicationDataDirectory();
        }

        /// <summary>
        /// Repeats the TextChanged steps when focus leaves the box, so the box is normalised again
        /// before another control is used.
        /// </summary>
        private void edtApplicationDataDirectory_Leave(object sender, EventArgs e)
        {
            AddEndingSlashToDirectory();
            UpdateDataFileDirectoryAccordingToApplicationDataDirectory();
        }

        /// <summary>
        /// An empty box gets no directory separator, so clearing the box leaves it empty for
        /// validation to reject.
        /// </summary>
        private void AddEndingSlashToDirectory()
        {
            // Nothing is appended when the text already ends in Path.DirectorySeparatorChar. This
            // is what ends the re-entry through TextChanged.
            if (!String.IsNullOrEmpty(edtApplicationDataDirectory.Text) &&
               (edtApplicationDataDirectory.Text.Length > 0) &&
               (edtApplicationDataDirectory.Text[edtApplicationDataDirectory.Text.Length - 1] != Path.DirectorySeparatorChar))
            {
                // The caret stays where the user is typing, before the separator added.
                int caret = edtApplicationDataDirectory.SelectionStart;
                // For example, "C:\Data" with the caret at 7 becomes "C:\Data\", and the caret is
                // put back at 7.
                edtApplicationDataDirectory.Text = edtApplicationDataDirectory.Text + Path.DirectorySeparatorChar;
                edtApplicationDataDirectory.SelectionStart = caret;
            }
        }

        /// <summary>
        /// Forces the area table to lay out once the control loads, because it starts hidden.
        /// </summary>
        private void ucPrefCommDataDir_Load(object sender, EventArgs e)
        {
            TCommon.ForcePerformLayout(tlpDataDir);
        }

        /// <summary>
        /// Designer-built layout. Sizes and texts come from the resources, the area table puts each
        /// label on an even row with its box and browse button on the row below, and change, click
        /// and leave handlers are wired here. The constructor runs it before touching any control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefCommDataDir));
            this.edtQueueDir = new TextEdit();
            this.edtScannerDir = new TextEdit();
            this.edtInspectorDir = new TextEdit();
            this.edtAnalyzerDir = new TextEdit();
            this.hpOptions = new HelpProvider();
            this.btnQueueBrowse = new SimpleButton();
            this.btnScannerBrowse = new SimpleButton();
            this.btnInspectorBrowse = new SimpleButton();
            this.btnAnalyzerBrowse = new SimpleButton();
            this.lblQueueWarningLoad = new Label();
            this.lblScannerWarningLoad = new Label();
            this.lblInspectorWarningLoad = new Label();
            this.lblAnalyzerWarningLoad = new Label();
            this.lblSQLabWarningLoad = new Label();
            this.btnSQLabBrowse = new SimpleButton();
            this.edtSQLabDir = new TextEdit();
            this.lblUIAWarningLoad = new Label();
            this.btnUIABrowse = new SimpleButton();
            this.edtUIADir = new TextEdit();
            this.tlpDataDir = new BaseTableLayoutPanel();
            this.labelControl6 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.hypShowDetails = new DevExpressHyperLinkEdit(this.components);
            this.chkUseApplicationDataDirectory = new CheckEdit();
            this.grpApplicationDataDirectory = new DevExpressGroupControl();
            this.baseTableLayoutPanel1 = new BaseTableLayoutPanel();
            this.lblApplicationDataDirectoryDescription = new LabelControl();
            this.btnUseLocalDefault = new DevExpressSimpleButton();
            this.edtApplicationDataDirectory = new TextEdit();
            this.btnUseDefault = new DevExpressSimpleButton();
            this.btnApplicationDataDirectoryBrowse = new SimpleButton();
            this.lblApplicationDataDirectoryWarningLoad = new Label();
            this.flpUseApplicationDataDirectory = new VSFlowLayoutPanel(this.components);
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.imgCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            this.grpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtQueueDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtScannerDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInspectorDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAnalyzerDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSQLabDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUIADir.Properties)).BeginInit();
            this.tlpDataDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypShowDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseApplicationDataDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpApplicationDataDirectory)).BeginInit();
            this.grpApplicationDataDirectory.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtApplicationDataDirectory.Properties)).BeginInit();
            this.flpUseApplicationDataDirectory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.Appearance.Font = ((Font)(resources.GetObject("grpContent.Appearance.Font")));
            this.grpContent.Appearance.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Font = ((Font)(resources.GetObject("grpContent.AppearanceCaption.Font")));
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.Controls.Add(this.panelControl1);
            this.grpContent.MinimumSize = new Size(0, 320);
            this.hpOptions.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpOptions.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // edtQueueDir
            // 
            resources.ApplyResources(this.edtQueueDir, "edtQueueDir");
            this.tlpDataDir.SetColumnSpan(this.edtQueueDir, 2);
            this.edtQueueDir.Name = "edtQueueDir";
            this.hpOptions.SetShowHelp(this.edtQueueDir, ((bool)(resources.GetObject("edtQueueDir.ShowHelp"))));
            this.edtQueueDir.EditValueChanged += new EventHandler(this.edtQueueDir_EditValueChanged);
            // 
            // edtScannerDir
            // 
            resources.ApplyResources(this.edtScannerDir, "edtScannerDir");
            this.tlpDataDir.SetColumnSpan(this.edtScannerDir, 2);
            this.edtScannerDir.Name = "edtScannerDir";
            this.hpOptions.SetShowHelp(this.edtScannerDir, ((bool)(resources.GetObject("edtScannerDir.ShowHelp"))));
            this.edtScannerDir.EditValueChanged += new EventHandler(this.edtScannerDir_EditValueChanged);
            // 
            // edtInspectorDir
            // 
            resources.ApplyResources(this.edtInspectorDir, "edtInspectorDir");
            this.tlpDataDir.SetColumnSpan(this.edtInspectorDir, 2);
            this.edtInspectorDir.Name = "edtInspectorDir";
            this.hpOptions.SetShowHelp(this.edtInspectorDir, ((bool)(resources.GetObject("edtInspectorDir.ShowHelp"))));
            this.edtInspectorDir.EditValueChanged += new EventHandler(this.edtInspectorDir_EditValueChanged);
            // 
            // edtAnalyzerDir
            // 
            resources.ApplyResources(this.edtAnalyzerDir, "edtAnalyzerDir");
            this.tlpDataDir.SetColumnSpan(this.edtAnalyzerDir, 2);
            this.edtAnalyzerDir.Name = "edtAnalyzerDir";
            this.hpOptions.SetShowHelp(this.edtAnalyzerDir, ((bool)(resources.GetObject("edtAnalyzerDir.ShowHelp"))));
            this.edtAnalyzerDir.EditValueChanged += new EventHandler(this.edtAnalyzerDir_EditValueChanged);
            // 
            // btnQueueBrowse
            // 
            resources.ApplyResources(this.btnQueueBrowse, "btnQueueBrowse");
            this.btnQueueBrowse.Name = "btnQueueBrowse";
            this.hpOptions.SetShowHelp(this.btnQueueBrowse, ((bool)(resources.GetObject("btnQueueBrowse.ShowHelp"))));
            this.btnQueueBrowse.Click += new EventHandler(this.btnQueueBrowse_Click);
            // 
            // btnScannerBrowse
            // 
            resources.ApplyResources(this.btnScannerBrowse, "btnScannerBrowse");
            this.btnScannerBrowse.Name = "btnScannerBrowse";
            this.hpOptions.SetShowHelp(this.btnScannerBrowse, ((bool)(resources.GetObject("btnScannerBrowse.ShowHelp"))));
            this.btnScannerBrowse.Click += new EventHandler(this.btnScannerBrowse_Click);
            // 
            // btnInspectorBrowse
            // 
            resources.ApplyResources(this.btnInspectorBrowse, "btnInspectorBrowse");
            this.btnInspectorBrowse.Name = "btnInspectorBrowse";
            this.hpOptions.SetShowHelp(this.btnInspectorBrowse, ((bool)(resources.GetObject("btnInspectorBrowse.ShowHelp"))));
            this.btnInspectorBrowse.Click += new EventHandler(this.btnInspectorBrowse_Click);
            // 
            // btnAnalyzerBrowse
            // 
            resources.ApplyResources(this.btnAnalyzerBrowse, "btnAnalyzerBrowse");
            this.btnAnalyzerBrowse.Name = "btnAnalyzerBrowse";
            this.hpOptions.SetShowHelp(this.btnAnalyzerBrowse, ((bool)(resources.GetObject("btnAnalyzerBrowse.ShowHelp"))));
            this.btnAnalyzerBrowse.Click += new EventHandler(this.btnAnalyzerBrowse_Click);
            // 
            // lblQueueWarningLoad
            // 
            resources.ApplyResources(this.lblQueueWarningLoad, "lblQueueWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblQueueWarningLoad, 2);
            this.lblQueueWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblQueueWarningLoad.Name = "lblQueueWarningLoad";
            this.hpOptions.SetShowHelp(this.lblQueueWarningLoad, ((bool)(resources.GetObject("lblQueueWarningLoad.ShowHelp"))));
            // 
            // lblScannerWarningLoad
            // 
            resources.ApplyResources(this.lblScannerWarningLoad, "lblScannerWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblScannerWarningLoad, 2);
            this.lblScannerWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblScannerWarningLoad.Name = "lblScannerWarningLoad";
            this.hpOptions.SetShowHelp(this.lblScannerWarningLoad, ((bool)(resources.GetObject("lblScannerWarningLoad.ShowHelp"))));
            // 
            // lblInspectorWarningLoad
            // 
            resources.ApplyResources(this.lblInspectorWarningLoad, "lblInspectorWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblInspectorWarningLoad, 2);
            this.lblInspectorWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblInspectorWarningLoad.Name = "lblInspectorWarningLoad";
            this.hpOptions.SetShowHelp(this.lblInspectorWarningLoad, ((bool)(resources.GetObject("lblInspectorWarningLoad.ShowHelp"))));
            // 
            // lblAnalyzerWarningLoad
            // 
            resources.ApplyResources(this.lblAnalyzerWarningLoad, "lblAnalyzerWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblAnalyzerWarningLoad, 2);
            this.lblAnalyzerWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblAnalyzerWarningLoad.Name = "lblAnalyzerWarningLoad";
            this.hpOptions.SetShowHelp(this.lblAnalyzerWarningLoad, ((bool)(resources.GetObject("lblAnalyzerWarningLoad.ShowHelp"))));
            // 
            // lblSQLabWarningLoad
            // 
            resources.ApplyResources(this.lblSQLabWarningLoad, "lblSQLabWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblSQLabWarningLoad, 2);
            this.lblSQLabWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblSQLabWarningLoad.Name = "lblSQLabWarningLoad";
            this.hpOptions.SetShowHelp(this.lblSQLabWarningLoad, ((bool)(resources.GetObject("lblSQLabWarningLoad.ShowHelp"))));
            // 
            // btnSQLabBrowse
            // 
            resources.ApplyResources(this.btnSQLabBrowse, "btnSQLabBrowse");
            this.btnSQLabBrowse.Name = "btnSQLabBrowse";
            this.hpOptions.SetShowHelp(this.btnSQLabBrowse, ((bool)(resources.GetObject("btnSQLabBrowse.ShowHelp"))));
            this.btnSQLabBrowse.Click += new EventHandler(this.btnSQLabBrowse_Click);
            // 
            // edtSQLabDir
            // 
            resources.ApplyResources(this.edtSQLabDir, "edtSQLabDir");
            this.tlpDataDir.SetColumnSpan(this.edtSQLabDir, 2);
            this.edtSQLabDir.Name = "edtSQLabDir";
            this.hpOptions.SetShowHelp(this.edtSQLabDir, ((bool)(resources.GetObject("edtSQLabDir.ShowHelp"))));
            this.edtSQLabDir.EditValueChanged += new EventHandler(this.edtSQLabDir_EditValueChanged);
            // 
            // lblUIAWarningLoad
            // 
            resources.ApplyResources(this.lblUIAWarningLoad, "lblUIAWarningLoad");
            this.tlpDataDir.SetColumnSpan(this.lblUIAWarningLoad, 2);
            this.lblUIAWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblUIAWarningLoad.Name = "lblUIAWarningLoad";
            this.hpOptions.SetShowHelp(this.lblUIAWarningLoad, ((bool)(resources.GetObject("lblUIAWarningLoad.ShowHelp"))));
            // 
            // btnUIABrowse
            // 
            resources.ApplyResources(this.btnUIABrowse, "btnUIABrowse");
            this.btnUIABrowse.Name = "btnUIABrowse";
            this.hpOptions.SetShowHelp(this.btnUIABrowse, ((bool)(resources.GetObject("btnUIABrowse.ShowHelp"))));
            this.btnUIABrowse.Click += new EventHandler(this.btnUIABrowse_Click);
            // 
            // edtUIADir
            // 
            resources.ApplyResources(this.edtUIADir, "edtUIADir");
            this.tlpDataDir.SetColumnSpan(this.edtUIADir, 2);
            this.edtUIADir.Name = "edtUIADir";
            this.hpOptions.SetShowHelp(this.edtUIADir, ((bool)(resources.GetObject("edtUIADir.ShowHelp"))));
            this.edtUIADir.EditValueChanged += new EventHandler(this.edtUIADir_EditValueChanged);
            // 
            // tlpDataDir
            // 
            resources.ApplyResources(this.tlpDataDir, "tlpDataDir");
            this.tlpDataDir.Controls.Add(this.labelControl6, 0, 10);
            this.tlpDataDir.Controls.Add(this.lblSQLabWarningLoad, 1, 0);
            this.tlpDataDir.Controls.Add(this.labelControl5, 0, 8);
            this.tlpDataDir.Controls.Add(this.lblQueueWarningLoad, 1, 2);
            this.tlpDataDir.Controls.Add(this.labelControl4, 0, 6);
            this.tlpDataDir.Controls.Add(this.btnSQLabBrowse, 2, 1);
            this.tlpDataDir.Controls.Add(this.labelControl3, 0, 4);
            this.tlpDataDir.Controls.Add(this.edtSQLabDir, 0, 1);
            this.tlpDataDir.Controls.Add(this.labelControl2, 0, 2);
            this.tlpDataDir.Controls.Add(this.labelControl1, 0, 0);
            this.tlpDataDir.Controls.Add(this.lblInspectorWarningLoad, 1, 6);
            this.tlpDataDir.Controls.Add(this.btnQueueBrowse, 2, 3);
            this.tlpDataDir.Controls.Add(this.edtQueueDir, 0, 3);
            this.tlpDataDir.Controls.Add(this.lblScannerWarningLoad, 1, 4);
            this.tlpDataDir.Controls.Add(this.btnScannerBrowse, 2, 5);
            this.tlpDataDir.Controls.Add(this.edtScannerDir, 0, 5);
            this.tlpDataDir.Controls.Add(this.lblAnalyzerWarningLoad, 1, 8);
            this.tlpDataDir.Controls.Add(this.btnInspectorBrowse, 2, 7);
            this.tlpDataDir.Controls.Add(this.edtInspectorDir, 0, 7);
            this.tlpDataDir.Controls.Add(this.lblUIAWarningLoad, 1, 10);
            this.tlpDataDir.Controls.Add(this.btnAnalyzerBrowse, 2, 9);
            this.tlpDataDir.Controls.Add(this.edtAnalyzerDir, 0, 9);
            this.tlpDataDir.Controls.Add(this.btnUIABrowse, 2, 11);
            this.tlpDataDir.Controls.Add(this.edtUIADir, 0, 11);
            this.tlpDataDir.Name = "tlpDataDir";
            this.hpOptions.SetShowHelp(this.tlpDataDir, ((bool)(resources.GetObject("tlpDataDir.ShowHelp"))));
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // hypShowDetails
            // 
            resources.ApplyResources(this.hypShowDetails, "hypShowDetails");
            this.hypShowDetails.Cursor = Cursors.Hand;
            this.hypShowDetails.Name = "hypShowDetails";
            this.hypShowDetails.Properties.Appearance.BackColor = ((Color)(resources.GetObject("hypShowDetails.Properties.Appearance.BackColor")));
            this.hypShowDetails.Properties.Appearance.Font = ((Font)(resources.GetObject("hypShowDetails.Properties.Appearance.Font")));
            this.hypShowDetails.Properties.Appearance.ForeColor = ((Color)(resources.GetObject("hypShowDetails.Properties.Appearance.ForeColor")));
            this.hypShowDetails.Properties.Appearance.Options.UseBackColor = true;
            this.hypShowDetails.Properties.Appearance.Options.UseFont = true;
            this.hypShowDetails.Properties.Appearance.Options.UseForeColor = true;
            this.hypShowDetails.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hypShowDetails.Properties.StartKey = new DevExpress.Utils.KeyShortcut(Keys.Space);
            this.hpOptions.SetShowHelp(this.hypShowDetails, ((bool)(resources.GetObject("hypShowDetails.ShowHelp"))));
            this.hypShowDetails.OpenLink += new OpenLinkEventHandler(this.hypShowDetails_OpenLink);
            // 
            // chkUseApplicationDataDirectory
            // 
            resources.ApplyResources(this.chkUseApplicationDataDirectory, "chkUseApplicationDataDirectory");
            this.chkUseApplicationDataDirectory.Name = "chkUseApplicationDataDirectory";
            this.chkUseApplicationDataDirectory.Properties.AutoWidth = true;
            this.chkUseApplicationDataDirectory.Properties.Caption = resources.GetString("chkUseApplicationDataDirectory.Properties.Caption");
            this.hpOptions.SetShowHelp(this.chkUseApplicationDataDirectory, ((bool)(resources.GetObject("chkUseApplicationDataDirectory.ShowHelp"))));
            this.chkUseApplicationDataDirectory.CheckedChanged += new EventHandler(this.chkUseApplicationDataDirectory_CheckedChanged);
            // 
            // grpApplicationDataDirectory
            // 
            resources.ApplyResources(this.grpApplicationDataDirectory, "grpApplicationDataDirectory");
            this.grpApplicationDataDirectory.Controls.Add(this.baseTableLayoutPanel1);
            this.grpApplicationDataDirectory.Controls.Add(this.lblApplicationDataDirectoryWarningLoad);
            this.grpApplicationDataDirectory.Name = "grpApplicationDataDirectory";
            this.hpOptions.SetShowHelp(this.grpApplicationDataDirectory, ((bool)(resources.GetObject("grpApplicationDataDirectory.ShowHelp"))));
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lblApplicationDataDirectoryDescription, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.btnUseLocalDefault, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.edtApplicationDataDirectory, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.btnUseDefault, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.btnApplicationDataDirectoryBrowse, 2, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpOptions.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // lblApplicationDataDirectoryDescription
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.lblApplicationDataDirectoryDescription, 3);
            resources.ApplyResources(this.lblApplicationDataDirectoryDescription, "lblApplicationDataDirectoryDescription");
            this.lblApplicationDataDirectoryDescription.Name = "lblApplicationDataDirectoryDescription";
            this.hpOptions.SetShowHelp(this.lblApplicationDataDirectoryDescription, ((bool)(resources.GetObject("lblApplicationDataDirectoryDescription.ShowHelp"))));
            // 
            // btnUseLocalDefault
            // 
            resources.ApplyResources(this.btnUseLocalDefault, "btnUseLocalDefault");
            this.btnUseLocalDefault.AutosizeGroupID = "ucPrefCommDataDir";
            this.btnUseLocalDefault.Name = "btnUseLocalDefault";
            this.hpOptions.SetShowHelp(this.btnUseLocalDefault, ((bool)(resources.GetObject("btnUseLocalDefault.ShowHelp"))));
            this.btnUseLocalDefault.Click += new EventHandler(this.btnUseLocalDefault_Click);
            // 
            // edtApplicationDataDirectory
            // 
            resources.ApplyResources(this.edtApplicationDataDirectory, "edtApplicationDataDirectory");
            this.baseTableLayoutPanel1.SetColumnSpan(this.edtApplicationDataDirectory, 2);
            this.edtApplicationDataDirectory.Name = "edtApplicationDataDirectory";
            this.hpOptions.SetShowHelp(this.edtApplicationDataDirectory, ((bool)(resources.GetObject("edtApplicationDataDirectory.ShowHelp"))));
            this.edtApplicationDataDirectory.EditValueChanged += new EventHandler(this.edtApplicationDataDirectory_EditValueChanged);
            this.edtApplicationDataDirectory.TextChanged += new EventHandler(this.edtApplicationDataDirectory_TextChanged);
            this.edtApplicationDataDirectory.Leave += new EventHandler(this.edtApplicationDataDirectory_Leave);
            // 
            // btnUseDefault
            // 
            resources.ApplyResources(this.btnUseDefault, "btnUseDefault");
            this.btnUseDefault.AutosizeGroupID = "ucPrefCommDataDir";
            this.btnUseDefault.Name = "btnUseDefault";
            this.hpOptions.SetShowHelp(this.btnUseDefault, ((bool)(resources.GetObject("btnUseDefault.ShowHelp"))));
            this.btnUseDefault.Click += new EventHandler(this.btnUseDefault_Click);
            // 
            // btnApplicationDataDirectoryBrowse
            // 
            resources.ApplyResources(this.btnApplicationDataDirectoryBrowse, "btnApplicationDataDirectoryBrowse");
            this.btnApplicationDataDirectoryBrowse.Name = "btnApplicationDataDirectoryBrowse";
            this.hpOptions.SetShowHelp(this.btnApplicationDataDirectoryBrowse, ((bool)(resources.GetObject("btnApplicationDataDirectoryBrowse.ShowHelp"))));
            this.btnApplicationDataDirectoryBrowse.Click += new EventHandler(this.btnApplicationDataDirectoryBrowse_Click);
            // 
            // lblApplicationDataDirectoryWarningLoad
            // 
            resources.ApplyResources(this.lblApplicationDataDirectoryWarningLoad, "lblApplicationDataDirectoryWarningLoad");
            this.lblApplicationDataDirectoryWarningLoad.ForeColor = Color.RoyalBlue;
            this.lblApplicationDataDirectoryWarningLoad.Name = "lblApplicationDataDirectoryWarningLoad";
            this.hpOptions.SetShowHelp(this.lblApplicationDataDirectoryWarningLoad, ((bool)(resources.GetObject("lblApplicationDataDirectoryWarningLoad.ShowHelp"))));
            // 
            // flpUseApplicationDataDirectory
            // 
            resources.ApplyResources(this.flpUseApplicationDataDirectory, "flpUseApplicationDataDirectory");
            this.flpUseApplicationDataDirectory.Controls.Add(this.chkUseApplicationDataDirectory);
            this.flpUseApplicationDataDirectory.Controls.Add(this.hypShowDetails);
            this.flpUseApplicationDataDirectory.Name = "flpUseApplicationDataDirectory";
            this.hpOptions.SetShowHelp(this.flpUseApplicationDataDirectory, ((bool)(resources.GetObject("flpUseApplicationDataDirectory.ShowHelp"))));
            // 
            // imgCollection
            // 
            this.imgCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgCollection.ImageStream")));
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tlpDataDir);
            this.panelControl1.Controls.Add(this.flpUseApplicationDataDirectory);
            this.panelControl1.Name = "panelControl1";
            // 
            // ucPrefCommDataDir
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.Font = ((Font)(resources.GetObject("ucPrefCommDataDir.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpApplicationDataDirectory);
            this.MinimumSize = new Size(0, 460);
            this.Name = "ucPrefCommDataDir";
            this.hpOptions.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new EventHandler(this.ucPrefCommDataDir_Load);
            this.Controls.SetChildIndex(this.grpApplicationDataDirectory, 0);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.grpContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            this.grpContent.ResumeLayout(false);
            this.grpContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtQueueDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtScannerDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtInspectorDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtAnalyzerDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSQLabDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtUIADir.Properties)).EndInit();
            this.tlpDataDir.ResumeLayout(false);
            this.tlpDataDir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypShowDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseApplicationDataDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpApplicationDataDirectory)).EndInit();
            this.grpApplicationDataDirectory.ResumeLayout(false);
            this.grpApplicationDataDirectory.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtApplicationDataDirectory.Properties)).EndInit();
            this.flpUseApplicationDataDirectory.ResumeLayout(false);
            this.flpUseApplicationDataDirectory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
