/*
 * Lets a user pick Oracle objects for scan jobs from a lazily loaded tree and turns the picks into
 * a CommonScanGroup. The tree holds an Objects By Users root, whose children are schemas each with
 * six category nodes, plus six top-level categories listing objects of all owners; unloaded nodes
 * carry a blank child that BeforeExpand swaps for DBAccessHelper rows. Add and Remove keep
 * tblSelectedObject rows as strings shaped [schema]schema->category->name, with the ConstAll text
 * as a wildcard, and a flag per top-level category blocks narrower picks.
 * AddGroupJob_DatabaseObject decodes the rows, expands wildcards and dependents, and emits
 * de-duplicated jobs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.ComponentModel;
using System.Collections.Specialized;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using System.Resources;
using System.Collections.Generic;
using System.Drawing;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Holds both halves of the picker: the tree on the left, loaded from DBAccessHelper on demand,
    /// and the tblSelectedObject grid on the right. The encoded row strings are the only link from
    /// the tree to the jobs produced later, so node texts and the string format must stay in step.
    /// </summary>
    public class ucAddJobWizardDatabaseObjectsCtrl : ucBaseAddScanJobWizardCtrl
    {
        #region Control declaration
        /// <summary>
        /// These bracket and pointer separators are also what ExtractInfoFromObjectString splits
        /// on, so a schema, category or object name containing "[", "]" or "-&gt;" would shift the
        /// pieces it reads by index.
        /// </summary>
        public const string SELECT_OBJECT_STRING_POINTER = "->";
        public const string SELECT_OBJECT_STRING_BLANKET_OPEN = "[";
        public const string SELECT_OBJECT_STRING_BLANKET_CLOSE = "]";
        public const string SELECT_OBJECT_STRING_SCAN_USING_SCHEMA = "[SCAN_USING_SCHEMA]";
        public const string SELECT_OBJECT_STRING_DATABASE_OBJECT_SCHEMA = "[DATABASE_OBJECT_SCHEMA]";
        public const string SELECT_OBJECT_STRING_DATABASE_OBJECT_CATEGORY = "[DATABASE_OBJECT_CATEGORY]";
        public const string SELECT_OBJECT_STRING_DATABASE_OBJECT_NAME = "[DATABASE_OBJECT_NAME]";
        /// <summary>
        /// Expands to "[" + scan-schema placeholder + "]" + object-schema placeholder + "-&gt;" +
        /// category placeholder + "-&gt;" + name placeholder. BuildObjectString replaces each
        /// placeholder, so schema HR, category text CAT and name EMP_PROC give
        /// "[HR]HR-&gt;CAT-&gt;EMP_PROC", with the same schema written twice.
        /// </summary>
        public const string SELECT_OBJECT_STRING_BASIC_FORMAT = SELECT_OBJECT_STRING_BLANKET_OPEN + SELECT_OBJECT_STRING_SCAN_USING_SCHEMA + SELECT_OBJECT_STRING_BLANKET_CLOSE + SELECT_OBJECT_STRING_DATABASE_OBJECT_SCHEMA + SELECT_OBJECT_STRING_POINTER + SELECT_OBJECT_STRING_DATABASE_OBJECT_CATEGORY + SELECT_OBJECT_STRING_POINTER + SELECT_OBJECT_STRING_DATABASE_OBJECT_NAME;
        /// <summary>
        /// Wildcard text for every schema, category or name in a selection string; it comes from
        /// resources, so it is an instance field rather than a constant, and
        /// ConvertObjectDisplayTextToObjectTypeValue also returns it for any category text it
        /// cannot map.
        /// </summary>
        public string SELECT_OBJECT_STRING_ALL = rsOracleCommon.ConstAll;
        /// <summary>
        /// These four six-element arrays (display text, hidden text, type value and the selection
        /// flags) are parallel: index 0 is Function through index 5 View, and
        /// SearchChildNodeFromDB, GetJobSubType, SearchDatabseObject and the switch in
        /// AddObject_CalledByFilterForm all rely on that order.
        /// </summary>
        private string[] StandardObjectsCategory_DisplayText = new string[] { rsOracleCommon.Functions, rsOracleCommon.MaterializedViews, rsOracleCommon.Packages, rsOracleCommon.Procedures, rsOracleCommon.Triggers, rsOracleCommon.Views };
        /// <summary>
        /// Locale-independent category names stored in the hidden tree column; expansion dispatch
        /// and picture choice compare against these, so they work whatever the resource display
        /// text is.
        /// </summary>
        private string[] StandardObjectsCategory_NonDisplayText = new string[] { "Functions", "Materialized Views", "Packages", "Procedures", "Triggers", "Views" };
        /// <summary>
        /// Type names passed to the by-owner queries and matched, ignoring case, against the TYPE
        /// strings returned by the database to choose a job subtype.
        /// </summary>
        private string[] StandardObjectsCategory_Value = new string[] { "Function", "Materialized View", "Package", "Procedure", "Trigger", "View" };
        /// <summary>
        /// Display text of the root for browsing by schema; user nodes and their categories hang
        /// beneath it, and button and focus checks compare against this text to keep the root
        /// itself out of the selection.
        /// </summary>
        private string OBJECT_BY_USERS = rsOracleCommon.ObjectsByUsers;
        private string OBJECT_BY_USERS_NON_DISPLAY = "Objects By Users";
        /// <summary>
        /// Field names of the visible and hidden tree columns; a null visible value marks the blank
        /// placeholder child.
        /// </summary>
        private string TREE_FIELD_DATABSE_OBJECT = "DatabaseObject";
        private string TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY = "DatabaseObject_NonDisplay";
        /// <summary>
        /// One flag per category, set when that top-level category node is added as a whole; while
        /// set, any node with that category text, or directly under such a node, is refused by Add
        /// and swept from the selection.
        /// </summary>
        private bool[] IsSelectedStandardObjectsCategory_DisplayText = new bool[6];

        /// <summary>
        /// State image indexes of the invalid-object pictures, matching the positions of the
        /// *_Forbid images keyed in InitializeComponent; AddChildNode assigns them and the
        /// mouse-move handler maps them back to tooltip text.
        /// </summary>
        private const int Function_Forbid = 4;
        private const int Procedure_Forbid = 8;
        private const int Trigger_Forbid = 10;
        private const int View_Forbid = 12;

        private Quest.Tuning.Common.DevExpressGridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedObjects;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeDependents;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btbBrowse;
        private System.Data.DataSet DatabaseObjectDataSet;
        /// <summary>
        /// Backing table of the right-hand grid; its primary key on SelectedObject lets
        /// Rows.Contains test whether an encoded string is already selected.
        /// </summary>
        private System.Data.DataTable tblSelectedObject;
        private System.Data.DataColumn SelectedObject;
        private System.Data.DataColumn IncludeDependents;
        /// <summary>
        /// Holds the TreeListNode a row was created from, so removal can clear category flags and
        /// ancestry checks can compare rows with tree nodes by reference.
        /// </summary>
        private System.Data.DataColumn Node;
        private System.Windows.Forms.ImageList DatabaseObjectTreeImageList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Suffix appended to the node text of the schema that equals the connection's current
        /// schema; CheckCurrentUserString cuts it off again before the text is used as a schema
        /// name.
        /// </summary>
        private string currentUserString = rsOracleCommon.CurrentUser;//for object by user
        private string CurrentSchema;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpParsingUserEXE;
        private DevExpress.XtraEditors.LabelControl lblSchemaEXE;
        /// <summary>
        /// Group being built by GetGroupScanJob_SelectedDatabaseObject; AddDatabaseObjectToGroup
        /// appends to it and IsDBObjectSelected scans it to skip duplicates.
        /// </summary>
        private CommonScanGroup ReturnGroup;
        /// <summary>
        /// Read in the Load handler to decide whether the executing-schema lookup is shown.
        /// </summary>
        private bool FIsQueueMode;
        private DevExpress.Utils.ToolTipController toolTip;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Quest.Tuning.Common.DevExpressGridControl grdSelectedObject;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblSelectConnection;
        private Quest.Tuning.Common.DevExpressTreeList trvDatabaseObjects;
        private DevExpress.XtraTreeList.Columns.TreeListColumn DatabaseObject;
        private DevExpress.XtraTreeList.Columns.TreeListColumn DatabaseObject_NonDisplay;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SchemaName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAdd;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRemove;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraGrid.Columns.GridColumn colSelectedObject;
        private DevExpress.XtraGrid.Columns.GridColumn colIncludeDependents1;
        private DevExpress.XtraGrid.Columns.GridColumn colNode;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu pumSelectedObjects;
        #endregion

        #region Public methods
        /// <summary>
        /// Roots must be appended after InitializeComponent creates the tree and its columns; the
        /// control starts with seven collapsed top-level nodes, each holding a placeholder child.
        /// </summary>
        public ucAddJobWizardDatabaseObjectsCtrl()
        {
            InitializeComponent();
            AddRootNode();

            // Pairs with the Unsubscribe in Dispose so the subscription ends with the control.
            CustomFontUtil.Subscribe(CustomFontUserType.SQLTuningAdvisor, this);
        }

        /// <summary>
        /// Sets the mode after the default constructor has run; that is early enough because the
        /// flag is only read when the control loads.
        /// </summary>
        public ucAddJobWizardDatabaseObjectsCtrl(bool aIsQueueMode)
            : this()
        {
            FIsQueueMode = aIsQueueMode;
        }

        protected override void Dispose(bool disposing)
        {
            // Font notifications are stopped before the child components are disposed.
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and bindings. Relevant to behaviour: tblSelectedObject is keyed on
        /// SelectedObject and has a bool IncludeDependents and an object Node column; the tree's
        /// state image list holds closed and open folders at 0 and 1, the user picture at 2 and
        /// category pictures from 3 to 12, with forbid variants only for functions, procedures,
        /// triggers and views; grid and tree both allow multi-select; and every tree, grid, button
        /// and lookup event handled below is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardDatabaseObjectsCtrl));
            this.DatabaseObjectTreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.DatabaseObjectDataSet = new System.Data.DataSet();
            this.tblSelectedObject = new System.Data.DataTable();
            this.SelectedObject = new System.Data.DataColumn();
            this.IncludeDependents = new System.Data.DataColumn();
            this.Node = new System.Data.DataColumn();
            this.gridView1 = new Quest.Tuning.Common.DevExpressGridView();
            this.colSelectedObjects = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncludeDependents = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdSelectedObject = new Quest.Tuning.Common.DevExpressGridControl();
            this.colSelectedObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIncludeDependents1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.btbBrowse = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.lkpParsingUserEXE = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.lblSchemaEXE = new DevExpress.XtraEditors.LabelControl();
            this.toolTip = new DevExpress.Utils.ToolTipController(this.components);
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.lblSelectConnection = new DevExpress.XtraEditors.LabelControl();
            this.trvDatabaseObjects = new Quest.Tuning.Common.DevExpressTreeList(this.components);
            this.DatabaseObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.DatabaseObject_NonDisplay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SchemaName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnAdd = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnRemove = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pumSelectedObjects = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseObjectDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trvDatabaseObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSelectedObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // DatabaseObjectTreeImageList
            // 
            this.DatabaseObjectTreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DatabaseObjectTreeImageList.ImageStream")));
            this.DatabaseObjectTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.DatabaseObjectTreeImageList.Images.SetKeyName(0, "Folder_Close.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(1, "Folder_Open.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(2, "User.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(3, "Function.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(4, "Function_Forbid.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(5, "MaterializedView.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(6, "Package.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(7, "Procedure.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(8, "Procedure_Forbid.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(9, "Trigger.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(10, "Trigger_Forbid.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(11, "View.bmp");
            this.DatabaseObjectTreeImageList.Images.SetKeyName(12, "View_Forbid.bmp");
            // 
            // DatabaseObjectDataSet
            // 
            this.DatabaseObjectDataSet.DataSetName = "DatabaseObjectDataSet";
            this.DatabaseObjectDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblSelectedObject});
            // 
            // tblSelectedObject
            // 
            this.tblSelectedObject.Columns.AddRange(new System.Data.DataColumn[] {
            this.SelectedObject,
            this.IncludeDependents,
            this.Node});
            this.tblSelectedObject.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "SelectedObject"}, true)});
            this.tblSelectedObject.PrimaryKey = new System.Data.DataColumn[] {
        this.SelectedObject};
            this.tblSelectedObject.TableName = "tblSelectedObject";
            // 
            // SelectedObject
            // 
            this.SelectedObject.AllowDBNull = false;
            this.SelectedObject.Caption = "";
            this.SelectedObject.ColumnName = "SelectedObject";
            this.SelectedObject.ReadOnly = true;
            // 
            // IncludeDependents
            // 
            this.IncludeDependents.Caption = "";
            this.IncludeDependents.ColumnName = "IncludeDependents";
            this.IncludeDependents.DataType = typeof(bool);
            // 
            // Node
            // 
            this.Node.Caption = "";
            this.Node.ColumnName = "Node";
            this.Node.DataType = typeof(object);
            // 
            // gridView1
            // 
            this.gridView1.ActiveFilterEnabled = false;
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelectedObjects,
            this.colIncludeDependents});
            this.gridView1.GridControl = this.grdSelectedObject;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.RowCountChanged += new System.EventHandler(this.gridView1_RowCountChanged);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(gridView1_PopupMenuShowing);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            // 
            // colSelectedObjects
            // 
            resources.ApplyResources(this.colSelectedObjects, "colSelectedObjects");
            this.colSelectedObjects.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colSelectedObjects.FieldName = "SelectedObject";
            this.colSelectedObjects.Name = "colSelectedObjects";
            this.colSelectedObjects.OptionsColumn.AllowEdit = false;
            this.colSelectedObjects.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedObjects.OptionsColumn.AllowIncrementalSearch = false;
            this.colSelectedObjects.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSelectedObjects.OptionsColumn.AllowMove = false;
            this.colSelectedObjects.OptionsColumn.ReadOnly = true;
            this.colSelectedObjects.OptionsColumn.ShowInCustomizationForm = false;
            this.colSelectedObjects.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // colIncludeDependents
            // 
            resources.ApplyResources(this.colIncludeDependents, "colIncludeDependents");
            this.colIncludeDependents.FieldName = "IncludeDependents";
            this.colIncludeDependents.Name = "colIncludeDependents";
            this.colIncludeDependents.OptionsColumn.AllowMove = false;
            this.colIncludeDependents.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colIncludeDependents.OptionsFilter.AllowAutoFilter = false;
            this.colIncludeDependents.OptionsFilter.AllowFilter = false;
            this.colIncludeDependents.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Like;
            this.colIncludeDependents.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // grdSelectedObject
            // 
            resources.ApplyResources(this.grdSelectedObject, "grdSelectedObject");
            this.grdSelectedObject.DataSource = this.DatabaseObjectDataSet;
            this.grdSelectedObject.MainView = this.gridView1;
            this.grdSelectedObject.Name = "grdSelectedObject";
            this.baseTableLayoutPanel1.SetRowSpan(this.grdSelectedObject, 2);
            this.grdSelectedObject.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // colSelectedObject
            // 
            this.colSelectedObject.FieldName = "SelectedObject";
            this.colSelectedObject.Name = "colSelectedObject";
            this.colSelectedObject.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.colSelectedObject, "colSelectedObject");
            // 
            // colIncludeDependents1
            // 
            this.colIncludeDependents1.FieldName = "IncludeDependents";
            this.colIncludeDependents1.Name = "colIncludeDependents1";
            resources.ApplyResources(this.colIncludeDependents1, "colIncludeDependents1");
            // 
            // colNode
            // 
            this.colNode.FieldName = "Node";
            this.colNode.Name = "colNode";
            resources.ApplyResources(this.colNode, "colNode");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // btbBrowse
            // 
            resources.ApplyResources(this.btbBrowse, "btbBrowse");
            this.btbBrowse.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btbBrowse.Name = "btbBrowse";
            this.btbBrowse.Click += new System.EventHandler(this.btbBrowse_Click);
            // 
            // lkpParsingUserEXE
            // 
            resources.ApplyResources(this.lkpParsingUserEXE, "lkpParsingUserEXE");
            this.lkpParsingUserEXE.Name = "lkpParsingUserEXE";
            this.lkpParsingUserEXE.Properties.Appearance.Options.UseTextOptions = true;
            this.lkpParsingUserEXE.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 2000;
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.btbBrowse, 2, 3);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSelectConnection, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.grdSelectedObject, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.trvDatabaseObjects, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.btnAdd, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.btnRemove, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 4);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // lblSelectConnection
            // 
            this.lblSelectConnection.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectConnection.Appearance.Font")));
            this.lblSelectConnection.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSelectConnection.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSelectConnection, "lblSelectConnection");
            this.baseTableLayoutPanel1.SetColumnSpan(this.lblSelectConnection, 3);
            this.lblSelectConnection.Name = "lblSelectConnection";
            // 
            // trvDatabaseObjects
            // 
            this.trvDatabaseObjects.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("trvDatabaseObjects.Appearance.FocusedCell.BackColor")));
            this.trvDatabaseObjects.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvDatabaseObjects.Appearance.FocusedCell.ForeColor")));
            this.trvDatabaseObjects.Appearance.FocusedCell.Options.UseBackColor = true;
            this.trvDatabaseObjects.Appearance.FocusedCell.Options.UseForeColor = true;
            this.trvDatabaseObjects.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvDatabaseObjects.Appearance.FocusedRow.BackColor")));
            this.trvDatabaseObjects.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("trvDatabaseObjects.Appearance.FocusedRow.Font")));
            this.trvDatabaseObjects.Appearance.FocusedRow.Options.UseBackColor = true;
            this.trvDatabaseObjects.Appearance.FocusedRow.Options.UseFont = true;
            this.trvDatabaseObjects.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trvDatabaseObjects.Appearance.Row.Font")));
            this.trvDatabaseObjects.Appearance.Row.Options.UseFont = true;
            resources.ApplyResources(this.trvDatabaseObjects, "trvDatabaseObjects");
            this.trvDatabaseObjects.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.trvDatabaseObjects.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.DatabaseObject,
            this.DatabaseObject_NonDisplay,
            this.SchemaName});
            this.trvDatabaseObjects.ImageIndexFieldName = "";
            this.trvDatabaseObjects.Name = "trvDatabaseObjects";
            this.trvDatabaseObjects.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.trvDatabaseObjects.OptionsSelection.MultiSelect = true;
            this.trvDatabaseObjects.OptionsView.ShowHorzLines = false;
            this.trvDatabaseObjects.OptionsView.ShowIndicator = false;
            this.trvDatabaseObjects.OptionsView.ShowPreview = true;
            this.trvDatabaseObjects.OptionsView.ShowVertLines = false;
            this.trvDatabaseObjects.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.baseTableLayoutPanel1.SetRowSpan(this.trvDatabaseObjects, 2);
            this.trvDatabaseObjects.StateImageList = this.DatabaseObjectTreeImageList;
            this.trvDatabaseObjects.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.trvDatabaseObjects.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.trvDatabaseObjects_AfterCollapse);
            this.trvDatabaseObjects.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.trvDatabaseObjects_BeforeExpand);
            this.trvDatabaseObjects.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trvDatabaseObjects_FocusedNodeChanged);
            this.trvDatabaseObjects.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.trvDatabaseObjects_AfterExpand);
            this.trvDatabaseObjects.DoubleClick += new System.EventHandler(this.trvDatabaseObjects_DoubleClick);
            this.trvDatabaseObjects.KeyDown += trvDatabaseObjects_KeyDown;
            this.trvDatabaseObjects.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trvDatabaseObjects_MouseMove);
            // 
            // DatabaseObject
            // 
            this.DatabaseObject.AppearanceCell.Options.UseImage = true;
            resources.ApplyResources(this.DatabaseObject, "DatabaseObject");
            this.DatabaseObject.FieldName = "DatabaseObject";
            this.DatabaseObject.Name = "DatabaseObject";
            this.DatabaseObject.OptionsColumn.AllowEdit = false;
            this.DatabaseObject.OptionsColumn.AllowMove = false;
            this.DatabaseObject.OptionsColumn.FixedWidth = true;
            this.DatabaseObject.OptionsColumn.ReadOnly = true;
            // 
            // DatabaseObject_NonDisplay
            // 
            resources.ApplyResources(this.DatabaseObject_NonDisplay, "DatabaseObject_NonDisplay");
            this.DatabaseObject_NonDisplay.FieldName = "DatabaseObject_NonDisplay";
            this.DatabaseObject_NonDisplay.Name = "DatabaseObject_NonDisplay";
            this.DatabaseObject_NonDisplay.OptionsColumn.AllowSort = false;
            this.DatabaseObject_NonDisplay.OptionsColumn.ReadOnly = true;
            this.DatabaseObject_NonDisplay.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // SchemaName
            // 
            resources.ApplyResources(this.SchemaName, "SchemaName");
            this.SchemaName.FieldName = "SchemaName";
            this.SchemaName.Name = "SchemaName";
            this.SchemaName.OptionsColumn.AllowSort = false;
            this.SchemaName.OptionsColumn.ReadOnly = true;
            this.SchemaName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemTextEdit1.AppearanceFocused.BackColor")));
            this.repositoryItemTextEdit1.AppearanceFocused.Options.UseBackColor = true;
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageIndex = 1;
            this.btnAdd.ImageList = this.imageCollection1;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.ImageIndex = 0;
            this.btnRemove.ImageList = this.imageCollection1;
            this.btnRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnRemove.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 3);
            this.vsFlowLayoutPanel1.Controls.Add(this.lkpParsingUserEXE);
            this.vsFlowLayoutPanel1.Controls.Add(this.lblSchemaEXE);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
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
            // pumSelectedObjects
            // 
            this.pumSelectedObjects.Manager = this.barManager1;
            this.pumSelectedObjects.Name = "pumSelectedObjects";
            // 
            // ucAddJobWizardDatabaseObjectsCtrl
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardDatabaseObjectsCtrl.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimumSize = new System.Drawing.Size(580, 430);
            this.Name = "ucAddJobWizardDatabaseObjectsCtrl";
            this.Load += new System.EventHandler(this.ucAddJobWizardDatabaseObjectsCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseObjectDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSelectedObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSelectedObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trvDatabaseObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSelectedObjects)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Button Event
        /// <summary>
        /// Opens the add-database-objects dialog modally, handing it this control and the browsing
        /// connection, but only when that connection checks out; feature enter and exit events are
        /// sent on either side of the dialog.
        /// </summary>
        private void btbBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (DBAccessHelper.CheckConnection() == true)
                {
                    using (frmAddDatabaseObjects f = new frmAddDatabaseObjects(this, DBAccessHelper))
                    {
                        f.CurrentModule = FCurrentModule;

                        // The Scanner layout reports as ScanSQL, every other module as
                        // BatchOptimizeSQL.
                        string enterModuleName = (FCurrentModule == TOracleCommon.Layouts.Scanner ? "ScanSQL" : "BatchOptimizeSQL");
                        Guid featureId = UserStatisticsCollector.Instance.SendFeatureEnterEvent(enterModuleName,
                            "AddDatabaseObjects");

                        f.ShowDialog(this);

                        UserStatisticsCollector.Instance.SendFeatureExitEvent(featureId, enterModuleName, "AddDatabaseObjects");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Double-click on a leaf adds it by reusing the Add handler and all its checks; nodes with
        /// children, including unloaded ones that still hold a placeholder, are left to expand
        /// instead.
        /// </summary>
        private void trvDatabaseObjects_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if ((trvDatabaseObjects.FocusedNode != null) && (btnAdd.Enabled == true) && (trvDatabaseObjects.FocusedNode.HasChildren == false))
                {
                    btnAdd.PerformClick();
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Tree event
        /// <summary>
        /// Builds the top level: the Objects By Users root first, then one node per category, each
        /// with a blank child so it shows an expand button before anything is loaded.
        /// ResetDatabaseObjectCtrl calls it again after clearing.
        /// </summary>
        private void AddRootNode()
        {
            try
            {
                // Parent -1 makes a root node and image index 0 is the closed folder; the two
                // values fill the visible and hidden DatabaseObject columns.
                TreeListNode rootNode = trvDatabaseObjects.AppendNode(new object[] {
                OBJECT_BY_USERS, OBJECT_BY_USERS_NON_DISPLAY }, -1, 0, 0, 0);
                AddBlankChildNode(rootNode);

                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    TreeListNode node = trvDatabaseObjects.AppendNode(new object[] {
                        StandardObjectsCategory_DisplayText[i],
                        StandardObjectsCategory_NonDisplayText[i]}, -1, 0, 0, 0);
                    AddBlankChildNode(node);
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Gives a freshly added user node its six category children, with hidden names so
        /// expansion can dispatch on them and a placeholder under each for lazy loading.
        /// </summary>
        private void AddMainCategory(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode rootNode = trvDatabaseObjects.AppendNode(new object[] {
                        StandardObjectsCategory_DisplayText[i],
                        StandardObjectsCategory_NonDisplayText[i]},
                        aParentNode.Id,
                        0,
                        0,
                        0);
                    AddBlankChildNode(rootNode);
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The placeholder has null in both columns and RemoveBlankChildNode finds it by that null.
        /// While present it makes the Search methods' HasChildren test treat the node as loaded, so
        /// it must be removed before any load.
        /// </summary>
        private void AddBlankChildNode(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                trvDatabaseObjects.AppendNode(new object[] { null, null }, aParentNode.Id);
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Deletes direct children whose visible value is null and leaves loaded children alone;
        /// callers run it before each Search method so a first load is not skipped.
        /// </summary>
        private void RemoveBlankChildNode(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (aParentNode.HasChildren == true)
                {
                    for (int i = 0; i < aParentNode.Nodes.Count; i++)
                    {
                        if ((aParentNode.Nodes[i].ParentNode == aParentNode) && (aParentNode.Nodes[i].GetValue(TREE_FIELD_DATABSE_OBJECT) == null))
                        {
                            trvDatabaseObjects.DeleteNode(aParentNode.Nodes[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Button and Tree Event
        /// <summary>
        /// Loads a node's children the first time it opens. With no live connection the expansion
        /// is cancelled and nothing is queried; on an error the message is shown and the expansion
        /// is cancelled as well.
        /// </summary>
        private void trvDatabaseObjects_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            try
            {
                if (DBAccessHelper.CheckConnection() == true)
                {
                    btnAdd.Enabled = false;
                    btnRemove.Enabled = false;
                    // Buttons stay disabled and the wait cursor shows while the query runs.
                    // Focusing the node next is required, because the Search methods read
                    // FocusedNode.ParentNode to find the owning schema of a user's category node.
                    this.Cursor = Cursors.WaitCursor;
                    //  Focus tree node
                    trvDatabaseObjects.SetFocusedNode(e.Node);
                    // remove current node's blank child nodes
                    RemoveBlankChildNode(e.Node);
                    // search data from DB
                    SearchChildNodeFromDB(e.Node);

                    // Levels 0 and 2 are the folder-like nodes (roots and a user's categories) and
                    // switch to the open-folder image; user nodes at level 1 keep their user
                    // picture.
                    if ((e.Node.Level == 0) || (e.Node.Level == 2))
                    {
                        e.Node.StateImageIndex = 1;
                    }
                }
                else
                {
                    e.CanExpand = false;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
                e.CanExpand = false;
            }
            finally
            {
                // Only Add is restored here, enabled for any focused node except the Objects By
                // Users root, judged by its text; Remove is next recomputed by
                // UpdateButtonEnableStatus.
                if (trvDatabaseObjects.FocusedNode != null)
                {
                    if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == OBJECT_BY_USERS)
                    {
                        btnAdd.Enabled = false;
                    }
                    else
                    {
                        btnAdd.Enabled = true;
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Chooses the query from the hidden name of the expanding node: the Objects By Users root
        /// loads schemas and each category loads its objects. User and object nodes have an empty
        /// hidden name and match nothing, so expanding a user node only reveals the category nodes
        /// added with it.
        /// </summary>
        private void SearchChildNodeFromDB(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == OBJECT_BY_USERS_NON_DISPLAY)
                {
                    SearchUser();
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[0])
                {
                    SearchFunction(aParentNode);
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[1])
                {
                    SearchMaterializedView(aParentNode);
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[2])
                {
                    SearchPackage(aParentNode);
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[3])
                {
                    SearchProcedure(aParentNode);
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[4])
                {
                    SearchTrigger(aParentNode);
                }
                else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[5])
                {
                    SearchView(aParentNode);
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Adds every selected tree node to the selection table one at a time by focusing it, since
        /// the helper methods all read FocusedNode. The Objects By Users root is skipped; every
        /// other node goes through one of the two branches below.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sValue = "";

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode aValue in trvDatabaseObjects.Selection)
                {
                    trvDatabaseObjects.FocusedNode = aValue;

                    if (IsFocusOnObjectByUsersNode() == false)
                    {
                        // A top-level category is added as a wildcard over all schemas. Its flag
                        // is set before descendant rows are swept, because the sweep also uses the
                        // flags to drop the same category under each user.
                        if (IsStandardObjectCategorySelected() == true)
                        {
                            UpdateSelectedObjectsFlag(trvDatabaseObjects.FocusedNode, true);
                            RemoveFocusedNodeDescendant();
                            sValue = BuildSelectedObjectString();
                            // Tables[0] is tblSelectedObject, the only table; the key lookup keeps
                            // the same string from being added twice.
                            if (DatabaseObjectDataSet.Tables[0].Rows.Contains(sValue) == false)
                            {
                                // New rows start with IncludeDependents false and remember their
                                // node for the ancestry and flag checks.
                                DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Add(new Object[] { sValue, false, trvDatabaseObjects.FocusedNode });
                            }
                        }
                        else if (IsSelectedNodeBelongsSelectedStandardObjectCategory() == false &&
                            IsSelectedParentNodeBelongsToSelectedStandardObjectCategory() == false &&
                            IsFocusedNodeAncestorHasAlreadySelected() == false)
                        {
                            // Any other node is refused when it is itself a flagged category (for
                            // instance a user's category while the top-level one is chosen), when
                            // its parent is a flagged category, or when its parent or grandparent
                            // already has a row. Example: with schema HR's row present, HR's
                            // categories and the objects below them are ignored.
                            sValue = BuildSelectedObjectString();
                            if (DatabaseObjectDataSet.Tables[0].Rows.Contains(sValue) == false)
                            {
                                // if Node "All xxx" and Node Child has Selected, delete row.
                                RemoveFocusedNodeDescendant();
                                sValue = BuildSelectedObjectString();
                                if (DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Contains(sValue) == false)
                                {
                                    DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Add(new Object[] { sValue, false, trvDatabaseObjects.FocusedNode });
                                }
                            }
                        }
                        // Remove becomes available as soon as the table has a row.
                        UpdateButtonEnableStatus();

                    }

                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Deletes the grid's selected rows after clearing the category flag of each row's node, so
        /// that category can be chosen again in the tree.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (gridView1.FocusedRowHandle >= 0)
                {
                    // Row handles from the grid are used as indexes into the table's Rows, which
                    // lines up while the view lists rows in table order.
                    int[] A = gridView1.GetSelectedRows();
                    for (int i = 0; i < gridView1.SelectedRowsCount; i++)
                    {
                        // Flag clearing matches the node's text against the category names at any
                        // level, so removing a user's category row clears the flag of the same
                        // category as well.
                        UpdateSelectedObjectsFlag((DevExpress.XtraTreeList.Nodes.TreeListNode)
                            DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[A[i]]["Node"], false);
                    }
                    gridView1.DeleteSelectedRows();
                }

                // Runs even when no row was focused, so Remove is disabled once the table is
                // empty.
                UpdateButtonEnableStatus();
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Keeps Add disabled on the Objects By Users root, judged by its text, and enabled on
        /// every other node.
        /// </summary>
        private void trvDatabaseObjects_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            try
            {
                if (trvDatabaseObjects.FocusedNode != null)
                {
                    if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == OBJECT_BY_USERS)
                    {
                        btnAdd.Enabled = false;
                    }
                    else
                    {
                        btnAdd.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Remove is enabled exactly when the selection table has a row; Add is left untouched.
        /// </summary>
        private void UpdateButtonEnableStatus()
        {
            try
            {
                if (DatabaseObjectDataSet.Tables["tblSelectedObject"] != null)
                {
                    if (DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count > 0)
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
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets the flag for the focused node only when it is a level-0 node whose text is a
        /// category name; only the first match is set.
        /// </summary>
        private void UpdateSelectedObjectsFlag()
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i] && trvDatabaseObjects.FocusedNode.Level == 0)
                    {
                        IsSelectedStandardObjectsCategory_DisplayText[i] = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets or clears the flag whose category text equals the node's text, whatever the node's
        /// level; a node with any other text changes nothing.
        /// </summary>
        private void UpdateSelectedObjectsFlag(DevExpress.XtraTreeList.Nodes.TreeListNode aNode, bool aIsSelected)
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (aNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i])
                    {
                        IsSelectedStandardObjectsCategory_DisplayText[i] = aIsSelected;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// True when the focused node's parent carries the text of a flagged category; Add only
        /// reaches this check with nodes below level 0.
        /// </summary>
        private bool IsSelectedParentNodeBelongsToSelectedStandardObjectCategory()
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString()
                        && IsSelectedStandardObjectsCategory_DisplayText[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Same test for a given node instead of the focused one; RemoveFocusedNodeDescendant
        /// applies it to the nodes stored in selection rows.
        /// </summary>
        private bool IsSelectedParentNodeBelongsToSelectedStandardObjectCategory(DevExpress.XtraTreeList.Nodes.TreeListNode aSelectedNode)
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (aSelectedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString()
                        && IsSelectedStandardObjectsCategory_DisplayText[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// True when the given node's own text is that of a flagged category, which is how a user's
        /// category node is recognised as covered by a top-level pick.
        /// </summary>
        private bool IsSelectedNodeBelongsSelectedStandardObjectCategory(DevExpress.XtraTreeList.Nodes.TreeListNode aSelectedNode)
        {
            try
            {

                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (aSelectedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i]
                        && IsSelectedStandardObjectsCategory_DisplayText[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Focused-node form of the same test, used by Add to refuse a category that a top-level
        /// pick already covers.
        /// </summary>
        private bool IsSelectedNodeBelongsSelectedStandardObjectCategory()
        {
            try
            {
                for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                {
                    if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i]
                        && IsSelectedStandardObjectsCategory_DisplayText[i])
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// True only for a level-0 node whose text is one of the six category names, meaning the
        /// whole category across all schemas is being picked; the Objects By Users root and deeper
        /// nodes return false.
        /// </summary>
        private bool IsStandardObjectCategorySelected()
        {
            try
            {
                if (trvDatabaseObjects.FocusedNode.Level == 0)
                {
                    for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                    {
                        if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i])
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Identifies the root that only groups schemas; Add skips it because it has no selection
        /// string of its own.
        /// </summary>
        private bool IsFocusOnObjectByUsersNode()
        {
            try
            {
                if ((trvDatabaseObjects.FocusedNode.Level == 0) && (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == OBJECT_BY_USERS))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Checks the two levels above the focused node, which covers the deepest level, 3, where
        /// the parent is a category and the grandparent a user.
        /// </summary>
        private bool IsFocusedNodeAncestorHasAlreadySelected()
        {
            try
            {
                if ((IsFocusedNodeParentAlreadySelected() == true) || (IsFocusedNodeParentParentAlreadySelected() == true))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Compares each row's stored node by reference with the focused node's parent.
        /// </summary>
        private bool IsFocusedNodeParentAlreadySelected()
        {
            try
            {
                for (int i = 0; i < DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count; i++)
                {
                    if ((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"] == trvDatabaseObjects.FocusedNode.ParentNode)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Drops rows made redundant by the pick being added, judged by each row's node level.
        /// Level-1 rows go when the focused node is above them; level-2 and level-3 rows go when
        /// the focused node is above them or when they or their parent carry a flagged category's
        /// text. Level-0 rows are never removed here.
        /// </summary>
        private void RemoveFocusedNodeDescendant()
        {
            try
            {
                // The count is kept locally, and both it and the index step back after each
                // Delete, because the loop assumes Delete takes the row out at once, as happens
                // for rows still in the Added state in which Add creates them, moving the next row
                // into position i.
                int tRowCount = DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count;
                for (int i = 0; i < tRowCount; i++)
                {
                    if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).Level != 0)
                    {
                        if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).Level == 1)
                        {
                            if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).HasAsParent(trvDatabaseObjects.FocusedNode))
                            {
                                DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i].Delete();
                                tRowCount--;
                                i--;
                            }
                        }
                        else if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).Level == 2)
                        {
                            // A user's category row goes when its user is the pick being added, or
                            // when its own text is that of a flagged category.
                            if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).HasAsParent(trvDatabaseObjects.FocusedNode) ||
                                IsSelectedParentNodeBelongsToSelectedStandardObjectCategory((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]) ||
                                IsSelectedNodeBelongsSelectedStandardObjectCategory((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"])
                                )
                            {
                                DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i].Delete();
                                tRowCount--;
                                i--;
                            }
                        }
                        else if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).Level == 3)
                        {
                            // For an object row both its parent category and the row node itself
                            // are tested against the focused node, so picking either the user or
                            // the category clears it.
                            if (((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).ParentNode.HasAsParent(trvDatabaseObjects.FocusedNode) ||
                                ((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]).HasAsParent(trvDatabaseObjects.FocusedNode) ||
                                IsSelectedParentNodeBelongsToSelectedStandardObjectCategory((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"]) ||
                                IsSelectedNodeBelongsSelectedStandardObjectCategory((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"])
                                )
                            {
                                DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i].Delete();
                                tRowCount--;
                                i--;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Compares row nodes with the focused node's grandparent; for a level-1 node that
        /// grandparent is null and no row matches.
        /// </summary>
        private bool IsFocusedNodeParentParentAlreadySelected()
        {
            try
            {
                for (int i = 0; i < DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count; i++)
                {
                    if ((DevExpress.XtraTreeList.Nodes.TreeListNode)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["Node"] == trvDatabaseObjects.FocusedNode.ParentNode.ParentNode)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return false;
        }

        /// <summary>
        /// Mirrors the image switch done in BeforeExpand, so re-expanding an already loaded node
        /// also shows the open folder.
        /// </summary>
        private void trvDatabaseObjects_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                if ((e.Node.Level == 0) || (e.Node.Level == 2))
                {
                    e.Node.StateImageIndex = 1;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns levels 0 and 2 to the closed-folder image; loaded children stay in the tree, so
        /// the next expansion does not query again.
        /// </summary>
        private void trvDatabaseObjects_AfterCollapse(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                if ((e.Node.Level == 0) || (e.Node.Level == 2))
                {
                    e.Node.StateImageIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Database Search

        /// <summary>
        /// Appends one child per row of a query result. Under the Objects By Users root each row
        /// becomes a schema node with its six categories; under a category each row becomes an
        /// object whose picture depends on the category and STATUS. A null table adds nothing.
        /// </summary>
        private void AddChildNode(System.Data.DataTable adt, DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            string cutString = "";

            try
            {
                if (adt != null)
                {
                    foreach (DataRow dr in adt.Rows)
                    {
                        int imgIndex = 0;

                        // root node is Object by User
                        if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == OBJECT_BY_USERS_NON_DISPLAY)
                        {
                            // The current schema is recognised case-insensitively and gets the
                            // current-user suffix, the same text AddObject_CalledByFilterForm
                            // searches for later.
                            imgIndex = 2;
                            if (dr["ParsingUser"].ToString().ToUpper().Equals(DBAccessHelper.CurrentSchema.ToUpper()))
                            {
                                AddMainCategory(trvDatabaseObjects.AppendNode(new object[] { dr["ParsingUser"].ToString() + this.currentUserString, "" }, aParentNode.Id, imgIndex, imgIndex, imgIndex));
                            }
                            else
                            {
                                AddMainCategory(trvDatabaseObjects.AppendNode(new object[] { dr["ParsingUser"].ToString(), "" }, aParentNode.Id, imgIndex, imgIndex, imgIndex));
                            }

                        }
                        else
                        {
                            if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[0])
                            {
                                // Functions, procedures, triggers and views get their forbid
                                // picture unless STATUS is exactly VALID; materialized views and
                                // packages always get their normal picture.
                                if (dr["STATUS"].ToString() == "VALID")
                                {
                                    imgIndex = 3;
                                }
                                else
                                {
                                    imgIndex = Function_Forbid;
                                }
                            }
                            else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[1])
                            {
                                imgIndex = 5;
                            }
                            else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[2])
                            {
                                imgIndex = 6;
                            }
                            else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[3])
                            {
                                if (dr["STATUS"].ToString() == "VALID")
                                {
                                    imgIndex = 7;
                                }
                                else
                                {
                                    imgIndex = Procedure_Forbid;
                                }
                            }
                            else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[4])
                            {
                                if (dr["STATUS"].ToString() == "VALID")
                                {
                                    imgIndex = 9;
                                }
                                else
                                {
                                    imgIndex = Trigger_Forbid;
                                }
                            }
                            else if (aParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT_NON_DISPLAY).ToString() == StandardObjectsCategory_NonDisplayText[5])
                            {
                                if (dr["STATUS"].ToString() == "VALID")
                                {
                                    imgIndex = 11;
                                }
                                else
                                {
                                    imgIndex = View_Forbid;
                                }
                            }

                            // For a category under a user, that user node's text minus the suffix
                            // is the owner compared below.
                            if (aParentNode.ParentNode != null)
                            {
                                cutString = aParentNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                                cutString = CheckCurrentUserString(cutString);
                            }

                            // Objects owned by that user are shown by bare name with SchemaName
                            // set; everything else, including every object under a top-level
                            // category where there is no grandparent, is shown as OWNER.NAME, the
                            // form BuildSelectedObjectString splits at the dot.
                            if ((aParentNode.ParentNode != null) && (dr["OWNER"].ToString().Trim() == cutString))
                            {
                                trvDatabaseObjects.AppendNode(new object[] { dr["NAME"].ToString(), "" }, aParentNode.Id, imgIndex, imgIndex, imgIndex)
                                    .SetValue("SchemaName", dr["OWNER"].ToString());
                            }
                            else
                            {
                                trvDatabaseObjects.AppendNode(new object[] { dr["OWNER"].ToString() + "." + dr["NAME"].ToString(), "" }, aParentNode.Id, imgIndex, imgIndex, imgIndex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Loads the schema nodes under the Objects By Users root if they are not there yet; it
        /// finds the root by its text and removes the placeholder itself, so it also works when
        /// called outside an expansion.
        /// </summary>
        public void SearchUser()
        {
            try
            {
                // find the node
                TreeListNode rootNode = trvDatabaseObjects.FindNodeByFieldValue(TREE_FIELD_DATABSE_OBJECT, OBJECT_BY_USERS);

                //remove the node's blank child
                RemoveBlankChildNode(rootNode);
                // add data list to node
                if (!rootNode.HasChildren)
                {
                    AddChildNode(DBAccessHelper.Schemas, rootNode);
                }

            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Loads function nodes once: at level 0 all functions, otherwise only those of the schema
        /// above. The loaders for the other five categories follow the same shape.
        /// </summary>
        private void SearchFunction(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllFunctions(), aParentNode);
                    }
                    else
                    {
                        // The owner comes from the focused node's parent, so the caller must have
                        // focused aParentNode first, as BeforeExpand and
                        // AddObject_CalledByFilterForm both do.
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString(); // cutString = name
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllFunctionsByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void SearchMaterializedView(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllMaterializedViews(), aParentNode);
                    }
                    else
                    {
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllMaterializedViewsByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void SearchPackage(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllPackages(), aParentNode);
                    }
                    else
                    {
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllPackagesByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void SearchProcedure(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllProcedures(), aParentNode);
                    }
                    else
                    {
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllProceduresByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Cuts the current-user suffix from a user node's text by keeping everything before the
        /// first space, but only when the text contains the suffix; other text comes back
        /// unchanged. Schema names therefore must not contain spaces for this to yield the schema.
        /// </summary>
        private string CheckCurrentUserString(string aText)
        {
            if (aText.Contains(this.currentUserString))
            {
                string[] cutString = { " " };
                return aText.Split(cutString, StringSplitOptions.None)[0];
            }
            return aText;
        }

        private void SearchTrigger(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllTriggers(), aParentNode);
                    }
                    else
                    {
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllTriggersByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void SearchView(DevExpress.XtraTreeList.Nodes.TreeListNode aParentNode)
        {
            try
            {
                if (!aParentNode.HasChildren)
                {
                    if (aParentNode.Level == 0)
                    {
                        AddChildNode(DBAccessHelper.GetAllViews(), aParentNode);
                    }
                    else
                    {
                        string cutString = trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                        cutString = CheckCurrentUserString(cutString);
                        AddChildNode(DBAccessHelper.GetAllViewsByOwner(cutString), aParentNode);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// Encodes the focused node as a selection string according to its level. If no case
        /// matches, the unfilled format with its placeholders is returned, and the same happens
        /// after an error.
        /// </summary>
        private string BuildSelectedObjectString()
        {
            string ReturnText = SELECT_OBJECT_STRING_BASIC_FORMAT;

            try
            {
                string selectedNodeString = trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString();
                string selectedSchemaNameString;
                // SchemaName is set only on objects listed by bare name under a user's category;
                // elsewhere it is null and is read as empty.
                if (trvDatabaseObjects.FocusedNode.GetValue("SchemaName") == null)
                {
                    selectedSchemaNameString = string.Empty;
                }
                else
                {
                    selectedSchemaNameString = trvDatabaseObjects.FocusedNode.GetValue("SchemaName").ToString();
                }

                // A top-level category becomes every schema, that category, every name, e.g.
                // [ALL]ALL->CAT->ALL with ALL the wildcard text.
                if (trvDatabaseObjects.FocusedNode.Level == 0)
                {
                    for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                    {
                        if (selectedNodeString == StandardObjectsCategory_DisplayText[i].ToString())
                        {
                            ReturnText = BuildObjectString(SELECT_OBJECT_STRING_ALL, StandardObjectsCategory_DisplayText[i].ToString(), SELECT_OBJECT_STRING_ALL);
                            break;
                        }
                    }
                }
                else if (trvDatabaseObjects.FocusedNode.Level == 1)
                {
                    if (trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() != OBJECT_BY_USERS)
                    {
                        for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                        {
                            if (trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString())
                            {
                                if (selectedSchemaNameString == string.Empty)
                                {
                                    // An object under a top-level category shows as OWNER.NAME;
                                    // the text is split at the first dot, so HR.EMP_PROC becomes
                                    // schema HR and name EMP_PROC.
                                    ReturnText = BuildObjectString(selectedNodeString.Substring(0, selectedNodeString.IndexOf(".")), StandardObjectsCategory_DisplayText[i].ToString(), selectedNodeString.Substring(selectedNodeString.IndexOf(".") + 1));
                                }
                                else
                                {
                                    ReturnText = BuildObjectString(selectedSchemaNameString, StandardObjectsCategory_DisplayText[i].ToString(), selectedNodeString);
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A schema node under Objects By Users becomes that schema with every
                        // category and every name; the current-user suffix is removed inside
                        // BuildObjectString.
                        ReturnText = BuildObjectString(selectedNodeString, SELECT_OBJECT_STRING_ALL, SELECT_OBJECT_STRING_ALL);
                    }
                }
                else if (trvDatabaseObjects.FocusedNode.Level == 2)
                {

                    // A user's category node becomes that schema, that category and every name.
                    for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                    {
                        if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString())
                        {
                            ReturnText = BuildObjectString(
                                trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString(),
                                StandardObjectsCategory_DisplayText[i].ToString()
                                , SELECT_OBJECT_STRING_ALL);
                            break;
                        }
                    }
                }
                else if (trvDatabaseObjects.FocusedNode.Level == 3)
                {
                    // An object under a user's category takes its schema from the grandparent, its
                    // category from the parent and its name from its own text.
                    for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
                    {
                        if (trvDatabaseObjects.FocusedNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString())
                        {
                            ReturnText = BuildObjectString(trvDatabaseObjects.FocusedNode.ParentNode.ParentNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString(),
                                StandardObjectsCategory_DisplayText[i].ToString(),
                                trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString());
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return ReturnText;
        }

        /// <summary>
        /// Fills the four placeholders, using the user text stripped of the current-user suffix for
        /// both schema slots. On error the unfilled format is returned.
        /// </summary>
        private string BuildObjectString(string aUser, string aObjectType, string aObjectName)
        {
            string ReturnText = SELECT_OBJECT_STRING_BASIC_FORMAT;
            string UserString = aUser;

            try
            {
                UserString = CheckCurrentUserString(UserString);
                ReturnText = ReturnText.Replace(SELECT_OBJECT_STRING_SCAN_USING_SCHEMA, UserString);
                ReturnText = ReturnText.Replace(SELECT_OBJECT_STRING_DATABASE_OBJECT_SCHEMA, UserString);
                ReturnText = ReturnText.Replace(SELECT_OBJECT_STRING_DATABASE_OBJECT_CATEGORY, aObjectType);
                ReturnText = ReturnText.Replace(SELECT_OBJECT_STRING_DATABASE_OBJECT_NAME, aObjectName);
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }

            return ReturnText;
        }

        /// <summary>
        /// Handles names chosen in the filter dialog: finds the user's node, loads its category of
        /// the requested type, selects the matching objects and runs Add for each. The user node
        /// must already be in the tree, so the Objects By Users level has to be loaded beforehand;
        /// if it is not found, the failure is shown through the catch.
        /// </summary>
        public void AddObject_CalledByFilterForm(string aUser, string aObjectType, StringCollection aSelectedDBObjectsName)
        {
            try
            {
                TreeListNode UserNode;
                // The current schema's node carries the suffix, so the search text is built the
                // same way AddChildNode built it.
                if (aUser.ToUpper().Equals(DBAccessHelper.CurrentSchema.ToUpper()))
                {
                    UserNode = trvDatabaseObjects.FindNodeByFieldValue(TREE_FIELD_DATABSE_OBJECT, aUser + this.currentUserString);
                }
                else
                {
                    UserNode = trvDatabaseObjects.FindNodeByFieldValue(TREE_FIELD_DATABSE_OBJECT, aUser);
                }


                // aObjectType is a type value such as Procedure; its index chooses both the
                // category text to look for and the load call in the switch below.
                for (int i = 0; i < StandardObjectsCategory_Value.Length; i++)
                {
                    if (StandardObjectsCategory_Value[i].ToString() == aObjectType)
                    {
                        for (int j = 0; j < UserNode.Nodes.Count; j++)
                        {
                            if (UserNode.Nodes[j].HasAsParent(UserNode) && UserNode.Nodes[j].GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == StandardObjectsCategory_DisplayText[i].ToString())
                            {
                                TreeListNode CategoryNode = UserNode.Nodes[j];

                                // Focusing the category and removing its placeholder must come
                                // before the load, since the Search methods read the focused
                                // node's parent and skip nodes that already have children.
                                trvDatabaseObjects.SetFocusedNode(CategoryNode);
                                RemoveBlankChildNode(CategoryNode);
                                switch (i)
                                {
                                    case 0://Function
                                        SearchFunction(CategoryNode);
                                        break;
                                    case 1://MView
                                        SearchMaterializedView(CategoryNode);
                                        break;
                                    case 2://Package
                                        SearchPackage(CategoryNode);
                                        break;
                                    case 3://Procedure
                                        SearchProcedure(CategoryNode);
                                        break;
                                    case 4://Trigger
                                        SearchTrigger(CategoryNode);
                                        break;
                                    case 5://View
                                        SearchView(CategoryNode);
                                        break;
                                }
                                // The selection starts empty and grows with each match, so every
                                // Add walks all matches found so far; the primary key keeps
                                // earlier ones from being added twice.
                                trvDatabaseObjects.Selection.Clear();
                                foreach (string selectedObjectName in aSelectedDBObjectsName)
                                {
                                    for (int k = 0; k < CategoryNode.Nodes.Count; k++)
                                    {
                                        // Names are compared with the node text, which is the bare
                                        // object name for objects owned by that user.
                                        if (CategoryNode.Nodes[k].GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == selectedObjectName.ToString())
                                        {
                                            TreeListNode ObjectNode = CategoryNode.Nodes[k];

                                            if (ObjectNode.ParentNode == CategoryNode)
                                            {
                                                trvDatabaseObjects.Selection.Add(ObjectNode);
                                                trvDatabaseObjects.SetFocusedNode(ObjectNode);
                                            }
                                            btnAdd.PerformClick();
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Each read rebuilds the group from scratch and runs the database queries again.
        /// </summary>
        public CommonScanGroup AddGroupJob_DatabaseObject
        {
            get
            {
                return GetGroupScanJob_SelectedDatabaseObject();
            }
        }

        /// <summary>
        /// Turns every selection row into jobs. A wildcard schema queries each schema for the row's
        /// category, a wildcard category queries all six types for one schema, a wildcard name
        /// queries one type, and anything else is a single object. With IncludeDependents set, the
        /// dependency queries replace the plain ones. On error the message is shown and the jobs
        /// gathered so far are returned.
        /// </summary>
        private CommonScanGroup GetGroupScanJob_SelectedDatabaseObject()
        {
            // A new group per call; AddDatabaseObjectToGroup and IsDBObjectSelected both read this
            // field while the method runs.
            ReturnGroup = new CommonScanGroup();
            try
            {
                if (DatabaseObjectDataSet.Tables["tblSelectedObject"] != null)
                {
                    for (int i = 0; i < DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count; i++)
                    {
                        string strSelectedObjectString = DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["SelectedObject"].ToString();
                        string strObjectString_Schema = "";
                        string strObjectString_ObjectType = "";
                        string strObjectString_ObjectName = "";
                        StringCollection strDependObjectString_DependedSchema = null;
                        StringCollection strDependObjectString_DependedObjectType = null;
                        StringCollection strDependObjectString_DependedObjectName = null;

                        ExtractInfoFromObjectString(strSelectedObjectString, ref strObjectString_Schema, ref strObjectString_ObjectType, ref strObjectString_ObjectName);

                        // Only top-level category rows carry the wildcard schema; they expand to
                        // one query per row of DBAccessHelper.Schemas, using its ParsingUser
                        // column.
                        if (strObjectString_Schema == SELECT_OBJECT_STRING_ALL) // all schemas
                        {
                            System.Data.DataTable tSchemaTable = DBAccessHelper.Schemas;
                            for (int iSchemaIndex = 0; iSchemaIndex < tSchemaTable.Rows.Count; iSchemaIndex++)
                            {
                                DataTable tObjectDataTable;
                                if ((bool)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["IncludeDependents"] == true)//dependent
                                {
                                    tObjectDataTable = SearchDatabaseObjectDependencyObject(tSchemaTable.Rows[iSchemaIndex]["ParsingUser"].ToString(), strObjectString_ObjectType);
                                }
                                else
                                {
                                    tObjectDataTable = SearchDatabseObject(tSchemaTable.Rows[iSchemaIndex]["ParsingUser"].ToString(), strObjectString_ObjectType);
                                }

                                for (int iJobIndex = 0; iJobIndex < tObjectDataTable.Rows.Count; iJobIndex++)
                                {
                                    AddDatabaseObjectToGroup(tObjectDataTable.Rows[iJobIndex]["OWNER"].ToString(),
                                        tObjectDataTable.Rows[iJobIndex]["TYPE"].ToString(),
                                        tObjectDataTable.Rows[iJobIndex]["NAME"].ToString());
                                }
                            }
                        }
                        else if (strObjectString_ObjectType == SELECT_OBJECT_STRING_ALL)// all object types
                        {
                            // A whole-schema row: every category type is queried for that one
                            // schema.
                            for (int iObjCatIndex = 0; iObjCatIndex < StandardObjectsCategory_Value.Length; iObjCatIndex++)
                            {
                                DataTable tObjectDataTable;
                                if ((bool)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["IncludeDependents"] == true)//dependent
                                {
                                    tObjectDataTable = SearchDatabaseObjectDependencyObject(strObjectString_Schema, StandardObjectsCategory_Value[iObjCatIndex].ToString());
                                }
                                else
                                {
                                    tObjectDataTable = SearchDatabseObject(strObjectString_Schema, StandardObjectsCategory_Value[iObjCatIndex].ToString());
                                }

                                for (int iJobIndex = 0; iJobIndex < tObjectDataTable.Rows.Count; iJobIndex++)
                                {
                                    AddDatabaseObjectToGroup(tObjectDataTable.Rows[iJobIndex]["OWNER"].ToString(),
                                        tObjectDataTable.Rows[iJobIndex]["TYPE"].ToString(),
                                        tObjectDataTable.Rows[iJobIndex]["NAME"].ToString());
                                }
                            }
                        }
                        else if (strObjectString_ObjectName == SELECT_OBJECT_STRING_ALL) // all object names
                        {
                            // A schema's category row: one query for that schema and type.
                            DataTable tObjectDataTable;
                            if ((bool)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["IncludeDependents"] == true)//dependent
                            {
                                tObjectDataTable = SearchDatabaseObjectDependencyObject(strObjectString_Schema, strObjectString_ObjectType);
                            }
                            else
                            {

                                tObjectDataTable = SearchDatabseObject(strObjectString_Schema, strObjectString_ObjectType);
                            }

                            for (int iJobIndex = 0; iJobIndex < tObjectDataTable.Rows.Count; iJobIndex++)
                            {
                                AddDatabaseObjectToGroup(tObjectDataTable.Rows[iJobIndex]["OWNER"].ToString(),
                                    tObjectDataTable.Rows[iJobIndex]["TYPE"].ToString(),
                                    tObjectDataTable.Rows[iJobIndex]["NAME"].ToString());
                            }
                        }
                        else // single object
                        {
                            // For one object with dependents, the dependency helper fills three
                            // parallel collections of schema, type and name, walked together up to
                            // the schema count; entries typed TABLE are not made into jobs.
                            if ((bool)DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows[i]["IncludeDependents"] == true)//dependent
                            {
                                using (var tDependObjects = new GetDatabaseObjectDependency(DBAccessHelper))
                                {
                                    tDependObjects.GetDatabaseObjectDependencyString_SingleInputDatabaseObject(strObjectString_Schema, strObjectString_ObjectType, strObjectString_ObjectName,
                                        ref strDependObjectString_DependedSchema, ref strDependObjectString_DependedObjectType, ref strDependObjectString_DependedObjectName);

                                    for (int iJobIndex = 0; iJobIndex < strDependObjectString_DependedSchema.Count; iJobIndex++)
                                    {
                                        // skip tables
                                        if (strDependObjectString_DependedObjectType[iJobIndex] != "TABLE")
                                        {
                                            AddDatabaseObjectToGroup(strDependObjectString_DependedSchema[iJobIndex],
                                                strDependObjectString_DependedObjectType[iJobIndex],
                                                strDependObjectString_DependedObjectName[iJobIndex]);
                                        }
                                    }
                                }
                            }
                            else // not dependent
                            {
                                AddDatabaseObjectToGroup(strObjectString_Schema, strObjectString_ObjectType, strObjectString_ObjectName);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return ReturnGroup;
        }

        /// <summary>
        /// Adds one Object job unless the group already has one with the same schema, subtype and
        /// name. The type is matched whole first and then word by word, so PACKAGE BODY falls back
        /// to PACKAGE and lands on the same Package subtype as the package itself; a type matching
        /// no word stays Unknown.
        /// </summary>
        private void AddDatabaseObjectToGroup(string ObjectString_Schema, string ObjectString_ObjectType, string ObjectString_ObjectName)
        {
            TCommonScanJobSubType DemandJobSubType = GetJobSubType(ObjectString_ObjectType);
            if (DemandJobSubType == TCommonScanJobSubType.Unknown)
            {
                string[] types = ObjectString_ObjectType.Split(' ');
                foreach (var type in types)
                {
                    DemandJobSubType = GetJobSubType(type);
                    if (DemandJobSubType != TCommonScanJobSubType.Unknown)
                    {
                        break;
                    }
                }
            }

            // Wildcard rows and dependency lists can reach the same object more than once, so this
            // check keeps one job per schema, subtype and name.
            if (IsDBObjectSelected(ObjectString_Schema, DemandJobSubType, ObjectString_ObjectName) == false)
            {
                CommonScanJob tSingleScanJob = new CommonScanJob();
                tSingleScanJob.JobID = -1;
                tSingleScanJob.ParsingSchema = ObjectString_Schema;
                // Executing schema: an empty lookup value means Default, which is the exec
                // connection's current schema when that connection has a profile string and
                // otherwise the object's own schema; any other value is used as chosen.
                if (string.IsNullOrWhiteSpace(lkpParsingUserEXE.EditValue.ToString()))
                {
                    if (!string.IsNullOrWhiteSpace(DBAccessHelper_Exec.ConnProfileStr))
                    {
                        tSingleScanJob.ParsingSchemaEXE = DBAccessHelper_Exec.CurrentSchema;
                    }
                    else
                    {
                        tSingleScanJob.ParsingSchemaEXE = tSingleScanJob.ParsingSchema;
                    }
                }
                else
                {
                    tSingleScanJob.ParsingSchemaEXE = lkpParsingUserEXE.EditValue.ToString();
                }
                tSingleScanJob.PathORSchema = ObjectString_Schema;
                tSingleScanJob.JobType = TCommonScanJobType.Object;
                tSingleScanJob.JobSubType = DemandJobSubType;
                tSingleScanJob.Name = ObjectString_ObjectName;
                tSingleScanJob.EliminSQL = 0;
                ReturnGroup.CommonScanJobs.Add(tSingleScanJob);
            }
        }

        /// <summary>
        /// Decodes a selection string by splitting on the separators: [HR]HR-&gt;CAT-&gt;EMP_PROC
        /// yields "", "HR", "HR", CAT, "EMP_PROC", so index 1 is the schema, 3 the category text
        /// and 4 the name. The category text is turned into a type value, or the wildcard when it
        /// maps to none.
        /// </summary>
        private void ExtractInfoFromObjectString(string ObjectString, ref string ObjectString_Schema, ref string ObjectString_ObjectType, ref string ObjectString_ObjectName)
        {
            try
            {
                string[] cuttingString = { SELECT_OBJECT_STRING_BLANKET_OPEN, SELECT_OBJECT_STRING_BLANKET_CLOSE, SELECT_OBJECT_STRING_POINTER, SELECT_OBJECT_STRING_POINTER };
                string[] tempString = ObjectString.Split(cuttingString, StringSplitOptions.None);
                ObjectString_Schema = tempString[1];
                ObjectString_ObjectType = ConvertObjectDisplayTextToObjectTypeValue(tempString[3]);
                ObjectString_ObjectName = tempString[4];
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Maps category display text to its type value, e.g. the Procedures text to Procedure;
        /// unknown text, including the wildcard itself, returns the wildcard.
        /// </summary>
        private string ConvertObjectDisplayTextToObjectTypeValue(string aDisplayText)
        {
            string ReturnValue = string.Empty;

            for (int i = 0; i < StandardObjectsCategory_DisplayText.Length; i++)
            {
                if (StandardObjectsCategory_DisplayText[i].ToString() == aDisplayText)
                {
                    ReturnValue = StandardObjectsCategory_Value[i];
                }
            }
            if (ReturnValue == string.Empty)
            {
                ReturnValue = SELECT_OBJECT_STRING_ALL;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Compares case-insensitively, so database type strings such as FUNCTION or MATERIALIZED
        /// VIEW match the type values; anything else returns Unknown.
        /// </summary>
        private TCommonScanJobSubType GetJobSubType(string aObjectType)
        {
            TCommonScanJobSubType Schema_JobSubType = TCommonScanJobSubType.Unknown;
            try
            {
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[0], StringComparison.InvariantCultureIgnoreCase))//function
                    return TCommonScanJobSubType.Function;
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[1], StringComparison.InvariantCultureIgnoreCase))//materialized view
                    return TCommonScanJobSubType.MView;
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[2], StringComparison.InvariantCultureIgnoreCase))//package
                    return TCommonScanJobSubType.Package;
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[3], StringComparison.InvariantCultureIgnoreCase))//Procedure
                    return TCommonScanJobSubType.Procedure;
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[4], StringComparison.InvariantCultureIgnoreCase))//Trigger
                    return TCommonScanJobSubType.Trigger;
                if (string.Equals(aObjectType, StandardObjectsCategory_Value[5], StringComparison.InvariantCultureIgnoreCase))//View
                    return TCommonScanJobSubType.View;
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return Schema_JobSubType;
        }

        /// <summary>
        /// Runs the by-owner query for one type value; an unknown type returns an empty table, so
        /// callers add nothing for it.
        /// </summary>
        private DataTable SearchDatabseObject(string aSchema, string aObjectType)
        {
            System.Data.DataTable tObjectDataTable = new System.Data.DataTable();
            try
            {
                if (aObjectType == StandardObjectsCategory_Value[0].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllFunctionsByOwner(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[1].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllMaterializedViewsByOwner(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[2].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllPackagesByOwner(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[3].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllProceduresByOwner(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[4].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllTriggersByOwner(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[5].ToString())
                {
                    tObjectDataTable = DBAccessHelper.GetAllViewsByOwner(aSchema);
                }

            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return tObjectDataTable;
        }

        /// <summary>
        /// Runs the dependency query for one type value; unlike the plain search, an unknown type
        /// returns null.
        /// </summary>
        private DataTable SearchDatabaseObjectDependencyObject(string aSchema, string aObjectType)
        {
            try
            {
                if (aObjectType == StandardObjectsCategory_Value[0].ToString())
                {
                    return DBAccessHelper.SearchFunctionDependencyObjects(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[1].ToString())
                {
                    return DBAccessHelper.SearchMaterializedViewDependencyObjects(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[2].ToString())
                {
                    return DBAccessHelper.SearchPackageDependencyObjects(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[3].ToString())
                {
                    return DBAccessHelper.SearchProcDependencyObjects(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[4].ToString())
                {
                    return DBAccessHelper.SearchTriggerDependencyObjects(aSchema);
                }
                else if (aObjectType == StandardObjectsCategory_Value[5].ToString())
                {
                    return DBAccessHelper.SearchViewDependencyObjects(aSchema);
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return null;
        }

        /// <summary>
        /// Linear scan of the jobs built so far, comparing schema and name as exact strings and
        /// subtype by value.
        /// </summary>
        private bool IsDBObjectSelected(string aDependedSchema, TCommonScanJobSubType aAssignJobSubType, string aDependedObjectName)
        {
            bool ReturnBool = false;
            try
            {
                if (ReturnGroup != null)
                {
                    for (int i = 0; i < ReturnGroup.CommonScanJobs.Count; i++)
                    {
                        if (ReturnGroup.CommonScanJobs[i].ParsingSchema.ToString() == aDependedSchema
                            && ReturnGroup.CommonScanJobs[i].JobSubType == aAssignJobSubType
                            && ReturnGroup.CommonScanJobs[i].Name.ToString() == aDependedObjectName)
                        {
                            ReturnBool = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage.Error(ex.Message, System.Windows.Forms.MessageBoxButtons.OK);
            }
            return ReturnBool;
        }
        #endregion

        #region CONTROL API
        /// <summary>
        /// Returns the control to its starting state: all nodes, selection rows and category flags
        /// go, then the seven top-level nodes are rebuilt. Does nothing when the tree is already
        /// empty.
        /// </summary>
        public void ResetDatabaseObjectCtrl()
        {
            if (this.trvDatabaseObjects.Nodes.Count > 0)
            {
                //! remove all Nodes and node's list
                this.trvDatabaseObjects.Nodes.Clear();

                //Add clear Table for NodeA
                this.DatabaseObjectDataSet.Clear();
                // Clearing the flags with the rows matters, since a stale flag would keep Add
                // refusing that category after the reset.
                Array.Clear(IsSelectedStandardObjectsCategory_DisplayText, 0, IsSelectedStandardObjectsCategory_DisplayText.Length);

                //! add root node
                this.AddRootNode();
            }
        }

        /// <summary>
        /// Enables or disables every direct child, then corrects the two buttons: Add stays off on
        /// the Objects By Users root, and Remove needs both a table row and a selected grid row.
        /// </summary>
        public void EnableUserControl(bool aIsEnable)
        {
            for (int i = 0; i < this.Controls.Count; i++)
                this.Controls[i].Enabled = aIsEnable;
            if (trvDatabaseObjects.FocusedNode != null)
            {
                if (trvDatabaseObjects.FocusedNode.GetValue(TREE_FIELD_DATABSE_OBJECT).ToString() == OBJECT_BY_USERS)
                {
                    btnAdd.Enabled = false;
                }
                else
                {
                    btnAdd.Enabled = aIsEnable;
                }
            }
            if (DatabaseObjectDataSet.Tables["tblSelectedObject"] != null)
            {
                if (DatabaseObjectDataSet.Tables["tblSelectedObject"].Rows.Count > 0 && gridView1.SelectedRowsCount > 0)
                {
                    btnRemove.Enabled = aIsEnable;
                }
                else
                {
                    btnRemove.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Visibility and enabled state of the connection label are switched together.
        /// </summary>
        public void IsLblSelectConnectionVisible(bool aIsVisible)
        {
            lblSelectConnection.Visible = aIsVisible;
            lblSelectConnection.Enabled = aIsVisible;
        }
        #endregion

        #region gridView1
        /// <summary>
        /// Clicks on a data row, not on a column header, refresh Remove; a double-click on a row
        /// removes the selected rows through the Remove handler.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hi = gridView1.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));

            if (!hi.InColumn && hi.InRow)
            {
                UpdateButtonEnableStatus();
                if ((e.Clicks == 2) && (btnRemove.Enabled == true))
                {
                    btnRemove.PerformClick();
                }
            }
        }
        #endregion

        #region EXE Parinsing user
        /// <summary>
        /// the DB no authority, become default value
        /// </summary>
        private void InitParsingUserEXEDropDownList_Default()
        {
            // all schema
            DataTable dt = new DataTable();
            // Fills the lookup with just the Default entry, whose value is empty, and shows it
            // grey; used at load so nothing is queried until the list is opened.
            dt.Columns.Add("ParsingUser");
            dt.Columns.Add("ParsingUser_Display");

            lkpParsingUserEXE.Properties.DataSource = dt;

            DataRow dr = dt.NewRow();
            dr["ParsingUser"] = String.Empty;
            dr["ParsingUser_Display"] = rsOracleCommon.Default;
            dt.Rows.Add(dr);
            lkpParsingUserEXE.EditValue = String.Empty;

            lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
            lkpParsingUserEXE.Properties.DisplayMember = lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
            lkpParsingUserEXE.Properties.ValueMember = lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
            lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Init  Parinsing user EXE Drop-Down List
        /// </summary>
        public void InitParsingUserEXEDropDownList()
        {
            // Rebuilds the list on every popup: Default first, then each schema of the exec
            // connection when it is reachable. The previous value is saved and restored
            // afterwards; if it is no longer in the list the shown text is empty and the value
            // falls back to Default.
            string bakCurrentValue = string.Empty;
            if (lkpParsingUserEXE.EditValue != null)
            {
                bakCurrentValue = (string)lkpParsingUserEXE.EditValue;
            }

            // all schema
            DataTable dt = new DataTable();
            dt.Columns.Add("ParsingUser");
            dt.Columns.Add("ParsingUser_Display");

            lkpParsingUserEXE.Properties.DataSource = dt;

            DataRow dr = dt.NewRow();
            dr["ParsingUser"] = String.Empty;
            dr["ParsingUser_Display"] = rsOracleCommon.Default;
            dt.Rows.Add(dr);

            if (DBAccessHelper_Exec.CheckConnection())
            {
                System.Data.DataTable tSchemaTable = DBAccessHelper_Exec.Schemas;
                if (tSchemaTable != null)
                {
                    for (int iSchemaIndex = 0; iSchemaIndex < tSchemaTable.Rows.Count; iSchemaIndex++)
                    {
                        dr = dt.NewRow();
                        dr["ParsingUser"] = tSchemaTable.Rows[iSchemaIndex]["ParsingUser"].ToString();
                        dr["ParsingUser_Display"] = tSchemaTable.Rows[iSchemaIndex]["ParsingUser"].ToString();
                        dt.Rows.Add(dr);
                    }
                }
            }

            lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
            lkpParsingUserEXE.Properties.DisplayMember = lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
            lkpParsingUserEXE.Properties.ValueMember = lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;

            lkpParsingUserEXE.EditValue = bakCurrentValue;
            if (lkpParsingUserEXE.Text == string.Empty)
            {
                lkpParsingUserEXE.EditValue = string.Empty;
            }

            // Grey marks the Default choice; the switch back to black is left to the
            // EditValueChanged handler.
            if ((string)lkpParsingUserEXE.EditValue == string.Empty)
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }

        }

        /// <summary>
        /// Grey for Default, whose value is the empty string, and black for a named schema.
        /// </summary>
        private void lkpParsingUserEXE_EditValueChanged(object sender, EventArgs e)
        {
            if (lkpParsingUserEXE.EditValue.ToString() == string.Empty)
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
            }
            else
            {
                lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Black;
            }
        }
        #endregion

        #region UserControl Event
        /// <summary>
        /// Refreshing right before the drop-down opens keeps the schema list current without
        /// querying at load.
        /// </summary>
        private void lkpParsingUserEXE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.InitParsingUserEXEDropDownList();
        }
        #endregion

        /// <summary>
        /// The executing-schema panel is shown only in queue mode, where it starts on Default; the
        /// grid's shared popup menu is attached in either mode.
        /// </summary>
        private void ucAddJobWizardDatabaseObjectsCtrl_Load(object sender, EventArgs e)
        {
            vsFlowLayoutPanel1.Visible = this.FIsQueueMode;
            if (this.FIsQueueMode)
            {
                lblSchemaEXE.Visible = true;
                lkpParsingUserEXE.Visible = true;

                this.InitParsingUserEXEDropDownList_Default();
            }

            TCommonPopupActions.GridView.AttachMenu(this.barManager1, this.pumSelectedObjects, this.gridView1);
        }
        /// <summary>
        /// Shows a tooltip naming the invalid type while the pointer is over a node with one of the
        /// forbid pictures, and hides it anywhere else.
        /// </summary>
        private void trvDatabaseObjects_MouseMove(object sender, MouseEventArgs e)
        {
            var tree = (sender as TreeList);
            var hi = tree.CalcHitInfo(new Point(e.X, e.Y));
            if (hi.Node != null)
            {
                // The state picture chosen in AddChildNode is the only record of an object's
                // invalid status, so the tooltip is derived from it.
                int imagIndex = hi.Node.StateImageIndex;
                if (imagIndex == Function_Forbid
                    || imagIndex == Procedure_Forbid
                    || imagIndex == Trigger_Forbid
                    || imagIndex == View_Forbid)
                {
                    string forbidText = string.Empty;

                    switch (imagIndex)
                    {
                        case Function_Forbid:
                            forbidText = rsOracleCommon.InvalidFunction;
                            break;
                        case Procedure_Forbid:
                            forbidText = rsOracleCommon.InvalidProcedure;
                            break;
                        case Trigger_Forbid:
                            forbidText = rsOracleCommon.InvalidTrigger;
                            break;
                        case View_Forbid:
                            forbidText = rsOracleCommon.InvalidView;
                            break;
                    }

                    // Returning here keeps the hint from being hidden again on the same move.
                    toolTip.ShowHint(forbidText);

                    return;
                }
            }

            toolTip.HideHint();
        }

        /// <summary>
        /// Lookup layouts are stored per module as the module name followed by this file name.
        /// </summary>
        private const string FileDefaultXML = "DatabaseObjects.xml";
        private TOracleCommon.Layouts FCurrentModule;

        [Browsable(true), Category("Layout"), Description("Save layout by the module name, except the module name is None."),
        DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            set
            {
                FCurrentModule = value;

                // Outside design mode, a module other than None gets its own layout file for the
                // lookup; None turns layout use off and clears the file name and resource manager.
                if (!this.DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        lkpParsingUserEXE.LayoutFileName = FCurrentModule + FileDefaultXML;
                    }
                    else
                    {
                        lkpParsingUserEXE.UseLayout = false;
                        lkpParsingUserEXE.LayoutFileName = string.Empty;
                        lkpParsingUserEXE.LayoutResourceManager = null;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the dialog's layout for the module, then deletes this control's lookup layout
        /// file and returns the result of that deletion.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            frmAddDatabaseObjects.ResetDefaultLayout(aModule);
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + FileDefaultXML);
        }

        /// <summary>
        /// Applies a custom font to the three data-showing parts: grid, tree and lookup.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            gridView1.UseCustomFont(type, font);
            trvDatabaseObjects.UseCustomFont(type, font);
            lkpParsingUserEXE.UseCustomFont(type, font);
        }

        /// <summary>
        /// The grid takes a Tab stop only when it has rows to move through.
        /// </summary>
        private void gridView1_RowCountChanged(object sender, EventArgs e)
        {
            if (this.gridView1.RowCount > 0) gridView1.GridControl.TabStop = true;
            else gridView1.GridControl.TabStop = false;
        }

        /// <summary>
        /// Passes the tree and key data to the shared keyboard-scroll helper.
        /// </summary>
        private void trvDatabaseObjects_KeyDown(object sender, KeyEventArgs e)
        {
            MessageBox.VPAT.HandleKeyScroll(this.trvDatabaseObjects, e.KeyData);
        }

        /// <summary>
        /// Shows pumSelectedObjects for the grid at the mouse position through the shared popup
        /// actions.
        /// </summary>
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSelectedObjects, Control.MousePosition, false, false);
        }
    }
}
