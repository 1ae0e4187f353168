/*
 * Drives one wizard page where the user moves scan jobs of a chosen group between an "available"
 * grid and a "selected" grid, and picks the parsing schemas the new jobs will use. Load fills both
 * schema lookups with a single Default entry and takes the group list from the parent wizard form.
 * Choosing a group fetches that group's jobs from the same form and rebuilds the available table.
 * The add and remove handlers then move rows between the two DataSet tables and refresh the
 * buttons. AddGroupJob_Scanner reads the selected table back out as a new group of job copies.
 * Load and the group handler both cast ParentForm to frmAddCommonScanJobWizard, so the control
 * only works hosted in that form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using System.ComponentModel;
using System.Text;
using Color = System.Drawing.Color;
using Application = System.Windows.Forms.Application;
using Quest.Tuning.MessageBox;


namespace Quest.Tuning.Oracle.Common
{
    #region Inspector Groups
    /// <summary>
    /// Wizard page control built on ucBaseAddScanJobWizardCtrl. The parameterless constructor is
    /// for the designer and normal use; the bool constructor also switches on the queue-mode layout
    /// that Load applies.
    /// </summary>
    public class ucAddJobWizardSQLScannerCtrl : ucBaseAddScanJobWizardCtrl
    {
        #region Copy from SQLScannerSingleFile, to make it searching only one file or text, information are from SQLScannerSingleFileSrc
        #region Constructor
        /// <summary>
        /// Builds the designer controls first, because the font subscription below can call
        /// UseCustomFont, which touches the grids and lookups.
        /// </summary>
        public ucAddJobWizardSQLScannerCtrl()
        {
            InitializeComponent();

            this.AutoScroll = false;
            CustomFontUtil.Subscribe(CustomFontUserType.ApplicationGridView, this);
        }
        /// <summary>
        /// Unsubscribes from font updates on every call, even when disposing is false, before the
        /// designer container is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Passes the chosen font only to the two grid views and the two schema lookups; labels and
        /// buttons keep their own fonts.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            gridViewAvailableScanner.UseCustomFont(type, font);
            gridViewSelectedScanner.UseCustomFont(type, font);
            lkpParsingUser.UseCustomFont(type, font);
            lkpParsingUserEXE.UseCustomFont(type, font);
        }
        #endregion Constructor

        public event InspGroupCtrlEventHandler OnGetInspGroups;

        #region Windows Form Controls
        /// <summary>
        /// Designer setup. Both grids are bound to one DataSet holding four tables. Grid column
        /// FieldNames must match DataColumn names for a cell to show data. The object columns hold
        /// CommonScanJob and group references, which the move handlers later compare by reference.
        /// Both views allow multi-select and sort by name, so a view's row handle is not the row's
        /// index in its table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.Tuning.Oracle.Common.ucAddJobWizardSQLScannerCtrl));
            Quest.Tuning.Oracle.Common.CommonScanGroups commonScanGroups1 = new Quest.Tuning.Oracle.Common.CommonScanGroups();
            this.lblSelectedScanners = new DevExpress.XtraEditors.LabelControl();
            this.gridViewSelectedScanner = new Quest.Tuning.Common.DevExpressGridView();
            this.colSelectedTypeofJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedPathOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedScanner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolSelectedScannerObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedScannerGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSelectedScanners = new Quest.Tuning.Common.DevExpressGridControl();
            this.ScannerDataSet = new System.Data.DataSet();
            this.tblAvailableScanner = new System.Data.DataTable();
            this.AvailableScanner = new System.Data.DataColumn();
            this.AvailableScannerObject = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.AvailableTypeOfJob = new System.Data.DataColumn();
            this.AvailablePathOwner = new System.Data.DataColumn();
            this.tblSelectedScanner = new System.Data.DataTable();
            this.SelectedScanner = new System.Data.DataColumn();
            this.SelectedScannerObject = new System.Data.DataColumn();
            this.SelectedGroupObject = new System.Data.DataColumn();
            this.SelectedTypeofJob = new System.Data.DataColumn();
            this.SelectedPathOwner = new System.Data.DataColumn();
            this.tblParsingUser = new System.Data.DataTable();
            this.ParsingUser = new System.Data.DataColumn();
            this.tblScannerGroup = new System.Data.DataTable();
            this.grdAvailableScanners = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewAvailableScanner = new Quest.Tuning.Common.DevExpressGridView();
            this.colAvailableTypeofJob = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailablePathOwner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableScanner = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableScannerObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableScannerGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblGroup = new DevExpress.XtraEditors.LabelControl();
            this.ucCommonGroupList1 = new Quest.Tuning.Oracle.Common.ucCommonGroupList();
            this.lkpParsingUserEXE = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblScanUsingParsingUser = new DevExpress.XtraEditors.LabelControl();
            this.lblSchemaEXE = new DevExpress.XtraEditors.LabelControl();
            this.tlpAddJobWizardSQLScannerCtrl = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.flpGroup = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.flpButton = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnRemoveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAll = new DevExpress.XtraEditors.SimpleButton();
            this.lblSelectSchema = new DevExpress.XtraEditors.LabelControl();
            this.lblAvailableScanners = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pumSQLScanner = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedScanners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAvailableScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScannerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableScanners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).BeginInit();
            this.tlpAddJobWizardSQLScannerCtrl.SuspendLayout();
            this.flpGroup.SuspendLayout();
            this.flpButton.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSQLScanner)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSelectedScanners
            // 
            resources.ApplyResources(this.lblSelectedScanners, "lblSelectedScanners");
            this.lblSelectedScanners.Name = "lblSelectedScanners";
            // 
            // gridViewSelectedScanner
            // 
            this.gridViewSelectedScanner.ActiveFilterEnabled = false;
            this.gridViewSelectedScanner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gridViewSelectedScanner.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedTypeofJob,
            this.colSelectedPathOwner,
            this.colSelectedScanner,
            this.grdcolSelectedScannerObject,
            this.colSelectedScannerGroup});
            this.gridViewSelectedScanner.GridControl = this.grdSelectedScanners;
            this.gridViewSelectedScanner.Name = "gridViewSelectedScanner";
            this.gridViewSelectedScanner.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSelectedScanner.OptionsSelection.MultiSelect = true;
            this.gridViewSelectedScanner.OptionsView.ShowIndicator = false;
            this.gridViewSelectedScanner.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSelectedScanner, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewSelectedScanner.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSelectedScanner_PopupMenuShowing);
            this.gridViewSelectedScanner.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSelectedScanner_FocusedRowChanged);
            this.gridViewSelectedScanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewSelectedScanner_MouseDown);
            this.gridViewSelectedScanner.RowCountChanged += new System.EventHandler(this.gridViewSelectedScanner_RowCountChanged);
            // 
            // colSelectedTypeofJob
            // 
            resources.ApplyResources(this.colSelectedTypeofJob, "colSelectedTypeofJob");
            this.colSelectedTypeofJob.FieldName = "SelectedTypeofJob";
            this.colSelectedTypeofJob.Name = "colSelectedTypeofJob";
            this.colSelectedTypeofJob.OptionsColumn.AllowEdit = false;
            this.colSelectedTypeofJob.OptionsColumn.ReadOnly = true;
            // 
            // colSelectedPathOwner
            // 
            resources.ApplyResources(this.colSelectedPathOwner, "colSelectedPathOwner");
            this.colSelectedPathOwner.FieldName = "SelectedPathOwner";
            this.colSelectedPathOwner.Name = "colSelectedPathOwner";
            this.colSelectedPathOwner.OptionsColumn.AllowEdit = false;
            this.colSelectedPathOwner.OptionsColumn.ReadOnly = true;
            // 
            // colSelectedScanner
            // 
            resources.ApplyResources(this.colSelectedScanner, "colSelectedScanner");
            this.colSelectedScanner.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colSelectedScanner.FieldName = "SelectedScanner";
            this.colSelectedScanner.Name = "colSelectedScanner";
            this.colSelectedScanner.OptionsColumn.AllowEdit = false;
            this.colSelectedScanner.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedScanner.OptionsColumn.AllowIncrementalSearch = false;
            this.colSelectedScanner.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedScanner.OptionsColumn.AllowMove = false;
            this.colSelectedScanner.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colSelectedScanner.OptionsColumn.ReadOnly = true;
            this.colSelectedScanner.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colSelectedScanner.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // grdcolSelectedScannerObject
            // 
            resources.ApplyResources(this.grdcolSelectedScannerObject, "grdcolSelectedScannerObject");
            this.grdcolSelectedScannerObject.FieldName = "SelectedScannerObject";
            this.grdcolSelectedScannerObject.Name = "grdcolSelectedScannerObject";
            this.grdcolSelectedScannerObject.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colSelectedScannerGroup
            // 
            resources.ApplyResources(this.colSelectedScannerGroup, "colSelectedScannerGroup");
            this.colSelectedScannerGroup.FieldName = "SelectedScannerGroup";
            this.colSelectedScannerGroup.Name = "colSelectedScannerGroup";
            this.colSelectedScannerGroup.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdSelectedScanners
            // 
            resources.ApplyResources(this.grdSelectedScanners, "grdSelectedScanners");
            this.grdSelectedScanners.DataSource = this.ScannerDataSet;
            this.grdSelectedScanners.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.grdSelectedScanners.MainView = this.gridViewSelectedScanner;
            this.grdSelectedScanners.Name = "grdSelectedScanners";
            this.grdSelectedScanners.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedScanner});
            // 
            // ScannerDataSet
            // 
            this.ScannerDataSet.DataSetName = "SourceCodeFileDataSet";
            this.ScannerDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblAvailableScanner,
            this.tblSelectedScanner,
            this.tblParsingUser,
            this.tblScannerGroup});
            // 
            // tblAvailableScanner
            // 
            this.tblAvailableScanner.Columns.AddRange(new System.Data.DataColumn[] {
            this.AvailableScanner,
            this.AvailableScannerObject,
            this.dataColumn1,
            this.AvailableTypeOfJob,
            this.AvailablePathOwner});
            this.tblAvailableScanner.TableName = "tblAvailableScanner";
            // 
            // AvailableScanner
            // 
            this.AvailableScanner.Caption = "Name of File/Object";
            this.AvailableScanner.ColumnName = "AvailableScanner";
            this.AvailableScanner.DefaultValue = "\"\"";
            // 
            // AvailableScannerObject
            // 
            this.AvailableScannerObject.ColumnName = "AvailableScannerObject";
            this.AvailableScannerObject.DataType = typeof(object);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "AvailableGroupObject";
            this.dataColumn1.DataType = typeof(object);
            // 
            // AvailableTypeOfJob
            // 
            this.AvailableTypeOfJob.ColumnName = "AvailableTypeOfJob";
            this.AvailableTypeOfJob.DefaultValue = "\"\"";
            // 
            // AvailablePathOwner
            // 
            this.AvailablePathOwner.ColumnName = "AvailablePathOwner";
            this.AvailablePathOwner.DefaultValue = "\"\"";
            // 
            // tblSelectedScanner
            // 
            this.tblSelectedScanner.Columns.AddRange(new System.Data.DataColumn[] {
            this.SelectedScanner,
            this.SelectedScannerObject,
            this.SelectedGroupObject,
            this.SelectedTypeofJob,
            this.SelectedPathOwner});
            this.tblSelectedScanner.TableName = "tblSelectedScanner";
            // 
            // SelectedScanner
            // 
            this.SelectedScanner.Caption = "";
            this.SelectedScanner.ColumnName = "SelectedScanner";
            this.SelectedScanner.DefaultValue = "\"\"";
            // 
            // SelectedScannerObject
            // 
            this.SelectedScannerObject.ColumnName = "SelectedScannerObject";
            this.SelectedScannerObject.DataType = typeof(object);
            // 
            // SelectedGroupObject
            // 
            this.SelectedGroupObject.ColumnName = "SelectedGroupObject";
            this.SelectedGroupObject.DataType = typeof(object);
            // 
            // SelectedTypeofJob
            // 
            this.SelectedTypeofJob.Caption = "SelectedTypeofJob";
            this.SelectedTypeofJob.ColumnName = "SelectedTypeofJob";
            this.SelectedTypeofJob.DefaultValue = "\"\"";
            // 
            // SelectedPathOwner
            // 
            this.SelectedPathOwner.Caption = "SelectedPathOwner";
            this.SelectedPathOwner.ColumnName = "SelectedPathOwner";
            this.SelectedPathOwner.DefaultValue = "\"\"";
            // 
            // tblParsingUser
            // 
            this.tblParsingUser.Columns.AddRange(new System.Data.DataColumn[] {
            this.ParsingUser});
            this.tblParsingUser.TableName = "tblParsingUser";
            // 
            // ParsingUser
            // 
            this.ParsingUser.ColumnName = "ParsingUser";
            // 
            // tblScannerGroup
            // 
            this.tblScannerGroup.TableName = "tblScannerGroup";
            // 
            // grdAvailableScanners
            // 
            resources.ApplyResources(this.grdAvailableScanners, "grdAvailableScanners");
            this.grdAvailableScanners.DataSource = this.ScannerDataSet;
            this.grdAvailableScanners.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.grdAvailableScanners.MainView = this.gridViewAvailableScanner;
            this.grdAvailableScanners.Name = "grdAvailableScanners";
            this.grdAvailableScanners.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvailableScanner});
            // 
            // gridViewAvailableScanner
            // 
            this.gridViewAvailableScanner.ActiveFilterEnabled = false;
            this.gridViewAvailableScanner.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gridViewAvailableScanner.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAvailableTypeofJob,
            this.colAvailablePathOwner,
            this.colAvailableScanner,
            this.colAvailableScannerObject,
            this.colAvailableScannerGroup});
            this.gridViewAvailableScanner.GridControl = this.grdAvailableScanners;
            this.gridViewAvailableScanner.Name = "gridViewAvailableScanner";
            this.gridViewAvailableScanner.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAvailableScanner.OptionsSelection.MultiSelect = true;
            this.gridViewAvailableScanner.OptionsView.ShowIndicator = false;
            this.gridViewAvailableScanner.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAvailableScanner, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAvailableScanner.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewAvailableScanner_PopupMenuShowing);
            this.gridViewAvailableScanner.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewAvailableScanner_FocusedRowChanged);
            this.gridViewAvailableScanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewAvailableScanner_MouseDown);
            this.gridViewAvailableScanner.RowCountChanged += new System.EventHandler(this.gridViewAvailableScanner_RowCountChanged);
            // 
            // colAvailableTypeofJob
            // 
            resources.ApplyResources(this.colAvailableTypeofJob, "colAvailableTypeofJob");
            this.colAvailableTypeofJob.FieldName = "AvailableTypeOfJob";
            this.colAvailableTypeofJob.Name = "colAvailableTypeofJob";
            this.colAvailableTypeofJob.OptionsColumn.AllowEdit = false;
            this.colAvailableTypeofJob.OptionsColumn.ReadOnly = true;
            // 
            // colAvailablePathOwner
            // 
            resources.ApplyResources(this.colAvailablePathOwner, "colAvailablePathOwner");
            this.colAvailablePathOwner.FieldName = "AvailablePathOwner";
            this.colAvailablePathOwner.Name = "colAvailablePathOwner";
            this.colAvailablePathOwner.OptionsColumn.AllowEdit = false;
            this.colAvailablePathOwner.OptionsColumn.ReadOnly = true;
            // 
            // colAvailableScanner
            // 
            resources.ApplyResources(this.colAvailableScanner, "colAvailableScanner");
            this.colAvailableScanner.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAvailableScanner.FieldName = "AvailableScanner";
            this.colAvailableScanner.Name = "colAvailableScanner";
            this.colAvailableScanner.OptionsColumn.AllowEdit = false;
            this.colAvailableScanner.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAvailableScanner.OptionsColumn.AllowIncrementalSearch = false;
            this.colAvailableScanner.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAvailableScanner.OptionsColumn.AllowMove = false;
            this.colAvailableScanner.OptionsColumn.ReadOnly = true;
            this.colAvailableScanner.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colAvailableScanner.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colAvailableScannerObject
            // 
            resources.ApplyResources(this.colAvailableScannerObject, "colAvailableScannerObject");
            this.colAvailableScannerObject.FieldName = "AvailableScannerObject";
            this.colAvailableScannerObject.Name = "colAvailableScannerObject";
            this.colAvailableScannerObject.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colAvailableScannerGroup
            // 
            resources.ApplyResources(this.colAvailableScannerGroup, "colAvailableScannerGroup");
            this.colAvailableScannerGroup.FieldName = "AvailableScannerGroup";
            this.colAvailableScannerGroup.Name = "colAvailableScannerGroup";
            this.colAvailableScannerGroup.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.ImageIndex = 0;
            this.btnRemove.ImageList = this.imageCollection1;
            this.btnRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnRemove.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageIndex = 3;
            this.btnAdd.ImageList = this.imageCollection1;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lkpParsingUser
            // 
            resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
            this.lkpParsingUser.Name = "lkpParsingUser";
            this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons")))) });
            this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1"), ((int)(resources.GetObject("lkpParsingUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpParsingUser.Properties.Columns3"))), resources.GetString("lkpParsingUser.Properties.Columns4"), ((bool)(resources.GetObject("lkpParsingUser.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpParsingUser.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkpParsingUser.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns8"), resources.GetString("lkpParsingUser.Properties.Columns9"))});
            this.lkpParsingUser.Properties.DropDownRows = 10;
            this.lkpParsingUser.Properties.NullText = resources.GetString("lkpParsingUser.Properties.NullText");
            this.lkpParsingUser.Properties.ShowHeader = false;
            this.lkpParsingUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUser_QueryPopUp);
            this.lkpParsingUser.EditValueChanged += new System.EventHandler(this.lkpParsingUser_EditValueChanged);
            // 
            // lblGroup
            // 
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.Name = "lblGroup";
            // 
            // ucCommonGroupList1
            // 
            this.ucCommonGroupList1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCommonGroupList1.Appearance.BackColor")));
            this.ucCommonGroupList1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucCommonGroupList1, "ucCommonGroupList1");
            this.ucCommonGroupList1.Expr = null;
            this.ucCommonGroupList1.Groups = commonScanGroups1;
            this.ucCommonGroupList1.IsAllowAmendGroup = false;
            this.ucCommonGroupList1.IsAllowChangeGroup = true;
            this.ucCommonGroupList1.IsGroupListReadOnly = false;
            this.ucCommonGroupList1.Name = "ucCommonGroupList1";
            this.ucCommonGroupList1.OldGroupId = "";
            this.ucCommonGroupList1.SelectedDT = null;
            this.ucCommonGroupList1.SelectedGroup = null;
            this.ucCommonGroupList1.ShowColumnConnectionProfile = false;
            this.ucCommonGroupList1.ShowColumnConnectionProfileDisplay = true;
            this.ucCommonGroupList1.ShowColumnDescription = true;
            this.ucCommonGroupList1.ShowColumnDisplayText = false;
            this.ucCommonGroupList1.ShowColumnGroupID = false;
            this.ucCommonGroupList1.ShowColumnGroupName = true;
            this.ucCommonGroupList1.ShowColumnModifyDT = true;
            this.ucCommonGroupList1.ShowDisplayTextForConnectionProfile = true;
            this.ucCommonGroupList1.TextColor = System.Drawing.Color.Blue;
            this.ucCommonGroupList1.OnSelectedGroupChanged += new Quest.Tuning.Oracle.Common.IGroupCtrlEventHandler(this.ucCommonGroupList1_OnSelectedGroupChanged);
            // 
            // lkpParsingUserEXE
            // 
            resources.ApplyResources(this.lkpParsingUserEXE, "lkpParsingUserEXE");
            this.lkpParsingUserEXE.Name = "lkpParsingUserEXE";
            this.lkpParsingUserEXE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUserEXE.Properties.Buttons"))))});
            this.lkpParsingUserEXE.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUserEXE.Properties.Columns"), resources.GetString("lkpParsingUserEXE.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUserEXE.Properties.Columns2"), resources.GetString("lkpParsingUserEXE.Properties.Columns3"))});
            this.lkpParsingUserEXE.Properties.DropDownRows = 10;
            this.lkpParsingUserEXE.Properties.NullText = resources.GetString("lkpParsingUserEXE.Properties.NullText");
            this.lkpParsingUserEXE.Properties.ShowHeader = false;
            this.lkpParsingUserEXE.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUserEXE_QueryPopUp);
            this.lkpParsingUserEXE.EditValueChanged += new System.EventHandler(this.lkpParsingUserEXE_EditValueChanged);
            // 
            // lblScanUsingParsingUser
            // 
            resources.ApplyResources(this.lblScanUsingParsingUser, "lblScanUsingParsingUser");
            this.lblScanUsingParsingUser.Name = "lblScanUsingParsingUser";
            // 
            // lblSchemaEXE
            // 
            resources.ApplyResources(this.lblSchemaEXE, "lblSchemaEXE");
            this.lblSchemaEXE.Name = "lblSchemaEXE";
            // 
            // tlpAddJobWizardSQLScannerCtrl
            // 
            resources.ApplyResources(this.tlpAddJobWizardSQLScannerCtrl, "tlpAddJobWizardSQLScannerCtrl");
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.flpGroup, 0, 0);
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.lblSelectedScanners, 2, 1);
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.grdAvailableScanners, 0, 2);
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.flpButton, 1, 2);
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.lblAvailableScanners, 0, 1);
            this.tlpAddJobWizardSQLScannerCtrl.Controls.Add(this.grdSelectedScanners, 2, 2);
            this.tlpAddJobWizardSQLScannerCtrl.Name = "tlpAddJobWizardSQLScannerCtrl";
            // 
            // flpGroup
            // 
            resources.ApplyResources(this.flpGroup, "flpGroup");
            this.tlpAddJobWizardSQLScannerCtrl.SetColumnSpan(this.flpGroup, 3);
            this.flpGroup.Controls.Add(this.lblGroup);
            this.flpGroup.Controls.Add(this.ucCommonGroupList1);
            this.flpGroup.Name = "flpGroup";
            // 
            // flpButton
            // 
            resources.ApplyResources(this.flpButton, "flpButton");
            this.flpButton.Controls.Add(this.btnAdd);
            this.flpButton.Controls.Add(this.btnAddAll);
            this.flpButton.Controls.Add(this.btnRemove);
            this.flpButton.Controls.Add(this.btnRemoveAll);
            this.flpButton.Name = "flpButton";
            // 
            // btnRemoveAll
            // 
            resources.ApplyResources(this.btnRemoveAll, "btnRemoveAll");
            this.btnRemoveAll.ImageIndex = 2;
            this.btnRemoveAll.ImageList = this.imageCollection1;
            this.btnRemoveAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnRemoveAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAddAll
            // 
            resources.ApplyResources(this.btnAddAll, "btnAddAll");
            this.btnAddAll.ImageIndex = 1;
            this.btnAddAll.ImageList = this.imageCollection1;
            this.btnAddAll.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.btnAddAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // lblSelectSchema
            // 
            this.lblSelectSchema.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSelectSchema.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSelectSchema, "lblSelectSchema");
            this.lblSelectSchema.Name = "lblSelectSchema";
            this.baseTableLayoutPanel1.SetRowSpan(this.lblSelectSchema, 2);
            // 
            // lblAvailableScanners
            // 
            resources.ApplyResources(this.lblAvailableScanners, "lblAvailableScanners");
            this.lblAvailableScanners.Name = "lblAvailableScanners";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lkpParsingUserEXE, 3, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSchemaEXE, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lkpParsingUser, 3, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lblScanUsingParsingUser, 2, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSelectSchema, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // pumSQLScanner
            // 
            this.pumSQLScanner.Manager = this.barManager1;
            this.pumSQLScanner.Name = "pumSQLScanner";
            // 
            // ucAddJobWizardSQLScannerCtrl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardSQLScannerCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpAddJobWizardSQLScannerCtrl);
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "ucAddJobWizardSQLScannerCtrl";
            this.Load += new System.EventHandler(this.ucAddJobWizardSQLScannerCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedScanners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScannerDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAvailableScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblScannerGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableScanners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).EndInit();
            this.tlpAddJobWizardSQLScannerCtrl.ResumeLayout(false);
            this.tlpAddJobWizardSQLScannerCtrl.PerformLayout();
            this.flpGroup.ResumeLayout(false);
            this.flpGroup.PerformLayout();
            this.flpButton.ResumeLayout(false);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSQLScanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Controls

        #region Add Remove Buttons and Events
        /// <summary>
        /// Recomputes all four move buttons from the current table contents and grid focus. Every
        /// handler that changes rows or focus ends by calling it. Add All and Remove All depend
        /// only on whether their table has rows. Add and Remove also need a focused data row.
        /// </summary>
        private void UpdateButtonEnableStatus()
        {
            try
            {
                #region Add/AddAll
                // The DataTableCollection string indexer returns null for an unknown name, so each
                // block is skipped rather than throwing if the table is missing.
                if (ScannerDataSet.Tables["tblAvailableScanner"] != null)
                {
                    if (ScannerDataSet.Tables["tblAvailableScanner"].Rows.Count > 0)
                        btnAddAll.Enabled = true;
                    else
                        btnAddAll.Enabled = false;
                }

                if (this.gridViewAvailableScanner != null)
                {
                    // A negative FocusedRowHandle means no data row is focused (for example an
                    // empty grid), so the single-row button is disabled.
                    if (this.gridViewAvailableScanner.FocusedRowHandle >= 0 && this.gridViewAvailableScanner.GetSelectedRows() != null)
                        btnAdd.Enabled = true;
                    else
                        btnAdd.Enabled = false;
                }
                #endregion
                #region Remove/RemoveAll
                if (this.ScannerDataSet.Tables["tblSelectedScanner"] != null)
                {
                    if (this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count > 0)
                        btnRemoveAll.Enabled = true;
                    else
                        btnRemoveAll.Enabled = false;
                }

                if (this.gridViewSelectedScanner != null)
                {
                    if (this.gridViewSelectedScanner.FocusedRowHandle >= 0 && this.gridViewSelectedScanner.GetSelectedRows() != null)
                        btnRemove.Enabled = true;
                    else
                        btnRemove.Enabled = false;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Moves every selected available row into the selected table. The group list is disabled
        /// while the loop runs, so the current group cannot change mid-move. The finally block
        /// re-enables it even after an error.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                ucCommonGroupList1.Enabled = false;
                if (this.ScannerDataSet.Tables["tblAvailableScanner"] != null)
                {
                    // Guards against a focus handle beyond the table's row count, for example
                    // right after rows were cleared.
                    if (this.gridViewAvailableScanner.FocusedRowHandle >= 0 && this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Count > this.gridViewAvailableScanner.FocusedRowHandle)
                    {
                        // Captures the selected handles before the loop. Setting FocusedRowHandle
                        // inside the loop raises FocusedRowChanged, which resets the selection,
                        // but this array is already taken.
                        int[] selRows = this.gridViewAvailableScanner.GetSelectedRows();
                        if (selRows != null)
                        {
                            for (int i = 0; i < selRows.Length; i++)
                            {
                                // This assumes the handles come back in ascending order and each
                                // earlier move removed a row above the next one. Example: for
                                // selected handles {2, 5}, the first pass focuses 2 and moves it,
                                // so the old handle 5 is now 4, which is 5 - 1.
                                this.gridViewAvailableScanner.FocusedRowHandle = selRows[i] - i;   //Adjusted as the row index decreased after a item was moved
                                // Searches the table for the focused row rather than using the
                                // handle as an index, because the view's name sort reorders rows
                                // relative to the table.
                                for (int j = 0; j < this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Count; j++)
                                {
                                    int selectedRow = -1;
                                    // Both sides are typed object, so == compares references: it
                                    // finds the exact DataRow holding the same CommonScanJob
                                    // instance.
                                    if (this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.colAvailableScannerObject.FieldName] == this.gridViewAvailableScanner.GetFocusedRowCellValue(this.colAvailableScannerObject))
                                        selectedRow = j;

                                    if (selectedRow >= 0)
                                        if (!IsScannerSelected((CommonScanJob)this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow][this.colAvailableScannerObject.FieldName]))
                                        {
                                            // Value order must follow tblSelectedScanner's column
                                            // order: name, job object, group object, type text,
                                            // path or owner.
                                            this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Add(
                                                new object[] {
                                                          this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow][this.colAvailableScanner.FieldName], 
                                                          this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow][this.colAvailableScannerObject.FieldName],
                                                          this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow]["AvailableGroupObject"],
                                                          this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow][this.AvailableTypeOfJob],
                                                          this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow][this.AvailablePathOwner],
                                                      });
                                            
                                            // These rows were added without AcceptChanges, so
                                            // Delete removes the row from the collection at once.
                                            // Rows.Count shrinks, which is why the loop breaks
                                            // here and why the handle adjustment above is needed.
                                            this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[selectedRow].Delete();
                                            break;
                                        }
                                }
                                
                            }
                        }
                    }

                    this.UpdateButtonEnableStatus();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }
        /// <summary>
        /// Copies every available row that is not already selected for the current group. It then
        /// empties the available table, which also drops the rows that were skipped as already
        /// selected.
        /// </summary>
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            try
            {
                ucCommonGroupList1.Enabled = false;
                if (this.ScannerDataSet.Tables["tblAvailableScanner"] != null)
                {
                    if (this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Count > 0)
                    {
                        for (int j = 0; j < this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Count; j++)
                        {
                            // The cast to CommonScanJob throws if a row lacks a job object. The
                            // catch then shows the message, and rows copied so far stay in the
                            // selected table.
                            if (!IsScannerSelected((CommonScanJob)this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.colAvailableScannerObject.FieldName]))
                            {
                                this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Add(
                                    new object[] {
                                                  this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.colAvailableScanner.FieldName], 
                                                  this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.colAvailableScannerObject.FieldName],
                                                  this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j]["AvailableGroupObject"],
                                                  this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.AvailableTypeOfJob],
                                                  this.ScannerDataSet.Tables["tblAvailableScanner"].Rows[j][this.AvailablePathOwner],
                                              });
                            }
                        }
                        this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Clear();
                    }

                    this.UpdateButtonEnableStatus();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }
        /// <summary>
        /// Returns true only when some selected row has both the current group's GroupID and the
        /// given job's JobID, compared as strings. The same job under another group therefore
        /// counts as not selected. If SelectedGroup is null or a row holds another type, the
        /// exception is shown and false is returned.
        /// </summary>
        private bool IsScannerSelected(CommonScanJob aSelecteScanJob)
        {
            bool result = false;
            try
            {
                if (this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName] != null)
                {
                    for (int i = 0; i < this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows.Count; i++)
                    {
                        // GroupID is turned into a string here before it is compared with the list
                        // control's SelectedGroup.GroupID.
                        if (((CommonScanGroup)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i]["SelectedGroupObject"]).GroupID.ToString() == this.ucCommonGroupList1.SelectedGroup.GroupID)
                        {
                            if (((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i]["SelectedScannerObject"]).JobID.ToString() == aSelecteScanJob.JobID.ToString())
                            {
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            return result;
        }
        /// <summary>
        /// Mirror of btnAdd_Click for the selected grid. It uses the same capture-then-refocus loop
        /// and the same reference search by job object.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                #region Remove Selected Scanner(File/Table)
                if (this.ScannerDataSet.Tables["tblSelectedScanner"] != null)
                {
                    if (gridViewSelectedScanner.FocusedRowHandle >= 0 && this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count > gridViewSelectedScanner.FocusedRowHandle)
                    {
                        int[] selRows = this.gridViewSelectedScanner.GetSelectedRows();
                        if (selRows != null)
                        {
                            for (int i = 0; i < selRows.Length; i++)
                            {
                                // Same ascending-handle adjustment as in btnAdd_Click. For handles
                                // {1, 3}, the second pass focuses 3 - 1 = 2.
                                this.gridViewSelectedScanner.FocusedRowHandle = selRows[i] - i;   //Adjusted as the row index decreased after a item was moved
                                for (int j = 0; j < this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count; j++)
                                {
                                    int selectedRow = -1;
                                    // Matches the exact job instance by reference, because the
                                    // selected view is also sorted by name.
                                    if (this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedScannerObject"] == gridViewSelectedScanner.GetFocusedRowCellValue(this.grdcolSelectedScannerObject))
                                        selectedRow = j;

                                    if (selectedRow >= 0)
                                        if ((CommonScanGroup)this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedGroupObject"] == this.ucCommonGroupList1.SelectedGroup)
                                        {
                                            this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Add(
                                            new object[]{this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedScanner"],
                                                         this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedScannerObject"],
                                                         this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedGroupObject"],
                                                         this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedTypeofJob"],
                                                         this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow]["SelectedPathOwner"],                                                        
                                                         });
                                        }

                                    // Any matched row is removed from the selected table, whether
                                    // or not it was copied back above.
                                    if (selectedRow != -1)
                                    {
                                        this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[selectedRow].Delete();
                                        break;
                                    }

                                }
                            }
                        }
                    }
                    this.UpdateButtonEnableStatus();
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }
        /// <summary>
        /// Copies the current group's selected rows back to the available list, then empties the
        /// whole selected table.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                ucCommonGroupList1.Enabled = false;
                if (this.ScannerDataSet.Tables["tblSelectedScanner"] != null)
                {
                    if (this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count > 0)
                    {
                        for (int j = 0; j < this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count; j++)
                        {
                            // The comparison uses == between the cast row value and SelectedGroup,
                            // so the row must hold the object the list reports as selected.
                            if ((CommonScanGroup)this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedGroupObject"] == this.ucCommonGroupList1.SelectedGroup)
                            {
                                this.ScannerDataSet.Tables["tblAvailableScanner"].Rows.Add(
                                new object[]{this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedScanner"],
                                             this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedScannerObject"],
                                             this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedGroupObject"],
                                             this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedTypeofJob"],
                                             this.ScannerDataSet.Tables["tblSelectedScanner"].Rows[j]["SelectedPathOwner"],                                                      
                                });
                            }
                        }

                        // Clear removes rows of every group, not only those copied back just
                        // above.
                        this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Clear();
                    }
                    this.UpdateButtonEnableStatus();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }
        #endregion Add Remove Buttons and Events
        #region Group
        /// <summary>
        /// Puts the parsing-user lookup into its starting state: one row whose value is an empty
        /// string and whose display is the Default resource text. This gives EditValue a non-null
        /// string before any handler reads it.
        /// </summary>
        private void InitParsingUserDropDownList_Default()
        {
            DataTable dtParsingUser = new DataTable();
            dtParsingUser.Columns.Add("ParsingUser");
            dtParsingUser.Columns.Add("ParsingUser_Display");
            this.lkpParsingUser.Properties.DataSource = dtParsingUser;
            DataRow theDataRow = dtParsingUser.NewRow();
            theDataRow["ParsingUser"] = string.Empty;
            theDataRow["ParsingUser_Display"] = rsOracleCommon.Default;
            dtParsingUser.Rows.Add(theDataRow);
            this.lkpParsingUser.EditValue = string.Empty;
            // The lookup's columns come from resources. The value column is hidden and the
            // "_Display" column supplies the text, so these lookup column names must match the two
            // DataTable columns added above.
            this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName].Visible = false;
            this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName + "_Display"].FieldName;
            this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName].FieldName;
            // Gray text marks that the Default entry, not a real schema, is chosen.
            // EditValueChanged switches it to black for a real schema.
            this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Init Parsing User Check Usage List
        /// </summary>
        public void InitParsingUserDropDownList()
        {
            try
            {
                // Keeps the current choice so that replacing the data source does not lose the
                // user's selection.
                String oldParsingUser = string.Empty;
                if (this.lkpParsingUser.EditValue != null)
                    oldParsingUser = (String)this.lkpParsingUser.EditValue;
                DataTable dtParsingUser = new DataTable();
                dtParsingUser.Columns.Add("ParsingUser");
                dtParsingUser.Columns.Add("ParsingUser_Display");
                this.lkpParsingUser.Properties.DataSource = dtParsingUser;
                DataRow theDataRow = dtParsingUser.NewRow();
                theDataRow["ParsingUser"] = string.Empty;
                theDataRow["ParsingUser_Display"] = rsOracleCommon.Default;
                dtParsingUser.Rows.Add(theDataRow);
                // Schemas are listed only when the connection check passes. Otherwise the list
                // holds just the Default row.
                if (DBAccessHelper.CheckConnection())
                {
                    DataTable Schemas = DBAccessHelper.Schemas;
                    if (Schemas != null)
                    {
                        for (int i = 0; i < Schemas.Rows.Count; i++)
                        {
                            theDataRow = dtParsingUser.NewRow();
                            // The schema name is used both as the stored value and as the shown
                            // text.
                            theDataRow["ParsingUser"] = Schemas.Rows[i]["ParsingUser"].ToString();
                            theDataRow["ParsingUser_Display"] = Schemas.Rows[i]["ParsingUser"].ToString();
                            dtParsingUser.Rows.Add(theDataRow);
                        }
                    }
                }
                this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName].Visible = false;                
                this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName + "_Display"].FieldName;
                this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns[this.ParsingUser.ColumnName].FieldName;
                // Restores the previous choice. If that schema is no longer in the new list and
                // the editor shows no text, the value falls back to the empty Default entry.
                this.lkpParsingUser.EditValue = oldParsingUser;
                if (this.lkpParsingUser.Text == string.Empty)
                    this.lkpParsingUser.EditValue = string.Empty;
                // Only sets gray here. Black is set by lkpParsingUser_EditValueChanged when the
                // value changes to a non-empty schema.
                if ((string)this.lkpParsingUser.EditValue == string.Empty)
                {
                    this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Builds a new group from the selected table on every read, so each access reflects the
        /// current selections and schema choices.
        /// </summary>
        public CommonScanGroup AddGroupJob_Scanner
        {
            get
            {
                return GetGroupScanJob_SelectedScanner();
            }
        }
        /// <summary>
        /// Creates one new CommonScanJob per selected row, copying type, subtype, elimination
        /// setting and path from the stored job. The source group and job IDs are kept as strings
        /// in FromGroupID and FromJobID. Rows from every group are included. If an exception occurs
        /// midway, it is shown and the group returned holds only the jobs built so far.
        /// </summary>
        private CommonScanGroup GetGroupScanJob_SelectedScanner()
        {
            CommonScanGroup aCommonScanGroup = new CommonScanGroup();
            try
            {
                if (this.ScannerDataSet.Tables["tblSelectedScanner"] != null)
                {
                    for (int i = 0; i < this.ScannerDataSet.Tables["tblSelectedScanner"].Rows.Count; i++)
                    {
                        CommonScanJob aCommonScanJob = new CommonScanJob();
                        // The new job gets JobID -1. Its link to the source job is kept only
                        // through FromJobID.
                        aCommonScanJob.JobID = -1;
                        aCommonScanJob.JobType = ((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.grdcolSelectedScannerObject.FieldName]).JobType;
                        // An Inspector job type is stored as Scan_Inspector in the copy. All other
                        // types are copied unchanged.
                        if (aCommonScanJob.JobType == TCommonScanJobType.Inspector)
                        {
                            aCommonScanJob.JobType = TCommonScanJobType.Scan_Inspector;
                        }
                        aCommonScanJob.JobSubType = ((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.grdcolSelectedScannerObject.FieldName]).JobSubType;
                        aCommonScanJob.FromGroupID = ((CommonScanGroup)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i]["SelectedGroupObject"]).GroupID.ToString();
                        aCommonScanJob.FromJobID = ((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.grdcolSelectedScannerObject.FieldName]).JobID.ToString();
                        // The name comes from the row's display column, not from the stored job
                        // object.
                        aCommonScanJob.Name = this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.colSelectedScanner.FieldName].ToString();
                        //Assign current selected user for scanner
                        aCommonScanJob.ParsingSchema = this.lkpParsingUser.EditValue.ToString();
                        // Both schema values come from the lookups at the moment of the call, and
                        // every job gets the same pair. ToString needs EditValue to be non-null,
                        // which the Default setup in Load ensures.
                        aCommonScanJob.ParsingSchemaEXE = this.lkpParsingUserEXE.EditValue.ToString();
                        aCommonScanJob.EliminSQL = ((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.grdcolSelectedScannerObject.FieldName]).EliminSQL;
                        aCommonScanJob.PathORSchema = ((CommonScanJob)this.ScannerDataSet.Tables[this.tblSelectedScanner.TableName].Rows[i][this.grdcolSelectedScannerObject.FieldName]).PathORSchema;
                        aCommonScanGroup.CommonScanJobs.Add(aCommonScanJob);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            return aCommonScanGroup;
        }
        /// <summary>
        /// Sets up the lookups before asking the parent form for groups. Setting Groups may trigger
        /// the group-changed handler, which reads lookup state through IsScannerSelected callers.
        /// </summary>
        private void ucAddJobWizardSQLScannerCtrl_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InitParsingUserDropDownList_Default();
                InitParsingUserEXEDropDownList_Default();

                // ParentForm must be a frmAddCommonScanJobWizard. Any other host makes this cast
                // throw, and the catch shows the error.
                this.ucCommonGroupList1.Groups = ((frmAddCommonScanJobWizard)this.ParentForm).GetScanGroups();

                // Queue mode shows the second schema lookup. Both grids shrink by one lookup
                // height plus 5 pixels (a 21-pixel lookup shrinks them by 26). The EXE lookup and
                // its label take the parsing-user row's position, the parsing-user row moves up by
                // the same amount, and both labels shift 20 pixels left.
                if (FIsQueueMode)
                {
                    grdAvailableScanners.Height = grdAvailableScanners.Height - this.lkpParsingUser.Height - 5;
                    grdSelectedScanners.Height = grdSelectedScanners.Height - this.lkpParsingUser.Height - 5;
                    lkpParsingUserEXE.Location = lkpParsingUser.Location;
                    lblSchemaEXE.Location = lblScanUsingParsingUser.Location;
                    this.lkpParsingUser.Top = this.lkpParsingUser.Top - this.lkpParsingUser.Height - 5;
                    this.lblScanUsingParsingUser.Top = this.lblScanUsingParsingUser.Top - this.lkpParsingUser.Height - 5;
                    lblSchemaEXE.Visible = true;
                    lkpParsingUserEXE.Visible = true;
                    lblSchemaEXE.Left = lblSchemaEXE.Left - 20;
                    lblScanUsingParsingUser.Left = lblScanUsingParsingUser.Left - 20;
                    lblSelectSchema.Top = this.lblScanUsingParsingUser.Top;
                }

                // Only the available grid's view is attached here. Both views' PopupMenuShowing
                // handlers still use the same pumSQLScanner menu.
                TCommonPopupActions.GridView.AttachMenu(barManager1, pumSQLScanner, this.gridViewAvailableScanner);
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally { this.Cursor = Cursors.Default; }
        }
        /// <summary>
        /// When a group is chosen, fetches its jobs through the parent form and rebuilds the
        /// available list. A null selection leaves both lists as they are.
        /// </summary>
        private void ucCommonGroupList1_OnSelectedGroupChanged(IGroup aGroup)
        {
            try
            {
                if (ucCommonGroupList1.SelectedGroup != null)
                {
                    FCommonScanGroup = ((frmAddCommonScanJobWizard)this.ParentForm).GetScanJobs((CommonScanGroup)ucCommonGroupList1.SelectedGroup);
                    SetAvailableScanners();
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Rebuilds the available table from FCommonScanGroup, leaving out jobs already selected
        /// for the current group. Each row stores the job object and the current group object,
        /// which the move handlers copy and compare later.
        /// </summary>
        private void SetAvailableScanners()
        {
            try
            {
                this.ScannerDataSet.Tables[this.tblAvailableScanner.TableName].Rows.Clear();
                if (FCommonScanGroup != null)
                {
                    foreach (CommonScanJob aCommonScanJob in FCommonScanGroup.CommonScanJobs)
                    {
                        if (!IsScannerSelected(aCommonScanJob))
                        {
                            DataRow aDataRow = this.ScannerDataSet.Tables[this.tblAvailableScanner.TableName].NewRow();
                            // The type column holds display text converted from the job type. The
                            // job object itself is kept in AvailableScannerObject.
                            aDataRow[AvailableTypeOfJob] = CommonScanJob.CommonScanJobTypetoString(aCommonScanJob.JobType);
                            aDataRow[AvailablePathOwner] = aCommonScanJob.PathORSchema;
                            aDataRow["AvailableScanner"] = aCommonScanJob.Name;
                            aDataRow["AvailableScannerObject"] = aCommonScanJob;
                            aDataRow["AvailableGroupObject"] = ucCommonGroupList1.SelectedGroup;
                            this.ScannerDataSet.Tables[this.tblAvailableScanner.TableName].Rows.Add(aDataRow);
                        }
                    }
                    // This count covers all jobs of the group, including those filtered out above.
                    // If every job was already selected, row 0 is selected in an empty grid.
                    if (FCommonScanGroup.CommonScanJobs.Count > 0)
                    {
                        this.gridViewAvailableScanner.SelectRow(0);
                        this.gridViewAvailableScanner.FocusedRowHandle = 0;
                        UpdateButtonEnableStatus();
                    }
                }
            }
            catch (System.Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Keeps the color rule: gray for the empty Default value, black for a real schema.
        /// ToString needs EditValue to be non-null.
        /// </summary>
        private void lkpParsingUser_EditValueChanged(object sender, EventArgs e)
        {
            if (this.lkpParsingUser.EditValue.ToString() == string.Empty)
            {
                this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;


            }
            else
            {
                this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// The schema list is rebuilt every time the drop-down opens, so it follows the current
        /// connection state.
        /// </summary>
        private void lkpParsingUser_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InitParsingUserDropDownList();
        }
        #endregion Group
        /// <summary>
        /// Sets Visible and Enabled together, so a hidden label is also disabled.
        /// </summary>
        public void IsLblSelectSchemaVisible(bool aIsVisible)
        {
            lblSelectSchema.Visible = aIsVisible;
            lblSelectSchema.Enabled = aIsVisible;
        }
        #region gridControl Events
        /// <summary>
        /// Handles a press on a data row, not on a column header. The selection is reduced to the
        /// focused row, the buttons are refreshed, and a double click moves the row by running
        /// btnAdd's click when that button is enabled.
        /// </summary>
        private void gridViewAvailableScanner_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = this.gridViewAvailableScanner.CalcHitInfo(new Point(e.X, e.Y));
            if (hi.InColumn == false && hi.InRow == true)
            {
                if (this.gridViewAvailableScanner.FocusedRowHandle >= 0)
                {
                    this.gridViewAvailableScanner.ClearSelection();
                    this.gridViewAvailableScanner.SelectRow(this.gridViewAvailableScanner.FocusedRowHandle);
                }
                UpdateButtonEnableStatus();
                if (e.Clicks == 2 && this.btnAdd.Enabled == true)
                {
                    btnAdd.PerformClick();
                }
            }
        }
        /// <summary>
        /// Same single-row selection and double-click rule as the available grid, with double click
        /// running btnRemove.
        /// </summary>
        private void gridViewSelectedScanner_MouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = this.gridViewSelectedScanner.CalcHitInfo(new Point(e.X, e.Y));
            if (hi.InColumn == false && hi.InRow == true)
            {
                if (this.gridViewSelectedScanner.FocusedRowHandle >= 0)
                {
                    this.gridViewSelectedScanner.ClearSelection();
                    this.gridViewSelectedScanner.SelectRow(this.gridViewSelectedScanner.FocusedRowHandle);
                }
                UpdateButtonEnableStatus();
                if (e.Clicks == 2 && this.btnRemove.Enabled == true)
                {
                    btnRemove.PerformClick();
                }
            }
        }

        /// <summary>
        /// Makes the selection follow focus, so a focus change leaves exactly the focused row
        /// selected. The move loops set FocusedRowHandle and so raise this handler, which is why
        /// they read the selected rows beforehand.
        /// </summary>
        private void gridViewAvailableScanner_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.gridViewAvailableScanner.ClearSelection();
            this.gridViewAvailableScanner.SelectRow(e.FocusedRowHandle);
            UpdateButtonEnableStatus();
        }

        private void gridViewSelectedScanner_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.gridViewSelectedScanner.ClearSelection();
            this.gridViewSelectedScanner.SelectRow(e.FocusedRowHandle);
            UpdateButtonEnableStatus();
        }
        #endregion gridControl Events
        /// <summary>
        /// Runs the parameterless constructor first, then sets the flag that Load reads. The flag
        /// therefore has to be set here, before the control loads.
        /// </summary>
        public ucAddJobWizardSQLScannerCtrl(bool aIsQueueMode)
            : this()
        {
            FIsQueueMode = aIsQueueMode;
        }
        #region Parsing Schema Found
        /// <summary>
        /// Rebuilds the second schema list on every drop-down open.
        /// </summary>
        private void lkpParsingUserEXE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.InitParsingUserEXEDropDownList();
        }
        /// <summary>
        /// Same Default-only setup as the parsing-user lookup, so the second lookup's EditValue is
        /// also a non-null empty string from Load onward.
        /// </summary>
        private void InitParsingUserEXEDropDownList_Default()
        {
            DataTable dtParsingUserEXE = new DataTable();
            dtParsingUserEXE.Columns.Add("ParsingUser");
            dtParsingUserEXE.Columns.Add("ParsingUser_Display");
            this.lkpParsingUserEXE.Properties.DataSource = dtParsingUserEXE;
            DataRow theDataRow = dtParsingUserEXE.NewRow();
            theDataRow["ParsingUser"] = string.Empty;
            theDataRow["ParsingUser_Display"] = rsOracleCommon.Default;
            dtParsingUserEXE.Rows.Add(theDataRow);
            this.lkpParsingUserEXE.EditValue = string.Empty;
            this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName].Visible = false;
            this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName + "_Display"].FieldName;
            this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName].FieldName;
            this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
        }
        /// <summary>
        /// Same rebuild-and-restore steps as InitParsingUserDropDownList, but schemas come from
        /// DBAccessHelper_Exec. There is no try/catch here, so exceptions reach the QueryPopUp
        /// caller.
        /// </summary>
        public void InitParsingUserEXEDropDownList()
        {
            String oldParsingUserEXE = string.Empty;
            if (this.lkpParsingUserEXE.EditValue != null)
                oldParsingUserEXE = (String)this.lkpParsingUserEXE.EditValue;
            DataTable dtParsingUserEXE = new DataTable();
            dtParsingUserEXE.Columns.Add("ParsingUser");
            dtParsingUserEXE.Columns.Add("ParsingUser_Display");
            this.lkpParsingUserEXE.Properties.DataSource = dtParsingUserEXE;
            DataRow theDataRow = dtParsingUserEXE.NewRow();
            theDataRow["ParsingUser"] = string.Empty;
            theDataRow["ParsingUser_Display"] = rsOracleCommon.Default;
            dtParsingUserEXE.Rows.Add(theDataRow);
            if (DBAccessHelper_Exec.CheckConnection())
            {
                DataTable Schemas = DBAccessHelper_Exec.Schemas;
                if (Schemas != null)
                {
                    for (int i = 0; i < Schemas.Rows.Count; i++)
                    {
                        theDataRow = dtParsingUserEXE.NewRow();
                        theDataRow["ParsingUser"] = Schemas.Rows[i]["ParsingUser"].ToString();
                        theDataRow["ParsingUser_Display"] = Schemas.Rows[i]["ParsingUser"].ToString();
                        dtParsingUserEXE.Rows.Add(theDataRow);
                    }
                }
            }
            this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName].Visible = false;
            this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName + "_Display"].FieldName;
            this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns[this.ParsingUser.ColumnName].FieldName;
            // Restores the earlier choice. It falls back to the empty Default entry when the
            // restored value shows no text.
            this.lkpParsingUserEXE.EditValue = oldParsingUserEXE;
            if (this.lkpParsingUserEXE.Text == string.Empty)
                this.lkpParsingUserEXE.EditValue = string.Empty;
            if ((string)this.lkpParsingUserEXE.EditValue == string.Empty)
            {
                this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }
        }
        /// <summary>
        /// Gray for the empty Default value, black for a chosen schema, matching the parsing-user
        /// lookup.
        /// </summary>
        private void lkpParsingUserEXE_EditValueChanged(object sender, EventArgs e)
        {
            if (this.lkpParsingUserEXE.EditValue.ToString() == string.Empty)
            {
                this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }
            else
            {
                this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Enables or disables only the parsing-user lookup. The EXE lookup has its own method
        /// below.
        /// </summary>
        public void EnableUserControl(bool IsEnable)
        {
            lkpParsingUser.Enabled = IsEnable;
        }
        public void EnableUserControlExe(bool IsEnable)
        {
            lkpParsingUserEXE.Enabled = IsEnable;
        }
        #endregion Parsing Schema Found

        private DevExpressGridControl grdSelectedScanners;
        private GridColumn colSelectedScanner;
        /// <summary>
        /// The selected table keeps rows from every group visited during the wizard. Its
        /// SelectedGroupObject column tells them apart for IsScannerSelected and the remove
        /// handlers.
        /// </summary>
        private DataTable tblSelectedScanner;
        private DataTable tblAvailableScanner;
        private DataSet ScannerDataSet;
        private System.Data.DataColumn SelectedScanner;
        private SimpleButton btnRemove;
        private SimpleButton btnAdd;
        private DataColumn SelectedScannerObject;
        private DataColumn AvailableScanner;
        private DataColumn AvailableScannerObject;
        private DevExpressGridControl grdAvailableScanners;
        private GridColumn colAvailableScanner;
        private SimpleButton btnRemoveAll;
        private SimpleButton btnAddAll;
        private DataColumn ParsingUser;
        private DataTable tblParsingUser;
        private DevExpressLookUpEdit lkpParsingUser;
        private DevExpressGridView gridViewSelectedScanner;
        private DevExpressGridView gridViewAvailableScanner;          
        #region Design
        private LabelControl lblSelectedScanners;
        private LabelControl lblAvailableScanners;
        private LabelControl lblGroup;
        private ucCommonGroupList ucCommonGroupList1;
        private CommonScanGroups FScannerGroups = new CommonScanGroups();
        /// <summary>
        /// Holds the jobs of the currently chosen group. It is replaced on each group change and
        /// read by SetAvailableScanners.
        /// </summary>
        private CommonScanGroup FCommonScanGroup = new CommonScanGroup();
        /// <summary>
        /// Read only in Load. It is set true only through the bool constructor.
        /// </summary>
        private bool FIsQueueMode = false;
        private DataTable tblScannerGroup;
        #endregion Design
        private GridColumn grdcolSelectedScannerObject;
        private GridColumn colAvailableScannerObject;
        private DataColumn dataColumn1;
        private GridColumn colAvailableScannerGroup;
        private GridColumn colSelectedScannerGroup;
        private DataColumn SelectedGroupObject;
        private GridColumn colAvailableTypeofJob;
        private GridColumn colAvailablePathOwner;
        private DataColumn AvailableTypeOfJob;
        private DataColumn AvailablePathOwner;
        private DataColumn SelectedTypeofJob;
        private DataColumn SelectedPathOwner;
        private GridColumn colSelectedTypeofJob;
        private GridColumn colSelectedPathOwner;
        private DevExpressLookUpEdit lkpParsingUserEXE;
        private LabelControl lblScanUsingParsingUser;
        private LabelControl lblSchemaEXE;

        private IContainer components;

        /// <summary>
        /// Outside design mode, a module other than None names the layout files: for a module
        /// written as &lt;Module&gt;, the parsing lookup uses
        /// "&lt;Module&gt;ParsingUserSQLInspector.xml" and the group list
        /// "&lt;Module&gt;ScannerCommonGroupList.xml". Setting None turns layouts off and clears
        /// the file names and the group list's resource manager.
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [Description("Save layout by the module name, except the module name is None.")]
        [DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule { get { return FCurrentModule; } set { FCurrentModule = value; if (!DesignMode) { if (FCurrentModule != TOracleCommon.Layouts.None) { string subName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString(); string subNameEXE = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString(); lkpParsingUser.LayoutFileName = subName + FileDefaultXML; lkpParsingUserEXE.LayoutFileName = subNameEXE + FileDefaultXML; ucCommonGroupList1.GroupListLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.Scanner.ToString() + "CommonGroupList.xml"; } else { lkpParsingUser.UseLayout = false; lkpParsingUser.LayoutFileName = string.Empty; lkpParsingUserEXE.UseLayout = false; lkpParsingUserEXE.LayoutFileName = string.Empty; ucCommonGroupList1.GroupListLayout.UseLayout = false; ucCommonGroupList1.GroupListLayout.LayoutFileName = string.Empty; ucCommonGroupList1.GroupListLayout.LayoutResourceManager = null; } } } }

        /// <summary>
        /// Shared suffix for the lookup layout files. ResetDefaultLayout must build the same names
        /// as CurrentModule to delete the right files.
        /// </summary>
        private const string FileDefaultXML = "SQLInspector.xml";

        private TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.None;

        /// <summary>
        /// Deletes the three layout files the CurrentModule setter names for this module. Only the
        /// last deletion's result is returned; the first two results are ignored.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.Scanner.ToString() + "CommonGroupList.xml");
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString() + FileDefaultXML);
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString() + FileDefaultXML);
        }

        /// <summary>
        /// Leaves the grid out of the tab order while it has no rows.
        /// </summary>
        private void gridViewAvailableScanner_RowCountChanged(object sender, EventArgs e)
        {
            this.gridViewAvailableScanner.GridControl.TabStop = this.gridViewAvailableScanner.RowCount > 0;
        }

        private void gridViewSelectedScanner_RowCountChanged(object sender, EventArgs e)
        {
            this.gridViewSelectedScanner.GridControl.TabStop = this.gridViewSelectedScanner.RowCount > 0;
        }

        private VSFlowLayoutPanel flpGroup;
        private BaseTableLayoutPanel tlpAddJobWizardSQLScannerCtrl;
        public LabelControl lblSelectSchema;
        private VSFlowLayoutPanel flpButton;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pumSQLScanner;

        /// <summary>
        /// Both grids show the same pumSQLScanner menu through the shared helper, positioned at the
        /// current mouse position.
        /// </summary>
        private void gridViewSelectedScanner_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSQLScanner, Control.MousePosition, false, false);
        }

        private void gridViewAvailableScanner_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSQLScanner, Control.MousePosition, false, false);
        }
        #endregion Copy from SQLScannerSingleFile, to make it searching only one file or text, information are from SQLScannerSingleFileSrc
    }
    #endregion Inspector Groups
}
