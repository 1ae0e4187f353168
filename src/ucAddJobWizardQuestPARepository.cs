/*
 * Provides a wizard page where the user picks a database connection, checks it for a capture
 * repository, and describes one scan job that reads captured SQL from that repository. The filters
 * are instance, host, OS user, program, an optional start and end time, and an optional top-N
 * limit by a chosen statistic. Clicking the check button runs validPAConnection. It builds
 * PADBAccessHelper, tests the connection, and stores PA_HasValidQuestPA in hasValidPA, then shows
 * the filter group and seeds the time editors. The filter dropdowns and the parsing-user lookup
 * refill from that helper each time they open. The host reads AddGroupJob_PARepository to get a
 * group holding that job, built from the current control values and named by PAJobName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Wizard page derived from ucBaseAddScanJobWizardCtrl. The two constructors differ only in
    /// FIsQueueMode, which changes the layout and texts that the Load handler sets.
    /// </summary>
    public class ucAddJobWizardQuestPARepository : ucBaseAddScanJobWizardCtrl
    {
        /// <summary>
        /// Helper bound to the connection chosen for the repository. It is null until
        /// validPAConnection first runs, and every check replaces it with a new instance. The
        /// dropdown handlers, the job builder and PAJobName all read from it.
        /// </summary>
        private TScanDBAccessHelper PADBAccessHelper;
        /// <summary>
        /// Result of the last CheckHasValidQuestPA. While it is false, the four filter dropdowns
        /// offer only the All item.
        /// </summary>
        private bool hasValidPA;
        /// <summary>
        /// Display text, not the underlying value, of the statistic chosen in lbRecStat. The popup
        /// handler uses it with FindStringExact to reselect that row when the popup opens again.
        /// </summary>
        private string recordStat;
        /// <summary>
        /// Suffix appended to the module name to form the lookup's layout file name. CurrentModule
        /// and ResetDefaultLayout build the name the same way, so a reset deletes the file that was
        /// saved.
        /// </summary>
        private const string FileDefaultXML = @"PARepository.xml";
        /// <summary>
        /// Backing field of CurrentModule; the value None means the lookup keeps no layout file.
        /// </summary>
        private TOracleCommon.Layouts FCurrentModule;

        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit chkQuestPARepository;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpPARep;
        private DevExpress.XtraEditors.ComboBoxEdit cbxInstanceName;
        private DevExpress.XtraEditors.ComboBoxEdit cbxSeverName;
        private System.Windows.Forms.Label lblHostName;
        private System.Windows.Forms.Label lblInstanceName;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUser;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCheckPARep;
        private System.Windows.Forms.Label lblChecking;
        private ucChooseConnection ucChooseConnectionForPA;
        private DevExpress.XtraEditors.LabelControl lblScanUsingParsingUser;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.PanelControl pnlGroupList;
        private DevExpress.XtraEditors.PopupContainerControl popStatisticContainerControl;
        private DevExpress.XtraEditors.PopupContainerEdit popStatisticContainerEdit;
        private DevExpress.XtraEditors.CheckEdit chkRetrieveAny;
        private DevExpress.XtraEditors.CheckEdit chkRetrieveRecNo;
        private DevExpress.XtraEditors.CheckEdit chkAnyEndTime;
        private DevExpress.XtraEditors.CheckEdit chkSetEndTime;
        private DevExpress.XtraEditors.CheckEdit chkAnyStartTime;
        private DevExpress.XtraEditors.CheckEdit chkSetStartTime;
        private System.Windows.Forms.Label lblRetrieveRec;
        private DevExpress.XtraEditors.TimeEdit edtEndTime;
        private DevExpress.XtraEditors.TimeEdit edtStartTime;
        private DevExpress.XtraEditors.DateEdit edtEndDate;
        private DevExpress.XtraEditors.DateEdit edtStartDate;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblTopNoSql;
        private DevExpress.XtraEditors.SpinEdit speRetrieveRec;
        private System.Windows.Forms.Label lblRecordStat;
        private DevExpress.XtraEditors.ListBoxControl lbRecStat;
        private System.Windows.Forms.Label lblProgramName;
        private DevExpress.XtraEditors.ComboBoxEdit cbxProgramName;
        private System.Windows.Forms.Label lblOSUserName;
        private DevExpress.XtraEditors.ComboBoxEdit cbxOSUserName;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lblNoPA;
        private DevExpress.XtraEditors.LabelControl lblInstruction;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblSelectSchema;

        /// <summary>
        /// Runs the designer setup first so every control exists, then hides the repository parts
        /// until a check succeeds, and registers for font notifications that Dispose later cancels.
        /// </summary>
        public ucAddJobWizardQuestPARepository()
        {
            InitializeComponent();
            InitialAddJobWizardQuestPARepository();
            // Subscribe for notification from CustomFonts
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, this);
        }

        // Give user-controls the ability to use fonts that they themselves specify.
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            // Font notifications can still arrive after disposal, so the controls are touched only
            // while the page is alive.
            if (!IsDisposed)
            {
                this.cbxInstanceName.Font  = font;
                this.cbxSeverName.Font     = font;
                this.cbxOSUserName.Font    = font;
                this.cbxProgramName.Font   = font;
                this.lkpParsingUser.Font   = font;
                // Each editor's dropdown has its own appearance, so the list text needs the font
                // set separately from the edit box.
                this.cbxInstanceName.Properties.AppearanceDropDown.Font = font;
                this.cbxSeverName.Properties.AppearanceDropDown.Font    = font;
                this.cbxOSUserName.Properties.AppearanceDropDown.Font   = font;
                // The chained assignment gives the same font to both the program-name list and the
                // parsing-user list.
                this.cbxProgramName.Properties.AppearanceDropDown.Font  = 
                this.lkpParsingUser.Properties.AppearanceDropDown.Font  = font;
            }
        }

        /// <summary>
        /// Returns the page to its pre-check state: the check button is shown, the repository box
        /// is unchecked and hidden, the warning and filter group are hidden, and the parsing-user
        /// row is shown. Layout is suspended around these changes so the table panels lay out once.
        /// </summary>
        private void InitialAddJobWizardQuestPARepository()
        {
            TCommon.SuspendLayoutCascade(this);
            this.btnCheckPARep.Visible = true;
            // When the box was checked, this raises chkQuestPARepository_CheckedChanged, which
            // also disables the filter controls.
            chkQuestPARepository.Checked = false;
            lblNoPA.Visible = false;
            chkQuestPARepository.Visible = false;
            grpPARep.Visible = false;
            lblScanUsingParsingUser.Visible = true;
            lkpParsingUser.Visible = true;
            TCommon.ResumeLayoutCascade(this);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-generated layout. Besides placing the controls, it wires every event handler in
        /// this class. It also pairs the Set and Any radios through RadioGroupIndex 1, 2 and 3, for
        /// start time, end time and record limit.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardQuestPARepository));
            this.chkQuestPARepository = new DevExpress.XtraEditors.CheckEdit();
            this.grpPARep = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.popStatisticContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lbRecStat = new DevExpress.XtraEditors.ListBoxControl();
            this.lblTopNoSql = new System.Windows.Forms.Label();
            this.lblRecordStat = new System.Windows.Forms.Label();
            this.speRetrieveRec = new DevExpress.XtraEditors.SpinEdit();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.cbxProgramName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popStatisticContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.cbxOSUserName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.edtEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.chkRetrieveAny = new DevExpress.XtraEditors.CheckEdit();
            this.edtEndDate = new DevExpress.XtraEditors.DateEdit();
            this.edtStartTime = new DevExpress.XtraEditors.TimeEdit();
            this.cbxSeverName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkRetrieveRecNo = new DevExpress.XtraEditors.CheckEdit();
            this.edtStartDate = new DevExpress.XtraEditors.DateEdit();
            this.cbxInstanceName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkAnyEndTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.chkSetEndTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblOSUserName = new System.Windows.Forms.Label();
            this.chkAnyStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblHostName = new System.Windows.Forms.Label();
            this.chkSetStartTime = new DevExpress.XtraEditors.CheckEdit();
            this.lblInstanceName = new System.Windows.Forms.Label();
            this.lblRetrieveRec = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblChecking = new System.Windows.Forms.Label();
            this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.btnCheckPARep = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.ucChooseConnectionForPA = new ucChooseConnection();
            this.lblScanUsingParsingUser = new DevExpress.XtraEditors.LabelControl();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.pnlGroupList = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblInstruction = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel4 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblNoPA = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.lblSelectSchema = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.chkQuestPARepository.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPARep)).BeginInit();
            this.grpPARep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popStatisticContainerControl)).BeginInit();
            this.popStatisticContainerControl.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbRecStat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speRetrieveRec.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProgramName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popStatisticContainerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOSUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetrieveAny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeverName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetrieveRecNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInstanceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnyEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnyStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGroupList)).BeginInit();
            this.pnlGroupList.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.baseTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkQuestPARepository
            // 
            this.chkQuestPARepository.AllowDrop = true;
            resources.ApplyResources(this.chkQuestPARepository, "chkQuestPARepository");
            this.chkQuestPARepository.Name = "chkQuestPARepository";
            this.chkQuestPARepository.Properties.AutoWidth = true;
            this.chkQuestPARepository.Properties.Caption = resources.GetString("chkQuestPARepository.Properties.Caption");
            this.chkQuestPARepository.CheckedChanged += new System.EventHandler(this.chkQuestPARepository_CheckedChanged);
            // 
            // grpPARep
            // 
            resources.ApplyResources(this.grpPARep, "grpPARep");
            this.grpPARep.Controls.Add(this.popStatisticContainerControl);
            this.grpPARep.Controls.Add(this.baseTableLayoutPanel1);
            this.grpPARep.Name = "grpPARep";
            // 
            // popStatisticContainerControl
            // 
            resources.ApplyResources(this.popStatisticContainerControl, "popStatisticContainerControl");
            this.popStatisticContainerControl.Controls.Add(this.baseTableLayoutPanel3);
            this.popStatisticContainerControl.Name = "popStatisticContainerControl";
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.lbRecStat, 0, 2);
            this.baseTableLayoutPanel3.Controls.Add(this.lblTopNoSql, 0, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.lblRecordStat, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.speRetrieveRec, 1, 0);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // lbRecStat
            // 
            resources.ApplyResources(this.lbRecStat, "lbRecStat");
            this.baseTableLayoutPanel3.SetColumnSpan(this.lbRecStat, 2);
            this.lbRecStat.Name = "lbRecStat";
            this.lbRecStat.SelectedIndexChanged += new System.EventHandler(this.lbRecStat_SelectedIndexChanged);
            // 
            // lblTopNoSql
            // 
            resources.ApplyResources(this.lblTopNoSql, "lblTopNoSql");
            this.lblTopNoSql.Name = "lblTopNoSql";
            // 
            // lblRecordStat
            // 
            resources.ApplyResources(this.lblRecordStat, "lblRecordStat");
            this.lblRecordStat.Name = "lblRecordStat";
            // 
            // speRetrieveRec
            // 
            resources.ApplyResources(this.speRetrieveRec, "speRetrieveRec");
            this.speRetrieveRec.Name = "speRetrieveRec";
            this.speRetrieveRec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speRetrieveRec.Properties.IsFloatValue = false;
            this.speRetrieveRec.Properties.Mask.EditMask = resources.GetString("speRetrieveRec.Properties.Mask.EditMask");
            this.speRetrieveRec.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("speRetrieveRec.Properties.Mask.UseMaskAsDisplayFormat")));
            this.speRetrieveRec.Properties.MaxValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            0});
            this.speRetrieveRec.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.speRetrieveRec.EditValueChanged += new System.EventHandler(this.speRetrieveRec_EditValueChanged);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.cbxProgramName, 1, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.popStatisticContainerEdit, 2, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.cbxOSUserName, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.edtEndTime, 3, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.chkRetrieveAny, 1, 9);
            this.baseTableLayoutPanel1.Controls.Add(this.edtEndDate, 2, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.edtStartTime, 3, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.cbxSeverName, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.chkRetrieveRecNo, 1, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.edtStartDate, 2, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.cbxInstanceName, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.chkAnyEndTime, 1, 7);
            this.baseTableLayoutPanel1.Controls.Add(this.lblProgramName, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.chkSetEndTime, 1, 6);
            this.baseTableLayoutPanel1.Controls.Add(this.lblOSUserName, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.chkAnyStartTime, 1, 5);
            this.baseTableLayoutPanel1.Controls.Add(this.lblHostName, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.chkSetStartTime, 1, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.lblInstanceName, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lblRetrieveRec, 0, 8);
            this.baseTableLayoutPanel1.Controls.Add(this.lblStartTime, 0, 4);
            this.baseTableLayoutPanel1.Controls.Add(this.lblEndTime, 0, 6);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // cbxProgramName
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.cbxProgramName, 3);
            resources.ApplyResources(this.cbxProgramName, "cbxProgramName");
            this.cbxProgramName.Name = "cbxProgramName";
            this.cbxProgramName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxProgramName.Properties.Buttons"))))});
            this.cbxProgramName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxProgramName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxProgramName_QueryPopUp);
            // 
            // popStatisticContainerEdit
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.popStatisticContainerEdit, 2);
            resources.ApplyResources(this.popStatisticContainerEdit, "popStatisticContainerEdit");
            this.popStatisticContainerEdit.Name = "popStatisticContainerEdit";
            this.popStatisticContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popStatisticContainerEdit.Properties.Buttons"))))});
            this.popStatisticContainerEdit.Properties.PopupControl = this.popStatisticContainerControl;
            this.popStatisticContainerEdit.Popup += new System.EventHandler(this.popStatisticContainerEdit_Popup);
            this.popStatisticContainerEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popStatisticContainerEdit_Closed);
            // 
            // cbxOSUserName
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.cbxOSUserName, 3);
            resources.ApplyResources(this.cbxOSUserName, "cbxOSUserName");
            this.cbxOSUserName.Name = "cbxOSUserName";
            this.cbxOSUserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxOSUserName.Properties.Buttons"))))});
            this.cbxOSUserName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxOSUserName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxOSUserName_QueryPopUp);
            // 
            // edtEndTime
            // 
            resources.ApplyResources(this.edtEndTime, "edtEndTime");
            this.edtEndTime.Name = "edtEndTime";
            this.edtEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtEndTime.EditValueChanged += new System.EventHandler(this.edtEndTime_EditValueChanged);
            // 
            // chkRetrieveAny
            // 
            resources.ApplyResources(this.chkRetrieveAny, "chkRetrieveAny");
            this.chkRetrieveAny.Name = "chkRetrieveAny";
            this.chkRetrieveAny.Properties.AutoWidth = true;
            this.chkRetrieveAny.Properties.Caption = resources.GetString("chkRetrieveAny.Properties.Caption");
            this.chkRetrieveAny.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRetrieveAny.Properties.RadioGroupIndex = 3;
            this.chkRetrieveAny.TabStop = false;
            // 
            // edtEndDate
            // 
            resources.ApplyResources(this.edtEndDate, "edtEndDate");
            this.edtEndDate.Name = "edtEndDate";
            this.edtEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtEndDate.Properties.Buttons"))))});
            this.edtEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtEndDate.EditValueChanged += new System.EventHandler(this.edtEndDate_EditValueChanged);
            // 
            // edtStartTime
            // 
            resources.ApplyResources(this.edtStartTime, "edtStartTime");
            this.edtStartTime.Name = "edtStartTime";
            this.edtStartTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStartTime.EditValueChanged += new System.EventHandler(this.edtStartTime_EditValueChanged);
            // 
            // cbxSeverName
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.cbxSeverName, 3);
            resources.ApplyResources(this.cbxSeverName, "cbxSeverName");
            this.cbxSeverName.Name = "cbxSeverName";
            this.cbxSeverName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxSeverName.Properties.Buttons"))))});
            this.cbxSeverName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxSeverName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxSeverName_QueryPopUp);
            // 
            // chkRetrieveRecNo
            // 
            resources.ApplyResources(this.chkRetrieveRecNo, "chkRetrieveRecNo");
            this.chkRetrieveRecNo.Name = "chkRetrieveRecNo";
            this.chkRetrieveRecNo.Properties.AutoWidth = true;
            this.chkRetrieveRecNo.Properties.Caption = resources.GetString("chkRetrieveRecNo.Properties.Caption");
            this.chkRetrieveRecNo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkRetrieveRecNo.Properties.RadioGroupIndex = 3;
            this.chkRetrieveRecNo.CheckedChanged += new System.EventHandler(this.chkRetrieveRecNo_CheckedChanged);
            // 
            // edtStartDate
            // 
            resources.ApplyResources(this.edtStartDate, "edtStartDate");
            this.edtStartDate.Name = "edtStartDate";
            this.edtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edtStartDate.Properties.Buttons"))))});
            this.edtStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStartDate.EditValueChanged += new System.EventHandler(this.edtStartDate_EditValueChanged);
            // 
            // cbxInstanceName
            // 
            this.baseTableLayoutPanel1.SetColumnSpan(this.cbxInstanceName, 3);
            resources.ApplyResources(this.cbxInstanceName, "cbxInstanceName");
            this.cbxInstanceName.Name = "cbxInstanceName";
            this.cbxInstanceName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbxInstanceName.Properties.Buttons"))))});
            this.cbxInstanceName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbxInstanceName.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbxInstanceName_QueryPopUp);
            // 
            // chkAnyEndTime
            // 
            resources.ApplyResources(this.chkAnyEndTime, "chkAnyEndTime");
            this.chkAnyEndTime.Name = "chkAnyEndTime";
            this.chkAnyEndTime.Properties.AutoWidth = true;
            this.chkAnyEndTime.Properties.Caption = resources.GetString("chkAnyEndTime.Properties.Caption");
            this.chkAnyEndTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAnyEndTime.Properties.RadioGroupIndex = 2;
            this.chkAnyEndTime.TabStop = false;
            // 
            // lblProgramName
            // 
            resources.ApplyResources(this.lblProgramName, "lblProgramName");
            this.lblProgramName.Name = "lblProgramName";
            // 
            // chkSetEndTime
            // 
            resources.ApplyResources(this.chkSetEndTime, "chkSetEndTime");
            this.chkSetEndTime.Name = "chkSetEndTime";
            this.chkSetEndTime.Properties.AutoWidth = true;
            this.chkSetEndTime.Properties.Caption = resources.GetString("chkSetEndTime.Properties.Caption");
            this.chkSetEndTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetEndTime.Properties.RadioGroupIndex = 2;
            this.chkSetEndTime.CheckedChanged += new System.EventHandler(this.chkSetEndTime_CheckedChanged);
            // 
            // lblOSUserName
            // 
            resources.ApplyResources(this.lblOSUserName, "lblOSUserName");
            this.lblOSUserName.Name = "lblOSUserName";
            // 
            // chkAnyStartTime
            // 
            resources.ApplyResources(this.chkAnyStartTime, "chkAnyStartTime");
            this.chkAnyStartTime.Name = "chkAnyStartTime";
            this.chkAnyStartTime.Properties.AutoWidth = true;
            this.chkAnyStartTime.Properties.Caption = resources.GetString("chkAnyStartTime.Properties.Caption");
            this.chkAnyStartTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkAnyStartTime.Properties.RadioGroupIndex = 1;
            this.chkAnyStartTime.TabStop = false;
            // 
            // lblHostName
            // 
            resources.ApplyResources(this.lblHostName, "lblHostName");
            this.lblHostName.Name = "lblHostName";
            // 
            // chkSetStartTime
            // 
            resources.ApplyResources(this.chkSetStartTime, "chkSetStartTime");
            this.chkSetStartTime.Name = "chkSetStartTime";
            this.chkSetStartTime.Properties.AutoWidth = true;
            this.chkSetStartTime.Properties.Caption = resources.GetString("chkSetStartTime.Properties.Caption");
            this.chkSetStartTime.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.chkSetStartTime.Properties.RadioGroupIndex = 1;
            this.chkSetStartTime.CheckedChanged += new System.EventHandler(this.chkSetStartTime_CheckedChanged);
            // 
            // lblInstanceName
            // 
            resources.ApplyResources(this.lblInstanceName, "lblInstanceName");
            this.lblInstanceName.Name = "lblInstanceName";
            // 
            // lblRetrieveRec
            // 
            resources.ApplyResources(this.lblRetrieveRec, "lblRetrieveRec");
            this.lblRetrieveRec.Name = "lblRetrieveRec";
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            // 
            // lblEndTime
            // 
            resources.ApplyResources(this.lblEndTime, "lblEndTime");
            this.lblEndTime.Name = "lblEndTime";
            // 
            // lblChecking
            // 
            resources.ApplyResources(this.lblChecking, "lblChecking");
            this.baseTableLayoutPanel4.SetColumnSpan(this.lblChecking, 4);
            this.lblChecking.Name = "lblChecking";
            // 
            // lkpParsingUser
            // 
            resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
            this.lkpParsingUser.Name = "lkpParsingUser";
            this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons"))))});
            this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns2"), resources.GetString("lkpParsingUser.Properties.Columns3"))});
            this.lkpParsingUser.Properties.DropDownRows = 10;
            this.lkpParsingUser.Properties.NullText = resources.GetString("lkpParsingUser.Properties.NullText");
            this.lkpParsingUser.Properties.ShowHeader = false;
            this.lkpParsingUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUser_QueryPopUp);
            this.lkpParsingUser.EditValueChanged += new System.EventHandler(this.lkpParsingUser_EditValueChanged);
            // 
            // btnCheckPARep
            // 
            this.btnCheckPARep.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCheckPARep, "btnCheckPARep");
            this.btnCheckPARep.Name = "btnCheckPARep";
            this.btnCheckPARep.Click += new System.EventHandler(this.btnCheckPARep_Click);
            // 
            // ucChooseConnectionForPA
            // 
            resources.ApplyResources(this.ucChooseConnectionForPA, "ucChooseConnectionForPA");
            this.ucChooseConnectionForPA.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnectionForPA.Appearance.BackColor")));
            this.ucChooseConnectionForPA.Appearance.Options.UseBackColor = true;
            this.ucChooseConnectionForPA.Appearance.Options.UseFont = true;
            this.ucChooseConnectionForPA.Name = "ucChooseConnectionForPA";
            this.ucChooseConnectionForPA.OnSelectedGroupChanged += new ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnectionForPA_OnSelectedGroupChanged);
            // 
            // lblScanUsingParsingUser
            // 
            resources.ApplyResources(this.lblScanUsingParsingUser, "lblScanUsingParsingUser");
            this.lblScanUsingParsingUser.Name = "lblScanUsingParsingUser";
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.baseTableLayoutPanel4.SetColumnSpan(this.lblNotes, 4);
            this.lblNotes.Name = "lblNotes";
            // 
            // pnlGroupList
            // 
            resources.ApplyResources(this.pnlGroupList, "pnlGroupList");
            this.pnlGroupList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel4.SetColumnSpan(this.pnlGroupList, 4);
            this.pnlGroupList.Controls.Add(this.baseTableLayoutPanel2);
            this.pnlGroupList.Name = "pnlGroupList";
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.lblInstruction, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.ucChooseConnectionForPA, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.chkQuestPARepository, 1, 1);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // lblInstruction
            // 
            resources.ApplyResources(this.lblInstruction, "lblInstruction");
            this.baseTableLayoutPanel2.SetColumnSpan(this.lblInstruction, 2);
            this.lblInstruction.Name = "lblInstruction";
            // 
            // baseTableLayoutPanel4
            // 
            resources.ApplyResources(this.baseTableLayoutPanel4, "baseTableLayoutPanel4");
            this.baseTableLayoutPanel4.Controls.Add(this.lblNoPA, 0, 4);
            this.baseTableLayoutPanel4.Controls.Add(this.pnlGroupList, 0, 0);
            this.baseTableLayoutPanel4.Controls.Add(this.lblChecking, 0, 3);
            this.baseTableLayoutPanel4.Controls.Add(this.lblNotes, 0, 1);
            this.baseTableLayoutPanel4.Controls.Add(this.lkpParsingUser, 3, 7);
            this.baseTableLayoutPanel4.Controls.Add(this.lblScanUsingParsingUser, 2, 7);
            this.baseTableLayoutPanel4.Controls.Add(this.panelControl4, 0, 2);
            this.baseTableLayoutPanel4.Controls.Add(this.panelControl2, 0, 5);
            this.baseTableLayoutPanel4.Controls.Add(this.lblSelectSchema, 0, 7);
            this.baseTableLayoutPanel4.Name = "baseTableLayoutPanel4";
            // 
            // lblNoPA
            // 
            this.lblNoPA.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNoPA.Appearance.ForeColor")));
            resources.ApplyResources(this.lblNoPA, "lblNoPA");
            this.baseTableLayoutPanel4.SetColumnSpan(this.lblNoPA, 4);
            this.lblNoPA.Name = "lblNoPA";
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel4.SetColumnSpan(this.panelControl4, 4);
            this.panelControl4.Controls.Add(this.btnCheckPARep);
            this.panelControl4.Name = "panelControl4";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.baseTableLayoutPanel4.SetColumnSpan(this.panelControl2, 4);
            this.panelControl2.Controls.Add(this.grpPARep);
            this.panelControl2.Name = "panelControl2";
            // 
            // lblSelectSchema
            // 
            this.lblSelectSchema.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSelectSchema.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSelectSchema, "lblSelectSchema");
            this.baseTableLayoutPanel4.SetColumnSpan(this.lblSelectSchema, 2);
            this.lblSelectSchema.Name = "lblSelectSchema";
            // 
            // ucAddJobWizardQuestPARepository
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardQuestPARepository.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel4);
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "ucAddJobWizardQuestPARepository";
            this.Load += new System.EventHandler(this.ucAddJobWizardQuestPARepository_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkQuestPARepository.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPARep)).EndInit();
            this.grpPARep.ResumeLayout(false);
            this.grpPARep.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popStatisticContainerControl)).EndInit();
            this.popStatisticContainerControl.ResumeLayout(false);
            this.popStatisticContainerControl.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbRecStat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speRetrieveRec.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxProgramName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popStatisticContainerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOSUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetrieveAny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxSeverName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRetrieveRecNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxInstanceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnyEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAnyStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSetStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGroupList)).EndInit();
            this.pnlGroupList.ResumeLayout(false);
            this.pnlGroupList.PerformLayout();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            this.baseTableLayoutPanel4.ResumeLayout(false);
            this.baseTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes first so that no font notification reaches controls while the base
            // Dispose releases them.
            CustomFontUtil.Unsubscribe(this);
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Private Variables

        /// <summary>
        /// Combines the calendar day of the start date editor with the hour, minute and second of
        /// the start time editor. The date part held by the time editor is dropped. For example, a
        /// date editor on some day with a time editor at 14:05:30 gives that day at 14:05:30.
        /// </summary>
        private DateTime _StartTime
        {
            get
            {
                DateTime date = Convert.ToDateTime(DateTime.MinValue);
                date = Convert.ToDateTime(new DateTime(edtStartDate.DateTime.Year, edtStartDate.DateTime.Month, edtStartDate.DateTime.Day,
                edtStartTime.Time.Hour, edtStartTime.Time.Minute, edtStartTime.Time.Second));
                return date;
            }
        }

        /// <summary>
        /// Same combination for the end editors; CheckExecutionTimeSetting compares the result with
        /// _StartTime.
        /// </summary>
        private DateTime _EndTime
        {
            get
            {
                DateTime date = Convert.ToDateTime(DateTime.MinValue);
                date = Convert.ToDateTime(new DateTime(edtEndDate.DateTime.Year, edtEndDate.DateTime.Month, edtEndDate.DateTime.Day,
                edtEndTime.Time.Hour, edtEndTime.Time.Minute, edtEndTime.Time.Second));
                return date;
            }
        }

        /// <summary>
        /// Returns "%" when All is chosen and the chosen text otherwise. The job stores this value
        /// as its instance filter.
        /// </summary>
        private string QuestPARepoInstanceName
        {
            get
            {
                if (cbxInstanceName.Text == rsOracleCommon.All)
                    return "%";
                else
                    return cbxInstanceName.Text;
            }
        }

        /// <summary>
        /// Same mapping for the host combo, stored as the server filter.
        /// </summary>
        private string QuestPARepoServerName
        {
            get
            {
                if (cbxSeverName.Text == rsOracleCommon.All)
                    return "%";
                else
                    return cbxSeverName.Text;
            }
        }

        /// <summary>
        /// Same mapping for the OS user combo.
        /// </summary>
        private string QuestPARepoOSUserName
        {
            get
            {
                if (cbxOSUserName.Text == rsOracleCommon.All)
                    return "%";
                else
                    return cbxOSUserName.Text;
            }
        }

        /// <summary>
        /// Same mapping for the program combo.
        /// </summary>
        private string QuestPARepoProgramName
        {
            get
            {
                if (cbxProgramName.Text == rsOracleCommon.All)
                    return "%";
                else
                    return cbxProgramName.Text;
            }
        }

        /// <summary>
        /// Builds the job's display name from the filters the user set, with resource patterns
        /// supplying the wording of each piece.
        /// </summary>
        private string PAJobName()
        {
            string jobName;
            // All four combos on All, with no time bound and no record limit, counts as no filter
            // at all, so a short fixed name is used.
            if ((cbxInstanceName.Text == rsOracleCommon.All) && (cbxSeverName.Text == rsOracleCommon.All) &&
                (cbxOSUserName.Text == rsOracleCommon.All) && (cbxProgramName.Text == rsOracleCommon.All) &&
                (chkSetStartTime.Checked == false) && (chkSetEndTime.Checked == false) &&
                (chkRetrieveRecNo.Checked == false))
            {
                // A non-null profile string adds the caption of the connection chosen in
                // ucChooseConnectionForPA to the name.
                if (PADBAccessHelper.ConnProfileStr != null)
                    jobName = string.Format(rsOracleCommon.PAConnection0AllRecords, ucChooseConnectionForPA.CurrentProfileCaption);
                else
                    jobName = rsOracleCommon.PAAllRecords;
            }
            else
            {
                // Each active filter appends its own formatted piece in a fixed order: connection,
                // instance, server, OS user, program, start, end and record limit. For example,
                // with only the program set to P, the result is PA0 wrapped around the Program0
                // text for P, preceded by the connection piece when a profile is set.
                string jobNameTemp = string.Empty;
                if (PADBAccessHelper.ConnProfileStr != null)
                    jobNameTemp = string.Format(rsOracleCommon.Connection0, ucChooseConnectionForPA.CurrentProfileCaption);

                if (cbxInstanceName.Text != rsOracleCommon.All)
                    jobNameTemp += string.Format(rsOracleCommon.Instance0, cbxInstanceName.Text);
                if (cbxSeverName.Text != rsOracleCommon.All)
                    jobNameTemp += string.Format(rsOracleCommon.Server0, cbxSeverName.Text);
                if (cbxOSUserName.Text != rsOracleCommon.All)
                    jobNameTemp += string.Format(rsOracleCommon.OSUser0, cbxOSUserName.Text);
                if (cbxProgramName.Text != rsOracleCommon.All)
                    jobNameTemp += string.Format(rsOracleCommon.Program0, cbxProgramName.Text);
                // Dates and times come from the editors' display text, so the name follows the
                // user's display format.
                if (chkSetStartTime.Checked)
                    jobNameTemp += string.Format(rsOracleCommon.StartTime01, edtStartDate.Text, edtStartTime.Text);
                if (chkSetEndTime.Checked)
                    jobNameTemp += string.Format(rsOracleCommon.EndTime01, edtEndDate.Text, edtEndTime.Text);
                // The record-limit piece reuses the caption that setStatisticContainerEditValue
                // wrote, such as the top 100 by physical reads text.
                if (chkRetrieveRecNo.Checked)
                    jobNameTemp += string.Format(rsOracleCommon.RecordRetrievalByStatistic0, popStatisticContainerEdit.Text);
                    
                jobName = string.Format(rsOracleCommon.PA0, jobNameTemp);                
            }
            return jobName;
        }

        /// <summary>
        /// Gives the parsing-user lookup a table holding only the default row, selects it and greys
        /// the text. The default row's value is an empty string, and
        /// GetGroupScanJob_QstPARepository passes that value on as ParsingSchema.
        /// </summary>
        private void InitParsingUserDropDownList_Default()
        {
            DataTable dtSchema = new DataTable();
            dtSchema.Columns.Add("ParsingUser");
            dtSchema.Columns.Add("ParsingUser_Display");

            lkpParsingUser.Properties.DataSource = dtSchema;
            DataRow r = dtSchema.NewRow();
            r["ParsingUser"] = string.Empty;
            r["ParsingUser_Display"] = rsOracleCommon.Default;
            dtSchema.Rows.Add(r);

            lkpParsingUser.EditValue = string.Empty;
            // The value column is hidden so the list shows only display text, while EditValue
            // holds the hidden column's value.
            lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
            lkpParsingUser.Properties.DisplayMember = lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
            lkpParsingUser.Properties.ValueMember = lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
            lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Rebuilds the lookup each time it opens. It remembers the current value, then builds the
        /// default row plus one row per entry in PADBAccessHelper.Schemas when the connection
        /// answers. Finally it restores the remembered value. Any exception is shown as an error
        /// message.
        /// </summary>
        public void InitParsingUserDropDownList()
        {
            try
            {
                string userName = string.Empty;
                if (lkpParsingUser.EditValue != null)
                    userName = (string)lkpParsingUser.EditValue;

                DataTable dtSchema = new DataTable();
                dtSchema.Columns.Add("ParsingUser");
                dtSchema.Columns.Add("ParsingUser_Display");

                lkpParsingUser.Properties.DataSource = dtSchema;
                DataRow r = dtSchema.NewRow();
                r["ParsingUser"] = string.Empty;
                r["ParsingUser_Display"] = rsOracleCommon.Default;
                dtSchema.Rows.Add(r);
                
                // Without a working connection, the list keeps only the default row.
                if (PADBAccessHelper.CheckConnection())
                {
                    DataTable tableSchemaName = PADBAccessHelper.Schemas;
                    if (tableSchemaName != null)
                    {
                        for (int i = 0; i < tableSchemaName.Rows.Count; i++)
                        {
                            r = dtSchema.NewRow();
                            // Value and display text are the same schema name; only the default
                            // row differs.
                            r["ParsingUser"] = tableSchemaName.Rows[i]["ParsingUser"].ToString();
                            r["ParsingUser_Display"] = tableSchemaName.Rows[i]["ParsingUser"].ToString();
                            dtSchema.Rows.Add(r);
                        }
                    }
                }
                lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
                lkpParsingUser.Properties.DisplayMember = lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
                lkpParsingUser.Properties.ValueMember = lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
                // Restoring by value keeps the user's choice when the same schema is still listed.
                lkpParsingUser.EditValue = userName;

                // When the remembered value gives no display text, the lookup falls back to the
                // default row's empty value.
                if (lkpParsingUser.Text == string.Empty)
                    lkpParsingUser.EditValue = string.Empty;

                // Grey marks the default choice. Setting EditValue above also raised
                // lkpParsingUser_EditValueChanged, which chose grey or black for the value.
                if ((string)lkpParsingUser.EditValue == string.Empty)
                    lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
        }

        /// <summary>
        /// Sets each filter combo to All, which the four filter properties turn into "%". EditValue
        /// is assigned directly; the item lists are filled only when a dropdown opens.
        /// </summary>
        private void InitComboBoxCtrl()
        {
            cbxInstanceName.EditValue = rsOracleCommon.All;
            cbxOSUserName.EditValue = rsOracleCommon.All;
            cbxProgramName.EditValue = rsOracleCommon.All;
            cbxSeverName.EditValue = rsOracleCommon.All;
        }

        /// <summary>
        /// Fills lbRecStat with pairs of a statistic value and its localized display name. The
        /// value goes into the job, and the name appears in the list and in the caption.
        /// </summary>
        private void InitStatContainerCtrl()
        {
            // The initial caption shows a count of 100 with physical reads; the spin editor and
            // list reflect the same choice.
            speRetrieveRec.Value = 100;
            setStatisticContainerEditValue(100, rcAddJobWizardQuestPARepository.PA_RS_PhysicalReads);
            try
            {               
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataTable dt = ds.Tables[0];
                dt.Columns.Add("ItemValue");
                dt.Columns.Add("ItemName");
                // ItemValue is what GetGroupScanJob_QstPARepository stores as QstPARepo_Statistic
                // through SelectedValue. ItemName is the text that is shown, searched by
                // FindStringExact and formatted into the caption.
                dt.Rows.Add(new object[] { "DB_BLOCK_GETS",               rcAddJobWizardQuestPARepository.PA_RS_BlockReadsBlocks });
                dt.Rows.Add(new object[] { "BYTES_SENT_TO_CLIENT",        rcAddJobWizardQuestPARepository.PA_RS_BytesSentViaSQLNETToClientKB});
                dt.Rows.Add(new object[] { "BYTES_SENT_TO_DB_LINK",       rcAddJobWizardQuestPARepository.PA_RS_BytesSentViaSQLNETToDblinkKB});
                dt.Rows.Add(new object[] { "CONSISTENT_GETS",             rcAddJobWizardQuestPARepository.PA_RS_ConsistentReadsBlocks});
                dt.Rows.Add(new object[] { "CPU_USED",                    rcAddJobWizardQuestPARepository.PA_RS_CPUUsageSeconds});
                dt.Rows.Add(new object[] { "ELAPSED_TIME",                rcAddJobWizardQuestPARepository.PA_RS_ElapsedTime});
                dt.Rows.Add(new object[] { "PARSE_COUNT",                 rcAddJobWizardQuestPARepository.PA_RS_ParseCount});
                dt.Rows.Add(new object[] { "PHYSICAL_READS",              rcAddJobWizardQuestPARepository.PA_RS_PhysicalReads});
                dt.Rows.Add(new object[] { "PHYSICAL_READS_DIRECT",       rcAddJobWizardQuestPARepository.PA_RS_PhysicalReadsDirect});
                dt.Rows.Add(new object[] { "ROWS_PROCESSED",              rcAddJobWizardQuestPARepository.PA_RS_RowsProcessed});
                dt.Rows.Add(new object[] { "SORTS_ROWS",                  rcAddJobWizardQuestPARepository.PA_RS_SortRows});
                dt.Rows.Add(new object[] { "SORTS_MEMORY",                rcAddJobWizardQuestPARepository.PA_RS_SortsInMemory});
                dt.Rows.Add(new object[] { "SORTS_DISK",                  rcAddJobWizardQuestPARepository.PA_RS_SortsToDisk});
                dt.Rows.Add(new object[] { "TABLE_FETCH_CONTINUED_ROW",   rcAddJobWizardQuestPARepository.PA_RS_TableFetchContinuedRow});
                dt.Rows.Add(new object[] { "TABLE_FETCH_BY_ROWID",        rcAddJobWizardQuestPARepository.PA_RS_TableFetchByRowID});
                dt.Rows.Add(new object[] { "TABLE_SCANS_LONG",            rcAddJobWizardQuestPARepository.PA_RS_TableScansLongTables});
                dt.Rows.Add(new object[] { "TABLE_SCANS_ROWID_RANGES",    rcAddJobWizardQuestPARepository.PA_RS_TableScansRowIDRanges});
                dt.Rows.Add(new object[] { "TABLE_SCAN_ROWS_GOTTEN",      rcAddJobWizardQuestPARepository.PA_RS_TableScansRowsGotten});
                dt.Rows.Add(new object[] { "TABLE_SCANS_SHORT",           rcAddJobWizardQuestPARepository.PA_RS_TableScansShortTables});

                // DisplayMember and ValueMember name the two columns added above, so renaming a
                // column means changing these strings too.
                lbRecStat.DataSource = dt;
                lbRecStat.DisplayMember = "ItemName";
                lbRecStat.ValueMember = "ItemValue";
            }
            catch (Exception ex)
            {
                // A failure here is shown only as information, and the method still goes on to
                // select the default statistic.
                Quest.Tuning.MessageBox.ShowMessage.Information(ex.Message);                
            }
            // The default is located by display text, matching the way recordStat is stored
            // everywhere else.
            recordStat = rcAddJobWizardQuestPARepository.PA_RS_PhysicalReads;
            lbRecStat.SelectedIndex = lbRecStat.FindStringExact(recordStat);
        }

        /// <summary>
        /// Rebuilds the instance list each time it opens, so it follows the current repository: the
        /// first column of each row in PA_InstanceNames, then All. Without a valid repository, only
        /// All is offered. The editor's text box is disabled, so the user can pick only listed
        /// items.
        /// </summary>
        private void cbxInstanceName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (hasValidPA)
                {
                    //Clear the combo box items
                    cbxInstanceName.Properties.Items.Clear();
                    //Repopulate the combo box items
                    if (PADBAccessHelper != null)
                        foreach (DataRow dr in PADBAccessHelper.PA_InstanceNames.Rows)
                        {
                            cbxInstanceName.Properties.Items.Add(dr[0]);
                        }
                    // All is added after the values, so it sits at the end of the list.
                    cbxInstanceName.Properties.Items.Add(rsOracleCommon.All);

                    cbxInstanceName.Refresh();
                }
                else
                {
                    cbxInstanceName.Properties.Items.Clear();
                    cbxInstanceName.Properties.Items.Add(rsOracleCommon.All);
                    cbxInstanceName.Refresh();
                }
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same rebuild for host names, taken from PA_HostNames.
        /// </summary>
        private void cbxSeverName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (hasValidPA)
                {
                    //Clear the combo box items
                    cbxSeverName.Properties.Items.Clear();
                    //Repopulate the combo box items
                    if (PADBAccessHelper != null)
                        foreach (DataRow dr in PADBAccessHelper.PA_HostNames.Rows)
                        {
                            cbxSeverName.Properties.Items.Add(dr[0]);
                        }
                    cbxSeverName.Properties.Items.Add(rsOracleCommon.All);

                    cbxSeverName.Refresh();
                }
                else
                {
                    cbxSeverName.Properties.Items.Clear();
                    cbxSeverName.Properties.Items.Add(rsOracleCommon.All);

                    cbxSeverName.Refresh();
                }
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same rebuild for OS user names, taken from PA_OSNames.
        /// </summary>
        private void cbxOSUserName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (hasValidPA)
                {
                    //Clear the combo box items
                    cbxOSUserName.Properties.Items.Clear();
                    //Repopulate the combo box items
                    if (PADBAccessHelper != null)
                        foreach (DataRow dr in PADBAccessHelper.PA_OSNames.Rows)
                        {
                            cbxOSUserName.Properties.Items.Add(dr[0]);
                        }
                    cbxOSUserName.Properties.Items.Add(rsOracleCommon.All);

                    cbxOSUserName.Refresh();
                }
                else
                {
                    cbxOSUserName.Properties.Items.Clear();
                    cbxOSUserName.Properties.Items.Add(rsOracleCommon.All);

                    cbxOSUserName.Refresh();
                }
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same rebuild for program names, taken from PA_ProgramNames.
        /// </summary>
        private void cbxProgramName_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (hasValidPA)
                {
                    //Clear the combo box items
                    cbxProgramName.Properties.Items.Clear();
                    //Repopulate the combo box items
                    if (PADBAccessHelper != null)
                        foreach (DataRow dr in PADBAccessHelper.PA_ProgramNames.Rows)
                        {
                            cbxProgramName.Properties.Items.Add(dr[0]);
                        }
                    cbxProgramName.Properties.Items.Add(rsOracleCommon.All);

                    cbxProgramName.Refresh();
                }
                else
                {
                    cbxProgramName.Properties.Items.Clear();
                    cbxProgramName.Properties.Items.Add(rsOracleCommon.All);

                    cbxProgramName.Refresh();
                }
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// Load comes after either constructor has finished, so FIsQueueMode is already set here.
        /// The combos, the statistic list and the parsing-user lookup get their starting values in
        /// that order.
        /// </summary>
        private void ucAddJobWizardQuestPARepository_Load(object sender, System.EventArgs e)
        {
            InitComboBoxCtrl();
            InitStatContainerCtrl();
            InitParsingUserDropDownList_Default();
            // Queue mode aligns the schema hint with the parsing-user label, shifts that label 20
            // pixels left and swaps in texts about choosing a database to search. The check button
            // keeps its current enabled state in this mode.
            if (FIsQueueMode)
            {
                lblSelectSchema.Top = lblScanUsingParsingUser.Top;
                lblScanUsingParsingUser.Left -= 20;
                lblInstruction.Text = rsOracleCommon.SelectADatabaseToSearchForTheRepositoryUsedToStoreCapturedSQL;
                lblNotes.Text = rsOracleCommon.NoteSQLStatementsWillBeProcessedUsingConnectionDefinedOnConnectionPage;
            }
            else            
                btnCheckPARep.Enabled = true;
        }

        /// <summary>
        /// Set only through the second constructor; it stays false for the parameterless one.
        /// </summary>
        private bool FIsQueueMode;
        /// <summary>
        /// Chains to the parameterless constructor, so the controls are built before the flag is
        /// stored.
        /// </summary>
        public ucAddJobWizardQuestPARepository(bool aIsQueueMode)
            : this()
        {
            FIsQueueMode = aIsQueueMode;
        }            

        // Enable diasble control for PA repository
        private void chkQuestPARepository_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs for changes made by the user and for changes made in code, such as those in
            // validPAConnection.
            if (chkQuestPARepository.Checked == false)
                EnableDisableControl(false);
            else
                EnableDisableControl(true);
        }

        /// <summary>
        /// True until the user picks a connection group. While it is true, ResetPAReposCtrl also
        /// resets visibility and the filter combos.
        /// </summary>
        private bool FIdDefaultConnection = true;

        /// <summary>
        /// Turns the filter group and each filter control on or off together. An editor tied to a
        /// Set radio is enabled only when both aEnable and that radio are on. Re-enabling the
        /// section therefore restores the editors from the radios' current state.
        /// </summary>
        private void EnableDisableControl(bool aEnable)
        {
            grpPARep.Enabled = aEnable;
            lblInstanceName.Enabled = aEnable;
            cbxInstanceName.Enabled = aEnable;
            lblHostName.Enabled = aEnable;
            cbxSeverName.Enabled = aEnable;
            lblOSUserName.Enabled = aEnable;
            cbxOSUserName.Enabled = aEnable;
            lblProgramName.Enabled = aEnable;
            cbxProgramName.Enabled = aEnable;
            //The start time related
            lblStartTime.Enabled = aEnable;
            chkSetStartTime.Enabled = aEnable;
            chkAnyStartTime.Enabled = aEnable;
            // For example, aEnable true with chkSetStartTime off leaves both start editors
            // disabled.
            if(chkSetStartTime.Checked == true & aEnable == true)
            {
                edtStartDate.Enabled = true;
                edtStartTime.Enabled = true;
            }
            else 
            {
                edtStartDate.Enabled = false;
                edtStartTime.Enabled = false;
            }
            //The End Time Related
            lblEndTime.Enabled = aEnable;
            chkSetEndTime.Enabled = aEnable;
            chkAnyEndTime.Enabled = aEnable;
            if(chkSetEndTime.Checked == true & aEnable == true)
            {
                edtEndTime.Enabled = true;
                edtEndDate.Enabled = true;
            }
            else 
            {
                edtEndTime.Enabled = false;
                edtEndDate.Enabled = false;
            }
            //Retrieve Only Top N Sample Records
            lblRetrieveRec.Enabled = aEnable;           
            chkRetrieveRecNo.Enabled = aEnable;
            if(chkRetrieveRecNo.Checked == true & aEnable == true)
            {
                popStatisticContainerEdit.Enabled = true;
            }
            else
            {
                popStatisticContainerEdit.Enabled = false;                
            }            
            chkRetrieveAny.Enabled = aEnable;
        }

        /// <summary>
        /// Each read builds a new group. It holds one job when the repository box is checked and
        /// enabled, and no job otherwise or after an error.
        /// </summary>
        public CommonScanGroup AddGroupJob_PARepository
        {
            get{return GetGroupScanJob_QstPARepository();}
        }

        private CommonScanGroup GetGroupScanJob_QstPARepository()
        {
            CommonScanGroup group = new CommonScanGroup();
            try
            {
                // validPAConnection makes the box visible and checked only after it has assigned
                // PADBAccessHelper, so the helper is set whenever this branch runs.
                if ((chkQuestPARepository.Checked == true) && (chkQuestPARepository.Enabled == true))
                {
                    CommonScanJob job = new CommonScanJob();
                    job.JobType = TCommonScanJobType.QuestPARepository;
                    job.JobSubType = TCommonScanJobSubType.QuestPARepository;
                    // The four filters hold the chosen text, or "%" for All.
                    job.QstPARepo_InstanceName = QuestPARepoInstanceName;
                    job.QstPARepo_ServerName = QuestPARepoServerName;
                    job.QstPARepo_OSUserName = QuestPARepoOSUserName;
                    job.QstPARepo_ProgramName = QuestPARepoProgramName;
                    job.QstPARepo_ConnectionProfileForPA = PADBAccessHelper.ConnProfileStr;
                    job.JobID = -1;
                    // An empty string here means the default row of the parsing-user lookup.
                    job.ParsingSchema = lkpParsingUser.EditValue.ToString();
                    job.EliminSQL = 0;
                    job.Name = PAJobName();
                    job.PathORSchema = PADBAccessHelper.CurrentSchema;
                    // Time bounds and the record limit are assigned only when their Set radio is
                    // on; otherwise these members are left unassigned.
                    if (chkSetStartTime.Checked == true)
                        job.QstPARepo_StartTime = _StartTime;
                    if (chkSetEndTime.Checked == true)
                        job.QstPARepo_EndTime = _EndTime;
                    if (chkRetrieveRecNo.Checked == true)
                    {
                        // The edit handlers keep the spin value between 1 and Int32.MaxValue, so
                        // the cast to int stays in range.
                        job.QstPARepo_RowCount = (int)speRetrieveRec.Value;
                        // SelectedValue comes from the ItemValue column, such as "PHYSICAL_READS",
                        // not from the display name.
                        job.QstPARepo_Statistic = lbRecStat.SelectedValue.ToString();
                    }
                    group.CommonScanJobs.Add(job);
                }
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
            return group;
        }

        /// <summary>
        /// Runs each time the lookup opens, so the schema list is fetched again from the current
        /// helper.
        /// </summary>
        private void lkpParsingUser_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InitParsingUserDropDownList();
        }

        /// <summary>
        /// Grey for the empty default value, black for a named schema.
        /// </summary>
        private void lkpParsingUser_EditValueChanged(object sender, System.EventArgs e)
        {
            if (lkpParsingUser.EditValue.ToString() == string.Empty)
                lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
            else
                lkpParsingUser.Properties.Appearance.ForeColor = Color.Black;
        }

        /// <summary>
        /// Copies PA_HasValidQuestPA from the helper into hasValidPA. A missing helper gives false,
        /// and so does any exception, after its error message is shown.
        /// </summary>
        public void CheckHasValidQuestPA()
        {
            try
            {
                if (PADBAccessHelper != null)
                    hasValidPA = PADBAccessHelper.PA_HasValidQuestPA;
                else
                    hasValidPA = false;
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
                hasValidPA = false;
            }
        }

        /// <summary>
        /// Showing the schema hint disables the parsing-user lookup, and hiding it enables the
        /// lookup. A disabled check button is re-enabled only when the hint is hidden; an enabled
        /// button is left alone.
        /// </summary>
        public void IsLblSelectSchemaVisible(bool aIsVisible)
        {
            if (btnCheckPARep.Enabled == false)
                btnCheckPARep.Enabled = !aIsVisible;
            lblSelectSchema.Visible = aIsVisible;
            lkpParsingUser.Enabled = !aIsVisible;
        }

        public void SetConnectionProfileForPALabel(string newLabel)
        {
            // Passes the hint text through to the connection chooser.
            ucChooseConnectionForPA.SelectHint = newLabel;
        }

        /// <summary>
        /// Always restores the default parsing-user list. The rest of the page is reset only while
        /// FIdDefaultConnection is still true.
        /// </summary>
        public void ResetPAReposCtrl()
        {
            if (FIdDefaultConnection)
            {
                InitialAddJobWizardQuestPARepository();
                InitComboBoxCtrl();
            }
            InitParsingUserDropDownList_Default();
        }

        /// <summary>
        /// Checks the chosen connection and sets the page up from the result. The profile comes
        /// from the chooser's lookup, or from DBAccessHelper.ConnProfileStr when the lookup is
        /// empty. Each call creates a new TScanDBAccessHelper, replacing the one the other members
        /// read. Returns true when the connection answers, whether or not a repository is found.
        /// </summary>
        private bool validPAConnection()
        {
            string aConnProfileName = "";
            if (ucChooseConnectionForPA.lkpConnection.EditValue == null || String.IsNullOrEmpty(ucChooseConnectionForPA.lkpConnection.EditValue.ToString()))
            {
                aConnProfileName = DBAccessHelper.ConnProfileStr;
            }
            else
            {
                aConnProfileName = ucChooseConnectionForPA.lkpConnection.EditValue.ToString();
            }
            bool rtnVal = false;
            // The wait cursor and the layout suspension are both undone at the end of the method.
            Cursor = Cursors.WaitCursor;
            PADBAccessHelper = new TScanDBAccessHelper(aConnProfileName);
            TCommon.SuspendLayoutCascade(this);
            if (PADBAccessHelper.CheckConnection())
            {
                // The page is reset before probing, so results from an earlier connection do not
                // remain on screen.
                InitialAddJobWizardQuestPARepository();
                InitComboBoxCtrl();
                btnCheckPARep.Enabled = false;
                // Update forces a repaint so the checking label is visible while the probe below
                // blocks the UI thread.
                lblChecking.Visible = true;
                //Checking whether the connection has QuestPA Installed
                this.Update();
                CheckHasValidQuestPA();
                lblChecking.Visible = false;
                if (hasValidPA)
                {
                    chkQuestPARepository.Visible = true;
                    // Checking the box raises chkQuestPARepository_CheckedChanged, which enables
                    // the filter controls. SelectExecutionTime then seeds the start and end
                    // editors.
                    chkQuestPARepository.Checked = true;
                    chkQuestPARepository.Enabled = true;
                    // Default the infomartion
                    SelectExecutionTime();
                    grpPARep.Visible = true;
                }
                else
                {
                    // With a reachable connection but no repository, the warning appears and the
                    // box stays hidden, as the reset above left it.
                    lblNoPA.Visible = true;
                    chkQuestPARepository.Checked = false;
                }
                // After any answered check the button is hidden.
                // ucChooseConnectionForPA_OnSelectedGroupChanged reads a hidden button as a sign
                // that a check has run, and then re-checks by itself when the connection changes.
                this.btnCheckPARep.Visible = false;
                this.btnCheckPARep.Enabled = true;
                rtnVal = true;
            }
            else
            {
                // A failed connection returns the page to its pre-check look, with the button
                // visible and the repository box unchecked and hidden.
                rtnVal = false;
                lblNoPA.Visible = false;
                grpPARep.Visible = false;
                this.btnCheckPARep.Visible = true;
                chkQuestPARepository.Checked = false;
                chkQuestPARepository.Visible = false;
            }
            TCommon.ResumeLayoutCascade(this);
            Cursor = Cursors.Default;
            return rtnVal;
        }

        private void btnCheckPARep_Click(object sender, System.EventArgs e)
        {
            // The result is not needed here; the method has already updated the page itself.
            validPAConnection();
        }

        /// <summary>
        /// Setting the start bound enables its editors. Turning it on also rechecks the order
        /// against the end, which has an effect only when the end is set too.
        /// </summary>
        private void chkSetStartTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSetStartTime.Checked)
            {
                edtStartDate.Enabled = true;
                edtStartTime.Enabled = true;
                CheckExecutionTimeSetting();
            }
            else
            {
                edtStartDate.Enabled = false;
                edtStartTime.Enabled = false;
            }
        }

        /// <summary>
        /// Same for the end bound.
        /// </summary>
        private void chkSetEndTime_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSetEndTime.Checked)
            {
                edtEndDate.Enabled = true;
                edtEndTime.Enabled = true;
                CheckExecutionTimeSetting();
            }
            else
            {
                edtEndDate.Enabled = false;
                edtEndTime.Enabled = false;
            }
        }

        /// <summary>
        /// The statistic popup is usable only while the record-limit radio is on.
        /// </summary>
        private void chkRetrieveRecNo_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkRetrieveRecNo.Checked)
            {                
                popStatisticContainerEdit.Enabled = true;
            }
            else
            {                
                popStatisticContainerEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the spin value between 1 and Int32.MaxValue, so later casts to int stay in range;
        /// for example, 0 becomes 1. Writing EditValue raises this handler again, and that nested
        /// run finds the value in range and only refreshes the caption.
        /// </summary>
        private void speRetrieveRec_EditValueChanged(object sender, System.EventArgs e)
        {
            if ((Decimal)speRetrieveRec.EditValue <= (Decimal)0)
                speRetrieveRec.EditValue = 1;
            else if ((Decimal)speRetrieveRec.EditValue > (Decimal)Int32.MaxValue)
                speRetrieveRec.EditValue = (Decimal)Int32.MaxValue;

            // The caption combines the count with the display text of the selected statistic row.
            setStatisticContainerEditValue((int)speRetrieveRec.Value, lbRecStat.GetItemText(lbRecStat.SelectedIndex));
        }

        /// <summary>
        /// Any edit to a start or end editor rechecks the order of the two bounds.
        /// </summary>
        private void edtStartDate_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckExecutionTimeSetting();
        }

        private void edtStartTime_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckExecutionTimeSetting();
        }

        private void edtEndDate_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckExecutionTimeSetting();
        }

        private void edtEndTime_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckExecutionTimeSetting();
        }

        /// <summary>
        /// Called from both Set radios and from the change handlers of all four time editors.
        /// </summary>
        private void CheckExecutionTimeSetting()
        {
            if ((chkSetStartTime.Checked == true) && (chkSetEndTime.Checked == true))
            {
                // When both bounds are set and the start is not before the end, the end is moved
                // to one hour after the start, on that hour's date. For example, a start of 10:00
                // and an end of 09:30 on the same day gives an end of 11:00, and a start of 23:30
                // gives 00:30 on the next day. Assigning the end editors raises their change
                // events, which re-enter this method; the nesting stops once the end is later
                // than the start.
                if(_StartTime.CompareTo(_EndTime) >= 0)
                {
                    edtEndDate.EditValue = _StartTime.AddHours(1);
                    // The time editor gets its start counterpart's own value plus one hour.
                    // _EndTime reads only its hour, minute and second, so the date part it carries
                    // does not matter.
                    edtEndTime.EditValue = ((DateTime)edtStartTime.EditValue).AddHours(1);
                }
            }
        }

        /// <summary>
        /// Seeds the time editors from the first cell of PA_MaxMinExecTime when it holds a value,
        /// and otherwise from midnight today with the end one hour later. Errors are shown as a
        /// message.
        /// </summary>
        private void SelectExecutionTime()
        {
            try
            {
                if (PADBAccessHelper == null)
                {
                    return;
                }
                cbxInstanceName.Properties.Items.Clear();
                DataTable dt = PADBAccessHelper.PA_MaxMinExecTime;
                if (dt.Rows.Count != 0)
                {
                    // The cell is read as a string of digits: the year in characters 0 to 3, then
                    // two characters each for month, day, hour, minute and second. A shorter or
                    // non-numeric string throws, and the catch reports it.
                    string dtString = dt.Rows[0][0].ToString();
                    if ((dtString != null) && (dtString != string.Empty))
                    {
                        DateTime orgDate = new DateTime(int.Parse(dtString.Substring(0, 4)), int.Parse(dtString.Substring(4, 2)),
                            int.Parse(dtString.Substring(6, 2)), int.Parse(dtString.Substring(8, 2)), int.Parse(dtString.Substring(10, 2)), int.Parse(dtString.Substring(12, 2)));
                        // Both editors of a bound get the same DateTime, and each contributes only
                        // its own date or time part through _StartTime and _EndTime.
                        edtStartDate.EditValue = orgDate;
                        edtStartTime.EditValue = orgDate;
                        // The end starts one hour after the start, so CheckExecutionTimeSetting
                        // finds the two in order. For example, a start at 23:30 gives both end
                        // editors 00:30 on the following day.
                        edtEndDate.EditValue = orgDate.AddHours(1);
                        edtEndTime.EditValue = orgDate.AddHours(1);
                    }
                    else
                    {
                        // Fallback: the start is midnight today and the end is 01:00 today.
                        edtStartDate.EditValue = DateTime.Today;
                        edtStartTime.EditValue = DateTime.Today;
                        edtEndDate.EditValue = DateTime.Today;
                        edtEndTime.EditValue = DateTime.Today.AddHours(1);
                    }
                }
                else
                {
                    edtStartDate.EditValue = DateTime.Today;
                    edtStartTime.EditValue = DateTime.Today;
                    edtEndDate.EditValue = DateTime.Today;
                    edtEndTime.EditValue = DateTime.Today.AddHours(1);
                }                   
               
            }
            catch (Exception ex)
            {
                Quest.Tuning.MessageBox.ShowMessage.Error(ex.Message);
            }
            
        }

        private void setStatisticContainerEditValue(int noSQL, string aRecStat)
        {
            // Fills the rsOracleCommon.Top01 pattern with the count passed through
            // DisplayFormat.ToDisplay and the statistic's display name. PAJobName later reuses
            // this caption.
            popStatisticContainerEdit.Text = string.Format(rsOracleCommon.Top01, DisplayFormat.ToDisplay(noSQL), aRecStat);
        }

        #region layout save/load
        [Browsable(true),
        Category("Layout"),
        Description("Save layout by the module name, except the module name is None."),
        DefaultValue(TOracleCommon.Layouts.None)]
        public TOracleCommon.Layouts CurrentModule
        {
            // A module other than None names the lookup's layout file after the module, followed
            // by PARepository.xml. None turns layout use off and clears both the file name and the
            // resource manager. Nothing is applied in design mode.
            set
            {
                FCurrentModule = value;
                if (!DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                        this.lkpParsingUser.LayoutFileName = FCurrentModule + FileDefaultXML;
                    else
                    {
                        this.lkpParsingUser.UseLayout = false;
                        this.lkpParsingUser.LayoutFileName = string.Empty;
                        this.lkpParsingUser.LayoutResourceManager = null;
                    }
                }
            }
            get { return FCurrentModule; }
        }

        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            // Deletes the lookup layout file saved for aModule, named with the same suffix as
            // CurrentModule, and returns what SaveLoadLayout.DeleteLookUpEditLayoutInCommon
            // reports.
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + FileDefaultXML);
        }
        #endregion
        /// <summary>
        /// On close, applies the same clamping as speRetrieveRec_EditValueChanged, refreshes the
        /// caption, and stores the chosen statistic's display text in recordStat.
        /// </summary>
        private void popStatisticContainerEdit_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            if ((Decimal)speRetrieveRec.EditValue <= (Decimal)0)
                speRetrieveRec.EditValue = 1;
            else if ((Decimal)speRetrieveRec.EditValue > (Decimal)Int32.MaxValue)
                speRetrieveRec.EditValue = (Decimal)Int32.MaxValue;

            setStatisticContainerEditValue((int)speRetrieveRec.Value, lbRecStat.GetItemText(lbRecStat.SelectedIndex));
            recordStat = lbRecStat.GetItemText(lbRecStat.SelectedIndex);
        }

        private void popStatisticContainerEdit_Popup(object sender, System.EventArgs e)
        {
            // Selects the row whose display text equals recordStat, so the list opens on the last
            // confirmed statistic.
            lbRecStat.SelectedIndex = lbRecStat.FindStringExact(recordStat);
        }

        /// <summary>
        /// Runs when another connection group is chosen in the chooser. An existing helper takes
        /// the new profile string, the check button is re-enabled, and the page stops counting as
        /// the default connection. A hidden button means a check already ran, so the new connection
        /// is checked right away instead of waiting for a click.
        /// </summary>
        private void ucChooseConnectionForPA_OnSelectedGroupChanged()
        {
            if (PADBAccessHelper != null)
            {
                PADBAccessHelper.ConnProfileStr = ucChooseConnectionForPA.lkpConnection.EditValue.ToString();
            }
            this.btnCheckPARep.Enabled = true;
            FIdDefaultConnection = false;
            if (this.btnCheckPARep.Visible == false)
            {
                validPAConnection();
            }
        }

        private void lbRecStat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the caption in step with the highlighted statistic while the popup is open;
            // recordStat changes only when the popup closes.
            setStatisticContainerEditValue((int)speRetrieveRec.Value, lbRecStat.GetItemText(lbRecStat.SelectedIndex));
        }
    }
}
