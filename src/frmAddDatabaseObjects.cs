/*
 * A dialog for picking database objects by schema, object type and name filter, then handing the
 * chosen names to the owning wizard control. The constructor fills the schema lookup from the
 * access helper's schema table, fills the object-type lookup from two index-aligned arrays, and
 * sets the filter to "%". On Load the first object type is selected, which fires the type lookup's
 * change handler and runs the first search. After that, changing either lookup, clicking refresh
 * or toggling the exclude checkbox runs GetDatabaseObject again. OK passes the schema, the type
 * key and the selected names to the owning control, and CurrentModule chooses the layout files
 * that ResetDefaultLayout deletes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using System.Collections.Specialized;

namespace Quest.Tuning.Oracle.Common
{
    public class frmAddDatabaseObjects : BaseXtraForm
    {     
        #region Designer variables
        /// <summary>
        /// The owning wizard control, set by the constructor; btnOK_Click calls SearchUser and then
        /// AddObject_CalledByFilterForm on it.
        /// </summary>
        private ucAddJobWizardDatabaseObjectsCtrl DatabaseObjectCtrl;
        private DevExpressLookUpEdit lkpObjectType;
        private TextEdit edtFilter;
        private SimpleButton btnRefresh;
        private CheckEdit chkExcludeFilter;
        private ImageList DatabaseObjectmageList;
        private DevExpressLookUpEdit lkpParsingUser;
        /// <summary>
        /// This designer dataset holds one table with a single DatabaseObjectName column and is the
        /// list's first data source; GetDatabaseObject replaces it with each search result table.
        /// </summary>
        private DataSet DatabaseObjectFormDataSet;
        private DataTable tbFilteredDatabaseObject;
        private DataColumn AvailableInspector;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ListBoxControl lstDatabaseObjects;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the connection check, the schema table, the current schema and the object
        /// searches; it must be assigned before InitParsingUserDropDownList runs.
        /// </summary>
        private TDBAccessHelper FDBAccessHelper;
        /// <summary>
        /// Suffix for the lookup layout file names, built as module name + sub-name + this suffix,
        /// e.g. a module X gives "XParsingUserAddDatabaseObjects.xml".
        /// </summary>
        private const string FileDefaultXML = "AddDatabaseObjects.xml";

        /// <summary>
        /// Display captions for the object-type lookup, index-aligned with
        /// StandardObjectsType_NonDisplayText; both arrays must keep the same length and order.
        /// </summary>
        private string[] StandardObjectsType_DisplayText = new string[]{
                                                                           rsOracleCommon.Function,
                                                                           rsOracleCommon.MaterializedView,
                                                                           rsOracleCommon.Package,
                                                                           rsOracleCommon.Procedure,
                                                                           rsOracleCommon.Trigger,
                                                                           rsOracleCommon.View
                                                                       };
        /// <summary>
        /// Keys stored as the object-type lookup's value; GetDatabaseObject maps them to
        /// TScannableObjectTypes by position (0 Function through 5 View), so reordering breaks that
        /// mapping.
        /// </summary>
        private string[] StandardObjectsType_NonDisplayText = new string[]{
                                                                           "Function",
                                                                           "Materialized View",
                                                                           "Package",
                                                                           "Procedure",
                                                                           "Trigger",
                                                                           "View"
                                                                       };
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        /// <summary>
        /// None means no layout file is used for the two lookups; see CurrentModule.
        /// </summary>
        TOracleCommon.Layouts FCurrentModule = TOracleCommon.Layouts.None;

        #endregion

        /// <summary>
        /// The fields are assigned before InitializeComponent because the Init methods need
        /// FDBAccessHelper. The Init methods run after it because they fill controls it creates.
        /// Preselecting the schema fires lkpParsingUser_EditValueChanged, but no search runs yet
        /// because the object type is still null.
        /// </summary>
        public frmAddDatabaseObjects(
            ucAddJobWizardDatabaseObjectsCtrl aDatabaseObjectCtrl,
            TDBAccessHelper aDBAccessHelper)
        {
            DatabaseObjectCtrl = aDatabaseObjectCtrl;
            FDBAccessHelper = aDBAccessHelper;
            InitializeComponent();
            InitParsingUserDropDownList();
            InitObjectTypeDropDownList();
            InitFilter();

            // Font changes arrive through UseCustomFont; Dispose removes this subscription.
            CustomFontUtil.Subscribe(CustomFontUserType.GridView, this);
        }
        /// <summary>
        /// Applies one font to both lookups, their drop-downs, the filter box and the list; the
        /// IsDisposed check skips callbacks that arrive after disposal.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            if (!IsDisposed)
            {
                lkpParsingUser.Font = lkpObjectType.Font = lkpParsingUser.Properties.AppearanceDropDown.Font =
                    lkpObjectType.Properties.AppearanceDropDown.Font = edtFilter.Font = lstDatabaseObjects.Font = font;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes whatever the disposing flag, so the font service stops calling back
            // before the controls are released.
            CustomFontUtil.Unsubscribe(this);
            if(disposing)
                if(components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: table rows 0 to 5 hold schema, object type, filter with refresh in
        /// column 2, exclude checkbox, the list spanning three columns, and the OK/Cancel panel.
        /// The Display/ValueMember set here for lkpObjectType are overwritten in
        /// InitObjectTypeDropDownList.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddDatabaseObjects));
            this.lkpObjectType = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.edtFilter = new DevExpress.XtraEditors.TextEdit();
            this.chkExcludeFilter = new DevExpress.XtraEditors.CheckEdit();
            this.DatabaseObjectFormDataSet = new System.Data.DataSet();
            this.tbFilteredDatabaseObject = new System.Data.DataTable();
            this.AvailableInspector = new System.Data.DataColumn();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.DatabaseObjectmageList = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lstDatabaseObjects = new DevExpress.XtraEditors.ListBoxControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lkpObjectType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseObjectFormDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilteredDatabaseObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDatabaseObjects)).BeginInit();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lkpObjectType
            // 
            resources.ApplyResources(this.lkpObjectType, "lkpObjectType");
            this.tableLayoutPanel1.SetColumnSpan(this.lkpObjectType, 2);
            this.lkpObjectType.Name = "lkpObjectType";
            // 
            // 
            // 
            this.lkpObjectType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpObjectType.Properties.Buttons"))))});
            this.lkpObjectType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpObjectType.Properties.Columns"), resources.GetString("lkpObjectType.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpObjectType.Properties.Columns2"), resources.GetString("lkpObjectType.Properties.Columns3"), ((int)(resources.GetObject("lkpObjectType.Properties.Columns4"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpObjectType.Properties.Columns5"))), resources.GetString("lkpObjectType.Properties.Columns6"), ((bool)(resources.GetObject("lkpObjectType.Properties.Columns7"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpObjectType.Properties.Columns8"))))});
            this.lkpObjectType.Properties.DisplayMember = "ObjectType";
            this.lkpObjectType.Properties.NullText = resources.GetString("lkpObjectType.Properties.NullText");
            this.lkpObjectType.Properties.ShowHeader = false;
            this.lkpObjectType.Properties.ValueMember = "ObjectType_NonDisplay";
            this.lkpObjectType.EditValueChanged += new System.EventHandler(this.lkpObjectType_EditValueChanged);
            // 
            // edtFilter
            // 
            resources.ApplyResources(this.edtFilter, "edtFilter");
            this.edtFilter.Name = "edtFilter";
            // 
            // chkExcludeFilter
            // 
            resources.ApplyResources(this.chkExcludeFilter, "chkExcludeFilter");
            this.tableLayoutPanel1.SetColumnSpan(this.chkExcludeFilter, 2);
            this.chkExcludeFilter.Name = "chkExcludeFilter";
            this.chkExcludeFilter.Properties.AutoWidth = true;
            this.chkExcludeFilter.Properties.Caption = resources.GetString("chkExcludeFilter.Properties.Caption");
            this.chkExcludeFilter.CheckedChanged += new System.EventHandler(this.chkExcludeFilter_CheckedChanged);
            // 
            // DatabaseObjectFormDataSet
            // 
            this.DatabaseObjectFormDataSet.DataSetName = "DatabaseObjectFormDataSet";
            this.DatabaseObjectFormDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tbFilteredDatabaseObject});

            this.tbFilteredDatabaseObject.Columns.AddRange(new System.Data.DataColumn[] {
            this.AvailableInspector});
            this.tbFilteredDatabaseObject.TableName = "tbFilteredDatabaseObject";
            // 
            // AvailableInspector
            // 
            this.AvailableInspector.Caption = "";
            this.AvailableInspector.ColumnName = "DatabaseObjectName";
            // 
            // toolTipController1
            // 
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lkpParsingUser
            // 
            resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
            this.tableLayoutPanel1.SetColumnSpan(this.lkpParsingUser, 2);
            this.lkpParsingUser.Name = "lkpParsingUser";
            // 
            // 
            // 
            this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons"))))});
            this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1"), ((int)(resources.GetObject("lkpParsingUser.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpParsingUser.Properties.Columns3"))), resources.GetString("lkpParsingUser.Properties.Columns4"), ((bool)(resources.GetObject("lkpParsingUser.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpParsingUser.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkpParsingUser.Properties.Columns7"))))});
            this.lkpParsingUser.Properties.DropDownRows = 10;
            this.lkpParsingUser.Properties.NullText = resources.GetString("lkpParsingUser.Properties.NullText");
            this.lkpParsingUser.Properties.ShowHeader = false;
            this.lkpParsingUser.EditValueChanged += new System.EventHandler(this.lkpParsingUser_EditValueChanged);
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
            // btnRefresh
            // 
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.ImageList = this.DatabaseObjectmageList;
            this.btnRefresh.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // DatabaseObjectmageList
            // 
            this.DatabaseObjectmageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("DatabaseObjectmageList.ImageStream")));
            this.DatabaseObjectmageList.TransparentColor = System.Drawing.Color.Transparent;
            this.DatabaseObjectmageList.Images.SetKeyName(0, "qso_Refresh.png");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.edtFilter, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lkpObjectType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lkpParsingUser, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkExcludeFilter, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lstDatabaseObjects, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lstDatabaseObjects
            // 
            resources.ApplyResources(this.lstDatabaseObjects, "lstDatabaseObjects");
            this.tableLayoutPanel1.SetColumnSpan(this.lstDatabaseObjects, 3);
            this.lstDatabaseObjects.DataSource = this.DatabaseObjectFormDataSet;
            this.lstDatabaseObjects.HorizontalScrollbar = true;
            this.lstDatabaseObjects.Name = "lstDatabaseObjects";
            this.lstDatabaseObjects.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstDatabaseObjects.ToolTipController = this.toolTipController1;
            this.lstDatabaseObjects.SelectedValueChanged += new System.EventHandler(this.lstDatabaseObjects_SelectedValueChanged);
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.tableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 3);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOK);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmAddDatabaseObjects";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "frmAddDatabaseObjects";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmAddDatabaseObjects
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmAddDatabaseObjects";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmAddDatabaseObjects_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lkpObjectType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DatabaseObjectFormDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFilteredDatabaseObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstDatabaseObjects)).EndInit();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Forwards the selection only when at least one list item is selected; otherwise it just
        /// closes. Because btnOK carries DialogResult.OK, the dialog result is OK either way.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (-1 != lstDatabaseObjects.SelectedIndex)
                {
                    // SearchUser is called on the owning control before the selected objects are
                    // added to it.
                    DatabaseObjectCtrl.SearchUser();
                    var lst = new StringCollection();
                    foreach (int id in lstDatabaseObjects.SelectedIndices)
                    {
                        // The item text comes from the list's DisplayMember, which
                        // GetDatabaseObject sets to the result's NAME column, so each entry is an
                        // object name.
                        lst.Add(lstDatabaseObjects.GetItemText(id));
                    }
                    // The schema and type key are trimmed; the type key is the non-display value,
                    // e.g. "Materialized View", not the localized caption.
                    DatabaseObjectCtrl.AddObject_CalledByFilterForm(
                        lkpParsingUser.EditValue.ToString().Trim(),
                        lkpObjectType.EditValue.ToString().Trim(),
                        lst);
                }
                Close();
            }
            catch(Exception ex)
            {
                // On an error, Close is skipped and the dialog stays open behind the message.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Builds a two-column table (caption, key) and binds it as the lookup's source; e.g. row 2
        /// holds rsOracleCommon.Package as caption and "Package" as value.
        /// </summary>
        private void InitObjectTypeDropDownList()
        {
            try
            {
                var dt = new DataTable();
                dt.Columns.Add("ObjectType");
                dt.Columns.Add("ObjectType_NonDisplay");
                lkpObjectType.Properties.DataSource = dt;

                lkpObjectType.Properties.ValueMember = dt.Columns["ObjectType_NonDisplay"].ColumnName;
                lkpObjectType.Properties.DisplayMember = dt.Columns["ObjectType"].ColumnName;

                // The loop runs over the display array and indexes the key array with the same i.
                for(int i = 0;i < StandardObjectsType_DisplayText.Length;i++)
                {
                    DataRow dr = dt.NewRow();
                    dr["ObjectType"] = StandardObjectsType_DisplayText[i];
                    dr["ObjectType_NonDisplay"] = StandardObjectsType_NonDisplayText[i];
                    dt.Rows.Add(dr);
                }

            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void InitFilter()
        {
            try
            {
                // This text is passed as filterValue to SearchObjects whenever the exclude
                // checkbox is unchecked.
                edtFilter.Text = "%";
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// An empty ParsingUser table is bound first, so the lookup has a source even when the
        /// connection check fails or Schemas is null. Each schema row is then copied in.
        /// </summary>
        private void InitParsingUserDropDownList()
        {
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("ParsingUser");
                lkpParsingUser.Properties.DataSource = dt;
                if (FDBAccessHelper.CheckConnection())
                {
                    DataTable ds = FDBAccessHelper.Schemas;
                    if (ds != null)
                    {
                        for (int i = 0; i < ds.Rows.Count; i++)
                        {
                            DataRow dr = dt.NewRow();
                            dr["ParsingUser"] = ds.Rows[i]["ParsingUser"].ToString();
                            dt.Rows.Add(dr);
                            // Preselects the schema whose text equals CurrentSchema under the
                            // case-sensitive string comparison; if none matches, EditValue stays
                            // null and no search runs.
                            if (FDBAccessHelper.CurrentSchema == ds.Rows[i]["ParsingUser"].ToString())
                            {
                                lkpParsingUser.EditValue = FDBAccessHelper.CurrentSchema;
                            }
                        }
                    }
                }
                // Display and value members both come from the designer lookup column registered
                // under the "ParsingUser" key.
                lkpParsingUser.Properties.DisplayMember = lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
                lkpParsingUser.Properties.ValueMember = lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh is the way to apply an edited filter, since the filter box has no change
                // handler of its own.
                GetDatabaseObject();
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void lkpParsingUser_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Both lookups must hold a value; at startup the type lookup gets its value only
                // in Load, so the first search starts there.
                if(lkpParsingUser.EditValue != null && lkpObjectType.EditValue != null)
                {
                    GetDatabaseObject();
                }
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void lkpObjectType_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard as the schema handler; setting ItemIndex in Load reaches this point.
                if(lkpParsingUser.EditValue != null && lkpObjectType.EditValue != null)
                {
                    GetDatabaseObject();
                }
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Picks the search for the selected type key and shows the result in the list. The exclude
        /// checkbox chooses between the filtered three-argument SearchObjects and the unfiltered
        /// two-argument one.
        /// </summary>
        private void GetDatabaseObject()
        {
            try
            {
                DataTable dbObjectList = null;
                string filterValue = edtFilter.Text;
                string parsingUser = lkpParsingUser.EditValue.ToString();

                // Unchecked means the filter text is applied; checked means the filter is ignored
                // entirely.
                if(false == chkExcludeFilter.Checked)
                {

                    // The type key is compared with each NonDisplay entry in turn; a key that
                    // matches none leaves dbObjectList null.
                    if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[0].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Function,
                            parsingUser,
                            filterValue);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[1].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.MaterializedView,
                            parsingUser,
                            filterValue);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[2].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Package,
                            parsingUser,
                            filterValue);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[3].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Procedure,
                            parsingUser,
                            filterValue);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[4].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Trigger,
                            parsingUser,
                            filterValue);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[5].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.View,
                            parsingUser,
                            filterValue);
                    }
                }
                else
                {
                    // The same position-to-type mapping as the filtered branch, without
                    // filterValue.
                    if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[0].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Function,
                            parsingUser);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[1].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.MaterializedView,
                            parsingUser);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[2].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Package,
                            parsingUser);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[3].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Procedure,
                            parsingUser);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[4].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.Trigger,
                            parsingUser);
                    }
                    else if(lkpObjectType.EditValue.ToString() == StandardObjectsType_NonDisplayText[5].ToString())
                    {
                        dbObjectList = FDBAccessHelper.SearchObjects(
                            TScannableObjectTypes.View,
                            parsingUser);
                    }
                }
                // A null result leaves the list showing the previous search's rows.
                if(null != dbObjectList)
                {
                    lstDatabaseObjects.DataSource = dbObjectList;
                    // The search result must contain a NAME column; it serves as both the
                    // displayed text and the value.
                    lstDatabaseObjects.DisplayMember = dbObjectList.Columns["NAME"].ColumnName;
                    lstDatabaseObjects.ValueMember = dbObjectList.Columns["NAME"].ColumnName;
                }
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void lstDatabaseObjects_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if(lstDatabaseObjects.SelectedIndex >= 0)
                {
                    // OK is enabled once any item is selected; nothing in this form disables it
                    // again.
                    btnOK.Enabled = true;
                }
            }
            catch(Exception ex)
            {
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        private void chkExcludeFilter_CheckedChanged(object sender, System.EventArgs e)
        {
            // No guard here; GetDatabaseObject catches and reports its own exceptions.
            GetDatabaseObject();
        }

        private void frmAddDatabaseObjects_Load(object sender, EventArgs e)
        {
            // ItemIndex 0 selects the first row (Function), which fires
            // lkpObjectType_EditValueChanged and the initial listing if a schema was preselected.
            this.Icon = TCommon.GetProductIcon();
            this.lkpObjectType.ItemIndex = 0;
        }
        [Browsable(true), Category("Layout"),Description("Save layout by the module name, except the module name is None."),
        DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule
        {
            // The setter does nothing beyond storing the value in design mode, so the designer
            // never touches layout files.
            get { return this.FCurrentModule; }
            set
            {
                FCurrentModule = value;
                if(!this.DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                    {
                        // The enum names are joined with FileDefaultXML; ResetDefaultLayout uses
                        // the same naming, so both must stay in step.
                        this.lkpParsingUser.LayoutFileName = FCurrentModule + TOracleCommon.TLayoutsSubName.ParsingUser.ToString() + FileDefaultXML;
                        this.lkpObjectType.LayoutFileName = FCurrentModule + TOracleCommon.TLayoutsSubName.ObjectType.ToString() + FileDefaultXML;
                    }
                    else
                    {
                        // With None, layout use is switched off and the file name and resource
                        // manager are cleared on both lookups.
                        this.lkpParsingUser.UseLayout = false;
                        this.lkpParsingUser.LayoutFileName = String.Empty;
                        this.lkpParsingUser.LayoutResourceManager = null;

                        this.lkpObjectType.UseLayout = false;
                        this.lkpObjectType.LayoutFileName = String.Empty;
                        this.lkpObjectType.LayoutResourceManager = null;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the saved layouts of both lookups for the given module, but returns only the
        /// result of deleting the ObjectType layout.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + TOracleCommon.TLayoutsSubName.ParsingUser.ToString() + FileDefaultXML);
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + TOracleCommon.TLayoutsSubName.ObjectType.ToString() + FileDefaultXML);
        }
    }
}
