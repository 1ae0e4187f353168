/*
 * Lets the user of a job wizard pick inspector jobs, group by group, and turns the picks into a
 * CommonScanGroup of scan jobs. One DataSet backs two grids. Choosing a group in
 * ucCommonGroupList1 asks the parent frmAddCommonScanJobWizard for that group's jobs and refills
 * the available table, while the add and remove handlers move rows between the available and
 * selected tables and then refresh the four buttons. Each row carries the display name, the
 * InspJob and the JobGroup it came from, so the selected table can hold jobs from several groups
 * at once. Two schema lookups are refilled from DBAccessHelper and DBAccessHelper_Exec each time
 * they open, and AddGroupJob_Inspector combines the selected rows with those lookups. The parent
 * form has to be a frmAddCommonScanJobWizard, since Load and group changes cast ParentForm to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// A wizard page derived from ucBaseAddScanJobWizardCtrl. Its working state lives mostly in
    /// InspectorDataSet and the two lookups, with only a few private fields beside them.
    /// </summary>
    public class ucAddJobWizardSQLInspectorCtrl : ucBaseAddScanJobWizardCtrl
    {
        public event InspGroupCtrlEventHandler OnGetInspGroups;

        private JobGroups FInspectorGroups = new JobGroups();

        /// <summary>
        /// Jobs of the group now chosen. It is replaced on every group change and read by
        /// SetAvailableInspectors.
        /// </summary>
        private Jobs FInspectorJobs = new Jobs();

        /// <summary>
        /// Group handed in by SetCommonScanGroupFromOtherModule; only its first job is read.
        /// </summary>
        private CommonScanGroup aCommonScanGroup = new CommonScanGroup();

        private String CurrentSchema;

        /// <summary>
        /// Set only by the queue-mode constructor. Load uses it to reveal the second schema lookup.
        /// </summary>
        private bool FIsQueuMode;

        /// <summary>
        /// Set by SetCommonScanGroupFromOtherModule so that Load does not fetch the groups a second
        /// time.
        /// </summary>
        private bool FIsAddJobFromOtherModule;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedInspector;
        private Quest.Tuning.Common.DevExpressGridView gridViewSelectedInspector;
        private Quest.Tuning.Common.DevExpressGridControl grdSelectedInspectors;
        private Quest.Tuning.Common.DevExpressGridControl grdAvailableInspectors;
        private Quest.Tuning.Common.DevExpressGridView gridViewAvailableInspector;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableInspector;
        private System.Data.DataSet InspectorDataSet;
        /// <summary>
        /// Rows in both inspector tables hold three values in this order: display name, InspJob and
        /// JobGroup. The move handlers copy them by position with object[3], so the column order
        /// must stay the same in both tables.
        /// </summary>
        private System.Data.DataTable tblAvailableInspector;
        private System.Data.DataColumn AvailableInspector;
        private System.Data.DataTable tblSelectedInspector;
        private System.Data.DataColumn SelectedInspector;
        private System.Data.DataTable tblParsingUser;
        private System.Data.DataColumn ParsingUser;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUser;
        private DevExpress.XtraEditors.LabelControl lblGroup;
        private System.Data.DataTable tblInspectorGroup;
        private ucCommonGroupList ucCommonGroupList1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolSelectedInspectorObject;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableInspectorObject;
        private System.Data.DataColumn AvailableInspectorObject;
        private System.Data.DataColumn SelectedInspectorObject;
        private DevExpress.XtraGrid.Columns.GridColumn colAvailableInspectorGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedInspectorGroup;
        /// <summary>
        /// Holds the column named AvailableGroupObject, the JobGroup an available row was loaded
        /// under.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUserEXE;
        private DevExpress.XtraEditors.LabelControl lblSchemaEXE;
        private DevExpress.XtraEditors.LabelControl lblScanUsingParsingUser;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PanelControl pnlGroupList;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel3;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pumInspectorCtrl;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl lblSelectSchema;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel5;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRemoveAll;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRemove;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAdd;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAddAll;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        /// <summary>
        /// Group of each selected row. IsInspectorSelected and GetGroupScanJob_SelectedInspector
        /// read its GroupID, and the remove handlers compare it by reference with the group now
        /// chosen.
        /// </summary>
        private System.Data.DataColumn SelectedGroupObject;

        public ucAddJobWizardSQLInspectorCtrl()
            : base()
        {
            // Registers both grid views and the control itself for font notifications of the
            // label-and-message-box kind. Dispose removes the control's own subscription.
            InitializeComponent();
            CustomFontUtil.Subscribe(CustomFontUserType.LabelAndMessageBox, gridViewAvailableInspector);
            CustomFontUtil.Subscribe(CustomFontUserType.LabelAndMessageBox, gridViewSelectedInspector);
            CustomFontUtil.Subscribe(CustomFontUserType.LabelAndMessageBox, this);
        }

        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            // Applies one font to both parsing-user lookups and to their drop-down lists in a
            // single chained assignment. The IsDisposed check keeps a late notification from
            // touching editors that are already torn down.
            if (!this.IsDisposed)
            {
                this.lkpParsingUserEXE.Font = this.lkpParsingUser.Font = this.lkpParsingUserEXE.Properties.AppearanceDropDown.Font = this.lkpParsingUser.Properties.AppearanceDropDown.Font = font;
            }
        }

        public ucAddJobWizardSQLInspectorCtrl(bool aIsQueueMode)
            : this()
        {
            // The parameterless constructor runs first, so this flag is set after the designer
            // setup. Load reads it later to show the second schema lookup, so it must be set
            // before the control loads.
            FIsQueuMode = aIsQueueMode;
        }

        protected override void Dispose(bool disposing)
        {
            // Removes the font subscription made in the constructor before the designer components
            // are disposed.
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardSQLInspectorCtrl));
            JobGroups jobGroups1 = new JobGroups();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.colSelectedInspector = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewSelectedInspector = new Quest.Tuning.Common.DevExpressGridView();
            this.grdcolSelectedInspectorObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSelectedInspectorGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSelectedInspectors = new Quest.Tuning.Common.DevExpressGridControl();
            this.InspectorDataSet = new System.Data.DataSet();
            this.tblAvailableInspector = new System.Data.DataTable();
            this.AvailableInspector = new System.Data.DataColumn();
            this.AvailableInspectorObject = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.tblSelectedInspector = new System.Data.DataTable();
            this.SelectedInspector = new System.Data.DataColumn();
            this.SelectedInspectorObject = new System.Data.DataColumn();
            this.SelectedGroupObject = new System.Data.DataColumn();
            this.tblParsingUser = new System.Data.DataTable();
            this.ParsingUser = new System.Data.DataColumn();
            this.tblInspectorGroup = new System.Data.DataTable();
            this.grdAvailableInspectors = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewAvailableInspector = new Quest.Tuning.Common.DevExpressGridView();
            this.colAvailableInspector = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableInspectorObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAvailableInspectorGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblGroup = new DevExpress.XtraEditors.LabelControl();
            this.ucCommonGroupList1 = new Quest.Tuning.Oracle.Common.ucCommonGroupList();
            this.lkpParsingUserEXE = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblSchemaEXE = new DevExpress.XtraEditors.LabelControl();
            this.lblScanUsingParsingUser = new DevExpress.XtraEditors.LabelControl();
            this.pnlGroupList = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel3 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pumInspectorCtrl = new DevExpress.XtraBars.PopupMenu(this.components);
            this.baseTableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.baseTableLayoutPanel4 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblSelectSchema = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel5 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.btnAdd = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnRemoveAll = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnAddAll = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnRemove = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedInspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedInspectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InspectorDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAvailableInspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedInspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInspectorGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableInspectors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableInspector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGroupList)).BeginInit();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.vsFlowLayoutPanel3.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumInspectorCtrl)).BeginInit();
            this.baseTableLayoutPanel3.SuspendLayout();
            this.baseTableLayoutPanel4.SuspendLayout();
            this.baseTableLayoutPanel5.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // colSelectedInspector
            // 
            resources.ApplyResources(this.colSelectedInspector, "colSelectedInspector");
            this.colSelectedInspector.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colSelectedInspector.FieldName = "SelectedInspector";
            this.colSelectedInspector.Name = "colSelectedInspector";
            this.colSelectedInspector.OptionsColumn.AllowEdit = false;
            this.colSelectedInspector.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedInspector.OptionsColumn.AllowIncrementalSearch = false;
            this.colSelectedInspector.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedInspector.OptionsColumn.AllowMove = false;
            this.colSelectedInspector.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.colSelectedInspector.OptionsColumn.ReadOnly = true;
            this.colSelectedInspector.OptionsColumn.ShowInCustomizationForm = false;
            this.colSelectedInspector.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colSelectedInspector.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridViewSelectedInspector
            // 
            this.gridViewSelectedInspector.ActiveFilterEnabled = false;
            this.gridViewSelectedInspector.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gridViewSelectedInspector.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedInspector,
            this.grdcolSelectedInspectorObject,
            this.colSelectedInspectorGroup});
            this.gridViewSelectedInspector.GridControl = this.grdSelectedInspectors;
            this.gridViewSelectedInspector.Name = "gridViewSelectedInspector";
            this.gridViewSelectedInspector.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSelectedInspector.OptionsSelection.MultiSelect = true;
            this.gridViewSelectedInspector.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSelectedInspector.OptionsView.ShowIndicator = false;
            this.gridViewSelectedInspector.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewSelectedInspector.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSelectedInspector, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewSelectedInspector.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSelectedInspector_PopupMenuShowing);
            this.gridViewSelectedInspector.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSelectedInspector_FocusedRowChanged);
            this.gridViewSelectedInspector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewSelectedInspector_MouseDown);
            this.gridViewSelectedInspector.RowCountChanged += new System.EventHandler(this.gridViewSelectedInspector_RowCountChanged);
            // 
            // grdcolSelectedInspectorObject
            // 
            resources.ApplyResources(this.grdcolSelectedInspectorObject, "grdcolSelectedInspectorObject");
            this.grdcolSelectedInspectorObject.FieldName = "SelectedInspectorObject";
            this.grdcolSelectedInspectorObject.Name = "grdcolSelectedInspectorObject";
            // 
            // colSelectedInspectorGroup
            // 
            resources.ApplyResources(this.colSelectedInspectorGroup, "colSelectedInspectorGroup");
            this.colSelectedInspectorGroup.FieldName = "SelectedInspectorGroup";
            this.colSelectedInspectorGroup.Name = "colSelectedInspectorGroup";
            // 
            // grdSelectedInspectors
            // 
            resources.ApplyResources(this.grdSelectedInspectors, "grdSelectedInspectors");
            this.grdSelectedInspectors.DataSource = this.InspectorDataSet;
            this.grdSelectedInspectors.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.grdSelectedInspectors.MainView = this.gridViewSelectedInspector;
            this.grdSelectedInspectors.Name = "grdSelectedInspectors";
            this.baseTableLayoutPanel4.SetRowSpan(this.grdSelectedInspectors, 3);
            this.grdSelectedInspectors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedInspector});
            // 
            // InspectorDataSet
            // 
            this.InspectorDataSet.DataSetName = "SourceCodeFileDataSet";
            this.InspectorDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblAvailableInspector,
            this.tblSelectedInspector,
            this.tblParsingUser,
            this.tblInspectorGroup});
            // 
            // tblAvailableInspector
            // 
            this.tblAvailableInspector.Columns.AddRange(new System.Data.DataColumn[] {
            this.AvailableInspector,
            this.AvailableInspectorObject,
            this.dataColumn1});
            this.tblAvailableInspector.TableName = "tblAvailableInspector";
            // 
            // AvailableInspector
            // 
            this.AvailableInspector.Caption = "";
            this.AvailableInspector.ColumnName = "AvailableInspector";
            // 
            // AvailableInspectorObject
            // 
            this.AvailableInspectorObject.ColumnName = "AvailableInspectorObject";
            this.AvailableInspectorObject.DataType = typeof(object);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "AvailableGroupObject";
            this.dataColumn1.DataType = typeof(object);
            // 
            // tblSelectedInspector
            // 
            this.tblSelectedInspector.Columns.AddRange(new System.Data.DataColumn[] {
            this.SelectedInspector,
            this.SelectedInspectorObject,
            this.SelectedGroupObject});
            this.tblSelectedInspector.TableName = "tblSelectedInspector";
            // 
            // SelectedInspector
            // 
            this.SelectedInspector.Caption = "";
            this.SelectedInspector.ColumnName = "SelectedInspector";
            // 
            // SelectedInspectorObject
            // 
            this.SelectedInspectorObject.ColumnName = "SelectedInspectorObject";
            this.SelectedInspectorObject.DataType = typeof(object);
            // 
            // SelectedGroupObject
            // 
            this.SelectedGroupObject.ColumnName = "SelectedGroupObject";
            this.SelectedGroupObject.DataType = typeof(object);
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
            // tblInspectorGroup
            // 
            this.tblInspectorGroup.TableName = "tblInspectorGroup";
            // 
            // grdAvailableInspectors
            // 
            resources.ApplyResources(this.grdAvailableInspectors, "grdAvailableInspectors");
            this.grdAvailableInspectors.DataSource = this.InspectorDataSet;
            this.grdAvailableInspectors.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.grdAvailableInspectors.MainView = this.gridViewAvailableInspector;
            this.grdAvailableInspectors.Name = "grdAvailableInspectors";
            this.baseTableLayoutPanel4.SetRowSpan(this.grdAvailableInspectors, 3);
            this.grdAvailableInspectors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAvailableInspector});
            // 
            // gridViewAvailableInspector
            // 
            this.gridViewAvailableInspector.ActiveFilterEnabled = false;
            this.gridViewAvailableInspector.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gridViewAvailableInspector.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAvailableInspector,
            this.colAvailableInspectorObject,
            this.colAvailableInspectorGroup});
            this.gridViewAvailableInspector.GridControl = this.grdAvailableInspectors;
            this.gridViewAvailableInspector.Name = "gridViewAvailableInspector";
            this.gridViewAvailableInspector.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAvailableInspector.OptionsSelection.MultiSelect = true;
            this.gridViewAvailableInspector.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableInspector.OptionsView.ShowIndicator = false;
            this.gridViewAvailableInspector.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewAvailableInspector.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colAvailableInspector, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewAvailableInspector.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewAvailableInspector_PopupMenuShowing);
            this.gridViewAvailableInspector.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewAvailableInspector_FocusedRowChanged);
            this.gridViewAvailableInspector.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewAvailableInspector_MouseDown);
            this.gridViewAvailableInspector.RowCountChanged += new System.EventHandler(this.gridViewAvailableInspector_RowCountChanged);
            // 
            // colAvailableInspector
            // 
            resources.ApplyResources(this.colAvailableInspector, "colAvailableInspector");
            this.colAvailableInspector.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAvailableInspector.FieldName = "AvailableInspector";
            this.colAvailableInspector.Name = "colAvailableInspector";
            this.colAvailableInspector.OptionsColumn.AllowEdit = false;
            this.colAvailableInspector.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAvailableInspector.OptionsColumn.AllowIncrementalSearch = false;
            this.colAvailableInspector.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colAvailableInspector.OptionsColumn.AllowMove = false;
            this.colAvailableInspector.OptionsColumn.ReadOnly = true;
            this.colAvailableInspector.OptionsColumn.ShowInCustomizationForm = false;
            this.colAvailableInspector.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colAvailableInspector.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colAvailableInspectorObject
            // 
            resources.ApplyResources(this.colAvailableInspectorObject, "colAvailableInspectorObject");
            this.colAvailableInspectorObject.FieldName = "AvailableInspectorObject";
            this.colAvailableInspectorObject.Name = "colAvailableInspectorObject";
            // 
            // colAvailableInspectorGroup
            // 
            resources.ApplyResources(this.colAvailableInspectorGroup, "colAvailableInspectorGroup");
            this.colAvailableInspectorGroup.Name = "colAvailableInspectorGroup";
            this.colAvailableInspectorGroup.FieldName = "AvailableInspectorGroup";
            // 
            // lkpParsingUser
            // 
            resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
            this.lkpParsingUser.Name = "lkpParsingUser";
            this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons"))))});
            this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1"), ((int)(resources.GetObject("lkpParsingUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpParsingUser.Properties.Columns3"))), resources.GetString("lkpParsingUser.Properties.Columns4"), ((bool)(resources.GetObject("lkpParsingUser.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpParsingUser.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkpParsingUser.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkpParsingUser.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns9"), resources.GetString("lkpParsingUser.Properties.Columns10"))});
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
            resources.ApplyResources(this.ucCommonGroupList1, "ucCommonGroupList1");
            this.ucCommonGroupList1.Appearance.BackColor = System.Drawing.Color.White;
            this.ucCommonGroupList1.Appearance.Options.UseBackColor = true;
            this.ucCommonGroupList1.Expr = null;
            this.ucCommonGroupList1.Groups = jobGroups1;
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
            this.ucCommonGroupList1.OnSelectedGroupChanged += new IGroupCtrlEventHandler(this.ucCommonGroupList1_OnSelectedGroupChanged);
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
            // lblSchemaEXE
            // 
            resources.ApplyResources(this.lblSchemaEXE, "lblSchemaEXE");
            this.lblSchemaEXE.Name = "lblSchemaEXE";
            // 
            // lblScanUsingParsingUser
            // 
            resources.ApplyResources(this.lblScanUsingParsingUser, "lblScanUsingParsingUser");
            this.lblScanUsingParsingUser.Name = "lblScanUsingParsingUser";
            // 
            // pnlGroupList
            // 
            resources.ApplyResources(this.pnlGroupList, "pnlGroupList");
            this.pnlGroupList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGroupList.Name = "pnlGroupList";
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel3.SetColumnSpan(this.baseTableLayoutPanel2, 4);
            this.baseTableLayoutPanel2.Controls.Add(this.lblGroup, 0, 0);
            this.baseTableLayoutPanel2.Controls.Add(this.ucCommonGroupList1, 1, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // vsFlowLayoutPanel3
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel3, "vsFlowLayoutPanel3");
            this.baseTableLayoutPanel5.SetColumnSpan(this.vsFlowLayoutPanel3, 2);
            this.vsFlowLayoutPanel3.Controls.Add(this.lkpParsingUserEXE);
            this.vsFlowLayoutPanel3.Controls.Add(this.lblSchemaEXE);
            this.vsFlowLayoutPanel3.Name = "vsFlowLayoutPanel3";
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.baseTableLayoutPanel5.SetColumnSpan(this.vsFlowLayoutPanel2, 2);
            this.vsFlowLayoutPanel2.Controls.Add(this.lkpParsingUser);
            this.vsFlowLayoutPanel2.Controls.Add(this.lblScanUsingParsingUser);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // pumInspectorCtrl
            // 
            this.pumInspectorCtrl.Manager = this.barManager1;
            this.pumInspectorCtrl.Name = "pumInspectorCtrl";
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.baseTableLayoutPanel2, 0, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.baseTableLayoutPanel4, 0, 1);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // baseTableLayoutPanel4
            // 
            resources.ApplyResources(this.baseTableLayoutPanel4, "baseTableLayoutPanel4");
            this.baseTableLayoutPanel4.Controls.Add(this.grdAvailableInspectors, 0, 0);
            this.baseTableLayoutPanel4.Controls.Add(this.grdSelectedInspectors, 2, 0);
            this.baseTableLayoutPanel4.Controls.Add(this.lblSelectSchema, 0, 3);
            this.baseTableLayoutPanel4.Controls.Add(this.baseTableLayoutPanel5, 1, 3);
            this.baseTableLayoutPanel4.Controls.Add(this.baseTableLayoutPanel1, 1, 1);
            this.baseTableLayoutPanel4.Name = "baseTableLayoutPanel4";
            // 
            // lblSelectSchema
            // 
            this.lblSelectSchema.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectSchema.Appearance.Font")));
            this.lblSelectSchema.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblSelectSchema.Appearance.Options.UseFont = true;
            this.lblSelectSchema.Appearance.Options.UseForeColor = true;
            this.lblSelectSchema.Appearance.Options.UseTextOptions = true;
            this.lblSelectSchema.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblSelectSchema, "lblSelectSchema");
            this.lblSelectSchema.Name = "lblSelectSchema";
            // 
            // baseTableLayoutPanel5
            // 
            resources.ApplyResources(this.baseTableLayoutPanel5, "baseTableLayoutPanel5");
            this.baseTableLayoutPanel4.SetColumnSpan(this.baseTableLayoutPanel5, 2);
            this.baseTableLayoutPanel5.Controls.Add(this.vsFlowLayoutPanel3, 0, 1);
            this.baseTableLayoutPanel5.Controls.Add(this.vsFlowLayoutPanel2, 0, 0);
            this.baseTableLayoutPanel5.Name = "baseTableLayoutPanel5";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.btnAdd, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.btnRemoveAll, 0, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.btnAddAll, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.btnRemove, 0, 2);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnAdd.ImageOptions.ImageIndex")));
            this.btnAdd.ImageOptions.ImageList = this.imageCollection1;
            this.btnAdd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemoveAll
            // 
            resources.ApplyResources(this.btnRemoveAll, "btnRemoveAll");
            this.btnRemoveAll.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRemoveAll.ImageOptions.ImageIndex")));
            this.btnRemoveAll.ImageOptions.ImageList = this.imageCollection1;
            this.btnRemoveAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRemoveAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAddAll
            // 
            resources.ApplyResources(this.btnAddAll, "btnAddAll");
            this.btnAddAll.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnAddAll.ImageOptions.ImageIndex")));
            this.btnAddAll.ImageOptions.ImageList = this.imageCollection1;
            this.btnAddAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAddAll.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnRemove.ImageOptions.ImageIndex")));
            this.btnRemove.ImageOptions.ImageList = this.imageCollection1;
            this.btnRemove.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnRemove.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ucAddJobWizardSQLInspectorCtrl
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel3);
            this.Controls.Add(this.pnlGroupList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucAddJobWizardSQLInspectorCtrl";
            this.Load += new System.EventHandler(this.ucAddJobWizardSQLInspectorCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedInspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedInspectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InspectorDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAvailableInspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedInspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInspectorGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableInspectors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAvailableInspector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGroupList)).EndInit();
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            this.vsFlowLayoutPanel3.ResumeLayout(false);
            this.vsFlowLayoutPanel3.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumInspectorCtrl)).EndInit();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            this.baseTableLayoutPanel4.ResumeLayout(false);
            this.baseTableLayoutPanel4.PerformLayout();
            this.baseTableLayoutPanel5.ResumeLayout(false);
            this.baseTableLayoutPanel5.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion End: Designer generated code

        #region Private methods

        /// <summary>
        /// Update the add and remove buttons.
        /// </summary>
        void UpdateButtonEnableStatus()
        {
            // Each button follows its own data. Add All needs at least one available row and
            // Remove All at least one selected row. Add and Remove need a non-null selection array
            // and a focused row at handle 0 or above, so a grid with no rows, whose focused handle
            // is negative, disables its single-move button. This method is called after every
            // move, focus change, click and refill so the buttons track the tables.
            try
            {
                // check available inspector list
                if (InspectorDataSet.Tables["tblAvailableInspector"] != null)
                {
                    // if available inspector list contains items
                    if (InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count > 0)
                    {
                        btnAddAll.Enabled = true;
                    }
                    else
                    {
                        btnAddAll.Enabled = false;
                    }
                }

                // check available inspector grid view
                if (gridViewAvailableInspector != null)
                {
                    // if available inspector grid view contains selected items
                    if ((gridViewAvailableInspector.GetSelectedRows() != null) && (gridViewAvailableInspector.FocusedRowHandle >= 0))
                    {
                        btnAdd.Enabled = true;
                    }
                    else
                    {
                        btnAdd.Enabled = false;
                    }
                }

                // check selected inspector list
                if (InspectorDataSet.Tables["tblSelectedInspector"] != null)
                {
                    // if selected inspector list contains items
                    if (InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count > 0)
                    {
                        btnRemoveAll.Enabled = true;
                    }
                    else
                    {
                        btnRemoveAll.Enabled = false;
                    }
                }

                // check selected inspector grid view
                if (gridViewSelectedInspector != null)
                {
                    // if selected inspector grid view contains selected items
                    if ((gridViewSelectedInspector.GetSelectedRows() != null) && (gridViewSelectedInspector.FocusedRowHandle >= 0))
                    {
                        btnRemove.Enabled = true;
                    }
                    else
                    {
                        btnRemove.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only reported; the buttons keep whatever state they reached before
                // the failing check.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Add selected Inspector to selected Inspectors
        /// </summary>
        void AddSelectedInspJob()
        {
            // Moves the selected rows of the available grid into the selected table, tagged with
            // their group, unless the same job is already selected for the current group. The
            // group list is disabled during the move so a group change cannot refill the available
            // table while rows are moving. The finally block re-enables it even on error.
            try
            {
                ucCommonGroupList1.Enabled = false;
                // check available inspector list
                if (InspectorDataSet.Tables["tblAvailableInspector"] != null)
                {
                    // if available inspector grid is focused with a row
                    if ((gridViewAvailableInspector.FocusedRowHandle >= 0) && (InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count > gridViewAvailableInspector.FocusedRowHandle))
                    {
                        // get all selected row in available inspector grid view
                        int[] aSelectedRows = gridViewAvailableInspector.GetSelectedRows();

                        // check whether there is at least 1 row selected.
                        if (aSelectedRows != null)
                        {
                            // loop within the selected rows to add to selected inspector grid
                            for (int i = 0; i < aSelectedRows.Length; i++)
                            {
                                // The selection is captured before this loop because setting
                                // FocusedRowHandle raises FocusedRowChanged, which clears the
                                // selection. Each earlier move deletes one row above, so later
                                // handles shift up by the number already moved. With selected
                                // handles 2 and 5, the second pass focuses 5 - 1 = 4, which is the
                                // old row 5. This relies on the handles being listed in ascending
                                // order.
                                gridViewAvailableInspector.FocusedRowHandle = aSelectedRows[i] - i;
                                // retrive current inspector row
                                for (int j = 0; j < InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count; j++)
                                {
                                    // Rows are matched by reference to the InspJob in the focused
                                    // row, because both sides are typed object and == compares
                                    // references. aMatchKey is reset for each row, so only the
                                    // matching row passes the test below.
                                    int aMatchKey = -1;
                                    if (InspectorDataSet.Tables["tblAvailableInspector"].Rows[j]["AvailableInspectorObject"] == gridViewAvailableInspector.GetFocusedRowCellValue(this.colAvailableInspectorObject))
                                    {
                                        aMatchKey = j;
                                    }
                                    // if not already selected, then add it to the selected inspector list
                                    if ((aMatchKey >= 0) && (!IsInspectorSelected((InspJob)InspectorDataSet.Tables["tblAvailableInspector"].Rows[aMatchKey]["AvailableInspectorObject"])))
                                    {
                                        // add the current inspector row to seletected inspector row list
                                        InspectorDataSet.Tables["tblSelectedInspector"].Rows.Add(new object[3] { InspectorDataSet.Tables["tblAvailableInspector"].Rows[aMatchKey]["AvailableInspector"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[aMatchKey]["AvailableInspectorObject"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[aMatchKey]["AvailableGroupObject"] });

                                        // remove it from available inspector list
                                        InspectorDataSet.Tables["tblAvailableInspector"].Rows[aMatchKey].Delete();
                                        // Delete on a row that was added and never accepted
                                        // removes it from the table at once, which is what makes
                                        // the handle shift above hold. The break ends the scan
                                        // after the one match.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // update button enable status
                    UpdateButtonEnableStatus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }

        /// <summary>
        /// Add current selected inspector in available grid in the relevant group to selected inspector grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // Also reached by a double click in the available grid, which calls PerformClick on
            // this button.
            AddSelectedInspJob();
        }

        /// <summary>
        /// Add all selected inspector in available grid in the relevant group to selected inspector grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnAddAll_Click(object sender, System.EventArgs e)
        {
            // Copies every available row that is not already selected for the current group, then
            // empties the available table in one step. Rows skipped as duplicates are cleared too,
            // since a matching row already sits in the selected table.
            try
            {
                ucCommonGroupList1.Enabled = false;
                // check available inspector list
                if (InspectorDataSet.Tables["tblAvailableInspector"] != null)
                {
                    // check available inspector list contains items
                    if (InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count > 0)
                    {
                        // loop within all rows in available inspector list
                        for (int i = 0; i < InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count; i++)
                        {
                            // if the inspector in available grid does not exist in the selected grid, then add it
                            if (!IsInspectorSelected((InspJob)InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspectorObject"]))
                            {

                                InspectorDataSet.Tables["tblSelectedInspector"].Rows.Add(new object[3] { InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspector"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspectorObject"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableGroupObject"] });
                            }
                        }
                        // clear all rows in available inspector list
                        InspectorDataSet.Tables["tblAvailableInspector"].Rows.Clear();
                    }
                    // update button enable status
                    UpdateButtonEnableStatus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }

        /// <summary>
        /// check whether current inspector is selected in selected inspector list
        /// </summary>
        /// <param name="aSelecteInspJob"></param>
        /// <returns></returns>
        bool IsInspectorSelected(InspJob aSelecteInspJob)
        {
            // Answers true when some selected row has the same group ID as the group now chosen in
            // the list and the same job ID as the argument, both compared as text. A job chosen
            // under another group does not count. With no selected rows, or on any exception, the
            // answer is false; an exception is first shown to the user.
            bool aResult = false;
            try
            {
                if (InspectorDataSet.Tables["tblSelectedInspector"] != null)
                {
                    for (int i = 0; i < InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count; i++)
                    {
                        // The group is taken from the list, not from the argument, so callers must
                        // ask about jobs of the group currently shown in the available grid.
                        if ((((JobGroup)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedGroupObject"]).GroupID.ToString() == ucCommonGroupList1.SelectedGroup.GroupID)
                            && (((InspJob)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedInspectorObject"]).JobID.ToString() == aSelecteInspJob.JobID))
                        {
                            aResult = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            return aResult;
        }

        /// <summary>
        /// Remove current selected inspector in selected grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // Moves the selected rows of the selected grid back, using the same captured-selection
            // and handle-shift scheme as AddSelectedInspJob. A row returns to the available table
            // only when its group is the very group object now chosen, because that table lists
            // that group's jobs alone. Rows of other groups are just deleted, and they reappear
            // when their group is chosen again, since SetAvailableInspectors no longer finds them
            // selected.
            try
            {
                if (InspectorDataSet.Tables["tblSelectedInspector"] != null)
                {
                    // if selected inspector grid is focused with a row
                    if ((gridViewSelectedInspector.FocusedRowHandle >= 0) && (InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count > gridViewSelectedInspector.FocusedRowHandle))
                    {
                        // get all selected row in selected inspector grid view
                        int[] aSelectedRows = gridViewSelectedInspector.GetSelectedRows();

                        // check whether there is at least 1 row selected.
                        if (aSelectedRows != null)
                        {
                            // loop within the selected rows to move them back to available inspector grid
                            for (int i = 0; i < aSelectedRows.Length; i++)
                            {
                                // Handles shift up by one for each row already removed, so
                                // subtracting i keeps pointing at the originally selected row. For
                                // handles 1 and 3, the second pass focuses 2.
                                gridViewSelectedInspector.FocusedRowHandle = aSelectedRows[i] - i;
                                // retrive current inspector row
                                for (int j = 0; j < InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count; j++)
                                {
                                    int aMatchKey = -1;
                                    if (InspectorDataSet.Tables["tblSelectedInspector"].Rows[j]["SelectedInspectorObject"] == gridViewSelectedInspector.GetFocusedRowCellValue(this.grdcolSelectedInspectorObject))
                                    {
                                        aMatchKey = j;
                                    }
                                    // Group identity is checked by reference here, whereas
                                    // IsInspectorSelected compares group IDs as text.
                                    if ((aMatchKey >= 0) && ((JobGroup)InspectorDataSet.Tables["tblSelectedInspector"].Rows[aMatchKey]["SelectedGroupObject"]) == ucCommonGroupList1.SelectedGroup)
                                    {
                                        InspectorDataSet.Tables["tblAvailableInspector"].Rows.Add(new object[3] { InspectorDataSet.Tables["tblSelectedInspector"].Rows[aMatchKey]["SelectedInspector"], InspectorDataSet.Tables["tblSelectedInspector"].Rows[aMatchKey]["SelectedInspectorObject"], InspectorDataSet.Tables["tblSelectedInspector"].Rows[aMatchKey]["SelectedGroupObject"] });
                                    }
                                    // The selected row is deleted whenever it matched, whether or
                                    // not it was returned to the available table.
                                    if (aMatchKey != -1)
                                    {
                                        // remove it from selected inspector list
                                        InspectorDataSet.Tables["tblSelectedInspector"].Rows[aMatchKey].Delete();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // update button enable status
                    UpdateButtonEnableStatus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;
            }
        }

        /// <summary>
        /// Remove all selected inspector in selected grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btnRemoveAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returns to the available table only the rows whose group is the group now
                // chosen, then clears the whole selected table, so selections under every group
                // are dropped. For example, with two rows from the current group and one from
                // another, two rows come back and all three leave the selected grid.
                ucCommonGroupList1.Enabled = false;
                // check selected inspector list
                if (InspectorDataSet.Tables["tblSelectedInspector"] != null)
                {
                    // check selected inspector list contains items
                    if (InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count > 0)
                    {
                        // loop within all rows in selected inspector list
                        for (int i = 0; i < InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count; i++)
                        {
                            if ((JobGroup)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedGroupObject"] == ucCommonGroupList1.SelectedGroup)
                            {
                                InspectorDataSet.Tables["tblAvailableInspector"].Rows.Add(new object[3] { InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedInspector"], InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedInspectorObject"], InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedGroupObject"] });
                            }
                        }
                        // clear all rows in selected inspector list
                        InspectorDataSet.Tables["tblSelectedInspector"].Rows.Clear();
                    }
                    // update button enable status
                    UpdateButtonEnableStatus();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                ucCommonGroupList1.Enabled = true;

            }
        }

        /// <summary>
        /// Init parsing user dropdown list with 'default' text.
        /// </summary>
        private void InitParsingUserDropDownList_Default()
        {
            // Replaces the lookup's data with a one-row table whose value is empty and whose text
            // is rsOracleCommon.Default, selects that row and greys the text. The value column is
            // hidden, so only the display text shows in the list.
            DataTable schemaListByKID = new DataTable();
            schemaListByKID.Columns.Add("ParsingUser");
            schemaListByKID.Columns.Add("ParsingUser_Display");
            this.lkpParsingUser.Properties.DataSource = schemaListByKID;
            DataRow newRow = schemaListByKID.NewRow();
            newRow["ParsingUser"] = string.Empty;
            newRow["ParsingUser_Display"] = rsOracleCommon.Default;
            schemaListByKID.Rows.Add(newRow);
            this.lkpParsingUser.EditValue = string.Empty;
            this.lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
            this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
            this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
            // Grey is the colour this control gives the default row;
            // lkpParsingUser_EditValueChanged switches to black for a real schema.
            lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Init parsing user dropdown list.
        /// </summary>
        public void InitParsingUserDropDownList()
        {
            // Rebuilds the lookup list each time it is about to drop down. The default row comes
            // first, then one row per schema from DBAccessHelper.Schemas when its connection check
            // passes, using the same name as both value and text. The current value is kept across
            // the rebuild.
            try
            {
                // save the current Schema property value
                string aCurrentSchema = string.Empty;
                if (this.lkpParsingUser.EditValue != null)
                {
                    // The cast assumes EditValue holds a string. Anything else throws and ends in
                    // the error message, with the list already replaced.
                    aCurrentSchema = (string)this.lkpParsingUser.EditValue;
                }

                DataTable schemaListByKID = new DataTable();
                schemaListByKID.Columns.Add("ParsingUser");
                schemaListByKID.Columns.Add("ParsingUser_Display");
                this.lkpParsingUser.Properties.DataSource = schemaListByKID;
                DataRow newRow = schemaListByKID.NewRow();
                newRow["ParsingUser"] = string.Empty;
                newRow["ParsingUser_Display"] = rsOracleCommon.Default;
                schemaListByKID.Rows.Add(newRow);

                // check whether the DBAccessHelper is initialized 
                if (DBAccessHelper.CheckConnection())
                {
                    DataTable aTblSchema = DBAccessHelper.Schemas;
                    if (aTblSchema != null)
                    {
                        for (int i = 0; i < aTblSchema.Rows.Count; i++)
                        {
                            newRow = schemaListByKID.NewRow();
                            newRow["ParsingUser"] = aTblSchema.Rows[i]["ParsingUser"].ToString();
                            newRow["ParsingUser_Display"] = aTblSchema.Rows[i]["ParsingUser"].ToString();
                            schemaListByKID.Rows.Add(newRow);
                        }
                    }
                }

                this.lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
                this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
                this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
                this.lkpParsingUser.EditValue = aCurrentSchema;

                // If the kept value has no row in the new list, the displayed text is empty and
                // the value falls back to the default row. An example is a schema picked earlier
                // that the connection no longer lists.
                if (lkpParsingUser.Text == string.Empty)
                {
                    this.lkpParsingUser.EditValue = string.Empty;
                }

                // Only the grey case is set here; the change to black is left to
                // lkpParsingUser_EditValueChanged.
                if ((string)this.lkpParsingUser.EditValue == string.Empty)
                {
                    lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        public CommonScanGroup AddGroupJob_Inspector
        {
            get
            {
                // Builds a fresh CommonScanGroup from the selected table on each read, so two
                // reads give two separate objects.
                return GetGroupScanJob_SelectedInspector();
            }
        }

        /// <summary>
        /// Get a group scan job by selected
        /// </summary>
        /// <returns></returns>
        CommonScanGroup GetGroupScanJob_SelectedInspector()
        {
            // Makes one CommonScanJob per selected row. Source group and job IDs and the name come
            // from the row, and both schemas come from the lookups, so every job gets the same
            // schemas. With no selected rows, or on an error partway through, the jobs built so
            // far are returned.
            CommonScanGroup aCommonScanJobs = new CommonScanGroup();
            try
            {
                if (InspectorDataSet.Tables["tblSelectedInspector"] != null)
                {
                    for (int i = 0; i < InspectorDataSet.Tables["tblSelectedInspector"].Rows.Count; i++)
                    {
                        CommonScanJob aCommonScanJob = new CommonScanJob();
                        // JobID stays -1. Only FromGroupID and FromJobID tie the new job to the
                        // inspector it was picked from.
                        aCommonScanJob.JobID = -1;
                        aCommonScanJob.JobType = TCommonScanJobType.Inspector;
                        aCommonScanJob.FromGroupID = ((JobGroup)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedGroupObject"]).GroupID.ToString();
                        aCommonScanJob.FromJobID = ((InspJob)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedInspectorObject"]).JobID.ToString();
                        aCommonScanJob.Name = InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedInspector"].ToString();

                        // A null value is first replaced by the default row, so the ToString call
                        // below yields the default row's empty value rather than throwing.
                        if (this.lkpParsingUser.EditValue == null)
                        {
                            InitParsingUserDropDownList_Default();
                        }

                        aCommonScanJob.ParsingSchema = this.lkpParsingUser.EditValue.ToString();

                        // Same guard for the queue-mode lookup, which may never have been opened.
                        if (this.lkpParsingUserEXE.EditValue == null)
                        {
                            InitParsingUserEXEDropDownList_Default();
                        }

                        aCommonScanJob.ParsingSchemaEXE = this.lkpParsingUserEXE.EditValue.ToString();
                        aCommonScanJob.EliminSQL = 0;
                        // PathORSchema is the name of the group stored on the row, as FromGroupID is.
                        aCommonScanJob.PathORSchema = ((JobGroup)InspectorDataSet.Tables["tblSelectedInspector"].Rows[i]["SelectedGroupObject"]).GroupName;
                        aCommonScanJobs.CommonScanJobs.Add(aCommonScanJob);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            return aCommonScanJobs;
        }

        private void ucAddJobWizardSQLInspectorCtrl_Load(object sender, EventArgs e)
        {
            try
            {
                // Both lookups start on their default row. Unless
                // SetCommonScanGroupFromOtherModule has already filled the group list, the groups
                // are fetched from the parent wizard form. Any parent other than a
                // frmAddCommonScanJobWizard makes the cast throw, and the error is shown.
                this.Cursor = Cursors.WaitCursor;
                InitParsingUserDropDownList_Default();
                InitParsingUserEXEDropDownList_Default();
                if (!FIsAddJobFromOtherModule)
                {
                    ucCommonGroupList1.Groups = ((frmAddCommonScanJobWizard)this.ParentForm).GetInspGroups();
                }
                // Only in queue mode do the second schema lookup, its label and its panel appear.
                if (FIsQueuMode)
                {
                    lblSchemaEXE.Visible = true;
                    lkpParsingUserEXE.Visible = true;
                    vsFlowLayoutPanel3.Visible = true;
                }
                // The shared popup menu is attached to the available grid here. The selected grid
                // shows the same menu through its PopupMenuShowing handler.
                TCommonPopupActions.GridView.AttachMenu(this.barManager1, this.pumInspectorCtrl, this.gridViewAvailableInspector);
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
            finally
            {
                // The cursor is restored even when loading fails.
                this.Cursor = Cursors.Default;
            }
        }

        private void ucCommonGroupList1_OnSelectedGroupChanged(IGroup aGroup)
        {
            try
            {
                // Runs when the user picks another group. The parent wizard supplies that group's
                // jobs, which replace FInspectorJobs, and the available table is rebuilt from
                // them. A null selection leaves both the jobs and the table as they were.
                if (ucCommonGroupList1.SelectedGroup != null)
                {
                    FInspectorJobs = ((frmAddCommonScanJobWizard)this.ParentForm).GetInspJobs((JobGroup)ucCommonGroupList1.SelectedGroup);
                    SetAvailableInspectors();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Set available inspectors
        /// </summary>
        void SetAvailableInspectors()
        {
            try
            {
                // The table is cleared first, so the available grid shows only the group being
                // looked at. Jobs already selected under this group are skipped. Each added row
                // keeps the current group object, which the remove handlers later compare by
                // reference.
                InspectorDataSet.Tables["tblAvailableInspector"].Rows.Clear();
                if (FInspectorJobs != null)
                {
                    foreach (int key in FInspectorJobs.JobCollection.Keys)
                    {
                        if (!IsInspectorSelected((InspJob)FInspectorJobs[key]))
                        {
                            DataRow newRow = InspectorDataSet.Tables["tblAvailableInspector"].NewRow();
                            newRow["AvailableInspector"] = ((InspJob)FInspectorJobs[key]).InspName;
                            newRow["AvailableInspectorObject"] = (InspJob)FInspectorJobs[key];
                            newRow["AvailableGroupObject"] = ucCommonGroupList1.SelectedGroup;
                            InspectorDataSet.Tables["tblAvailableInspector"].Rows.Add(newRow);
                        }
                    }
                    if (FInspectorJobs.JobCollection.Count > 0)
                    {
                        // Focusing row 0 also raises FocusedRowChanged, which reduces the
                        // selection to that single row.
                        gridViewAvailableInspector.SelectRow(0);
                        gridViewAvailableInspector.FocusedRowHandle = 0;
                        UpdateButtonEnableStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void lkpParsingUser_EditValueChanged(object sender, EventArgs e)
        {
            // The default row, with its empty value, is drawn in grey and any real schema in
            // black.
            if (this.lkpParsingUser.EditValue.ToString() == string.Empty)
            {
                lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
            }
            else
            {
                lkpParsingUser.Properties.Appearance.ForeColor = Color.Black;
            }
        }

        private void lkpParsingUser_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Refreshing on every popup makes the list follow whatever connection DBAccessHelper
            // holds at that moment, while keeping the chosen value if it is still listed.
            InitParsingUserDropDownList();
        }

        public void IsLblSelectSchemaVisible(bool aIsVisible)
        {
            // Shows or hides the red schema prompt under the available grid, setting Visible and
            // Enabled together.
            this.lblSelectSchema.Visible = aIsVisible;
            this.lblSelectSchema.Enabled = aIsVisible;
        }

        private void gridViewAvailableInspector_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Limits the selection to the single focused row, so moving focus by keyboard or in
            // code also drops any multi-row selection. Add then acts on that row.
            gridViewAvailableInspector.ClearSelection();
            gridViewAvailableInspector.SelectRow(e.FocusedRowHandle);
            UpdateButtonEnableStatus();
        }

        private void gridViewAvailableInspector_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on a data cell collapses the selection to the focused row and refreshes the
            // buttons; clicks on headers or empty space are ignored. A double click then works
            // like pressing Add, but only while Add is enabled.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo aHitInfo = this.gridViewAvailableInspector.CalcHitInfo(new Point(e.X, e.Y));

            if (aHitInfo.InRow && (aHitInfo.Column != null))
            {
                if (gridViewAvailableInspector.FocusedRowHandle >= 0)
                {
                    gridViewAvailableInspector.ClearSelection();
                    gridViewAvailableInspector.SelectRow(gridViewAvailableInspector.FocusedRowHandle);
                }
                UpdateButtonEnableStatus();
                if ((e.Clicks == 2) && btnAdd.Enabled)
                {
                    this.btnAdd.PerformClick();
                }
            }
        }

        private void gridViewSelectedInspector_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirrors the available grid: a click on a cell narrows the selection to the focused
            // row, and a double click runs Remove when that button is enabled.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo aHitInfo = this.gridViewSelectedInspector.CalcHitInfo(new Point(e.X, e.Y));

            if (aHitInfo.InRow && (aHitInfo.Column != null))
            {
                if (gridViewSelectedInspector.FocusedRowHandle >= 0)
                {
                    gridViewSelectedInspector.ClearSelection();
                    gridViewSelectedInspector.SelectRow(gridViewSelectedInspector.FocusedRowHandle);
                }
                UpdateButtonEnableStatus();
                if ((e.Clicks == 2) && this.btnRemove.Enabled)
                {
                    this.btnRemove.PerformClick();
                }
            }
        }

        private void gridViewSelectedInspector_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Same single-row rule as the available grid; it feeds the Remove button's state.
            gridViewSelectedInspector.ClearSelection();
            gridViewSelectedInspector.SelectRow(e.FocusedRowHandle);
            UpdateButtonEnableStatus();
        }

        private void lkpParsingUserEXE_QueryPopUp(object sender, CancelEventArgs e)
        {
            // Same refresh-on-open behaviour as lkpParsingUser, but schemas are read from
            // DBAccessHelper_Exec.
            InitParsingUserEXEDropDownList();
        }

        /// <summary>
        /// Init parsing user dropdown list with 'default' text.
        /// </summary>
        private void InitParsingUserEXEDropDownList_Default()
        {
            // Mirror of InitParsingUserDropDownList_Default for the lookup that is shown only in
            // queue mode.
            DataTable schemaListByKID = new DataTable();
            schemaListByKID.Columns.Add("ParsingUser");
            schemaListByKID.Columns.Add("ParsingUser_Display");
            this.lkpParsingUserEXE.Properties.DataSource = schemaListByKID;
            DataRow newRow = schemaListByKID.NewRow();
            newRow["ParsingUser"] = string.Empty;
            newRow["ParsingUser_Display"] = rsOracleCommon.Default;
            schemaListByKID.Rows.Add(newRow);
            this.lkpParsingUserEXE.EditValue = string.Empty;
            this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
            this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
            this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
            lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Init parsing user dropdown list with data from DBAccessHelper_Exec.
        /// </summary>
        public void InitParsingUserEXEDropDownList()
        {
            // save the current parsing user property value
            string aCurrentParsingUser = string.Empty;
            // Unlike InitParsingUserDropDownList, this method has no try block. A failure in the
            // schema query or the string cast therefore reaches the caller, such as the QueryPopUp
            // handler.
            if (this.lkpParsingUserEXE.EditValue != null)
            {
                aCurrentParsingUser = (string)this.lkpParsingUserEXE.EditValue;
            }

            DataTable schemaListByKID = new DataTable();
            schemaListByKID.Columns.Add("ParsingUser");
            schemaListByKID.Columns.Add("ParsingUser_Display");
            this.lkpParsingUserEXE.Properties.DataSource = schemaListByKID;
            DataRow newRow = schemaListByKID.NewRow();
            newRow["ParsingUser"] = string.Empty;
            newRow["ParsingUser_Display"] = rsOracleCommon.Default;
            schemaListByKID.Rows.Add(newRow);

            // check whether the DBAccessHelper_Exec is initialized 
            if (DBAccessHelper_Exec.CheckConnection())
            {
                DataTable aTblSchema = DBAccessHelper_Exec.Schemas;
                if (aTblSchema != null)
                {
                    for (int i = 0; i < aTblSchema.Rows.Count; i++)
                    {
                        newRow = schemaListByKID.NewRow();
                        newRow["ParsingUser"] = aTblSchema.Rows[i]["ParsingUser"].ToString();
                        newRow["ParsingUser_Display"] = aTblSchema.Rows[i]["ParsingUser"].ToString();
                        schemaListByKID.Rows.Add(newRow);
                    }
                }
            }

            this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
            this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
            this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
            this.lkpParsingUserEXE.EditValue = aCurrentParsingUser;

            // A value that no longer matches any row shows empty text and is reset to the default
            // row.
            if (this.lkpParsingUserEXE.Text == string.Empty)
            {
                this.lkpParsingUserEXE.EditValue = string.Empty;
            }

            if ((string)this.lkpParsingUserEXE.EditValue == string.Empty)
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }
        }

        private void lkpParsingUserEXE_EditValueChanged(object sender, EventArgs e)
        {
            // Same grey-for-default colouring as lkpParsingUser_EditValueChanged.
            if (this.lkpParsingUserEXE.EditValue.ToString() == string.Empty)
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }
            else
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Black;
            }
        }

        public void SetCommonScanGroupFromOtherModule(CommonScanGroup bCommonScanGroup)
        {
            // Preloads the page from a group built elsewhere, and the flag stops Load from
            // replacing the group list. Only the first job of the passed group is used. Its
            // FromGroupID is written to the group lookup, and its Name is matched against InspName
            // among the available rows; the first match moves to the selected table. The passed
            // group must hold at least one job, and the parent must be a
            // frmAddCommonScanJobWizard.
            aCommonScanGroup = bCommonScanGroup;
            FIsAddJobFromOtherModule = true;
            ucCommonGroupList1.Groups = ((frmAddCommonScanJobWizard)this.ParentForm).GetInspGroups();
            this.ucCommonGroupList1.lkpGroupList.EditValue = aCommonScanGroup.CommonScanJobs[0].FromGroupID;
            // The match can succeed only if the available table already holds that group's jobs
            // when this loop runs.
            for (int i = 0; i < InspectorDataSet.Tables["tblAvailableInspector"].Rows.Count; i++)
            {
                if (((InspJob)InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspectorObject"]).InspName == aCommonScanGroup.CommonScanJobs[0].Name)
                {
                    InspectorDataSet.Tables["tblSelectedInspector"].Rows.Add(new object[3] { InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspector"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableInspectorObject"], InspectorDataSet.Tables["tblAvailableInspector"].Rows[i]["AvailableGroupObject"] });
                    InspectorDataSet.Tables["tblAvailableInspector"].Rows[i].Delete();
                    break;
                }
            }
        }

        #endregion End: Private methods

        #region Public Enable or Disable specified control

        /// <summary>
        /// Set the property Enable as the specified value.
        /// </summary>
        /// <param name="IsEnable">Bool</param>
        public void EnableUserControl(bool IsEnable)
        {
            // Affects only the parsing-user lookup; the grids and buttons keep their own state.
            this.lkpParsingUser.Enabled = IsEnable;
        }

        /// <summary>
        /// Set the property Enable as the specified value.
        /// </summary>
        /// <param name="IsEnable">Bool</param>
        public void EnableUserControlExe(bool IsEnable)
        {
            // Same for the queue-mode lookup.
            this.lkpParsingUserEXE.Enabled = IsEnable;
        }

        #endregion

        /// <summary>
        /// Common suffix of both lookup layout files; ResetDefaultLayout builds the same names.
        /// </summary>
        private const string FileDefaultXML = "SQLInspector.xml";

        /// <summary>
        /// None means no layout file is used; see the CurrentModule setter.
        /// </summary>
        private TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.None;

        /// <summary>
        /// Get/Set the current control belongs to which module.
        /// </summary>
        [Browsable(true),
            Category("Layout"),
            Description("Save layout by the module name, except the module name is None."),
            DefaultValue(TOracleCommon.Layouts.None)]
        public TOracleCommon.Layouts CurrentModule
        {
            get
            {
                return FCurrentModule;
            }
            set
            {
                // Outside the designer, a real module gives each lookup and the group list its own
                // layout file, named module plus sub-name plus suffix. For a module whose name is
                // M, the schema lookup uses MParsingUserSQLInspector.xml. None turns layout use
                // off and clears the file names and resource managers.
                FCurrentModule = value;
                if (!DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        string _SchemaStr = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString();
                        string _SchemaStrEXE = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString();
                        lkpParsingUser.LayoutFileName = _SchemaStr + ucAddJobWizardSQLInspectorCtrl.FileDefaultXML;
                        lkpParsingUserEXE.LayoutFileName = _SchemaStrEXE + ucAddJobWizardSQLInspectorCtrl.FileDefaultXML;
                        ucCommonGroupList1.GroupListLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.Inspector.ToString() + "CommonGroupList.xml";
                    }
                    else
                    {
                        lkpParsingUser.UseLayout = false;
                        lkpParsingUser.LayoutFileName = string.Empty;
                        lkpParsingUser.LayoutResourceManager = null;
                        lkpParsingUserEXE.UseLayout = false;
                        lkpParsingUserEXE.LayoutFileName = string.Empty;
                        lkpParsingUserEXE.LayoutResourceManager = null;
                        ucCommonGroupList1.GroupListLayout.UseLayout = false;
                        ucCommonGroupList1.GroupListLayout.LayoutFileName = string.Empty;
                        ucCommonGroupList1.GroupListLayout.LayoutResourceManager = null;
                    }
                }
            }
        }

        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            // Deletes the three layout files that CurrentModule names for the given module. The
            // result reports only the last deletion, the queue-mode lookup's file; the other two
            // results are discarded.
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.Inspector.ToString() + "CommonGroupList.xml");
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString() + ucAddJobWizardSQLInspectorCtrl.FileDefaultXML);
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString() + ucAddJobWizardSQLInspectorCtrl.FileDefaultXML);
        }

        private void gridViewAvailableInspector_RowCountChanged(object sender, EventArgs e)
        {
            // A grid with no rows is taken out of the tab order, so Tab skips an empty list.
            gridViewAvailableInspector.GridControl.TabStop = gridViewAvailableInspector.RowCount > 0;
        }

        private void gridViewSelectedInspector_RowCountChanged(object sender, EventArgs e)
        {
            // Same tab-order rule for the selected grid.
            gridViewSelectedInspector.GridControl.TabStop = gridViewSelectedInspector.RowCount > 0;
        }

        private void gridViewSelectedInspector_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Both grids open the same pumInspectorCtrl menu at the mouse position.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.pumInspectorCtrl, Control.MousePosition, false, false);
        }

        private void gridViewAvailableInspector_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.pumInspectorCtrl, Control.MousePosition, false, false);
        }
    }
}
