/*
 * Shows a read-only grid of Oracle home settings, with one group per registry key. The array
 * constructor turns each OracleHome into label/value rows in a DataTable. That table is bound to a
 * grid view that groups and sorts by the Registry column, so each home appears as its own expanded
 * block. Both constructors attach the shared grid font settings and the common right-click menu,
 * and the view's PopupMenuShowing handler opens that menu. The Close button ends the dialog with
 * OK.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public class frmOracleHome : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private Quest.Tuning.Common.DevExpressGridControl grdOracleHome;

        private System.Windows.Forms.Panel panel1;
        private Quest.Tuning.Common.DevExpressGridView viewOracleHome;
        private DevExpress.XtraGrid.Columns.GridColumn colRegistry;
        private DevExpress.XtraGrid.Columns.GridColumn colHeader;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnClose;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraBars.PopupMenu pumOracleHome;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Binds no data, so the grid stays empty.
        /// </summary>
        public frmOracleHome()
        {
            InitializeComponent();
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, viewOracleHome);
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumOracleHome, viewOracleHome);
        }

        public frmOracleHome(OracleHome[] HomeList)
        {
            // This call is required by the designer.
            InitializeComponent();

            // Must run after InitializeComponent, because it assigns grdOracleHome.DataSource and
            // the grid does not exist before that call.
            AddDataTable(HomeList);
            CustomFontUtil.Subscribe(CustomFontUserType.Grid, viewOracleHome);
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumOracleHome, viewOracleHome);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is already OK, so a caller using ShowDialog gets OK back.
            this.Close();
        }

        private void AddDataTable(OracleHome[] HomesList)
        {
            // A null list leaves the grid unbound. An empty array still binds a table with no
            // rows.
            if (HomesList == null)
            {
                return;
            }

            // These column names must match the FieldName values of colRegistry, colHeader and
            // colValue set in InitializeComponent, or those columns show nothing.
            DataTable HomesTable = new DataTable();
            HomesTable.Columns.Add("Registry", typeof(string));
            HomesTable.Columns.Add("Header", typeof(string));
            HomesTable.Columns.Add("Value", typeof(string));

            foreach (OracleHome home in HomesList)
            {
                DataRow myDataRow;
                myDataRow = HomesTable.NewRow();
                // Every row repeats HomeReg so that grouping on Registry gathers all of one home's
                // rows together.
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_ORACLE_HOME_NAME;
                myDataRow["Value"] = home.HomeName;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_ORACLE_HOME;
                myDataRow["Value"] = home.Home;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_ORACLE_SID;
                myDataRow["Value"] = home.SID;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_NLS_LANG;
                myDataRow["Value"] = home.NLS_Lang;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_SQLPATH;
                myDataRow["Value"] = home.SQLPath;
                HomesTable.Rows.Add(myDataRow);

                // An empty Home gets a single validation row instead of the two client-bin rows. A
                // home therefore yields 9 rows (5 + 1 + 3) in this case and 10 rows (5 + 2 + 3)
                // otherwise. A null Home is not equal to "" and takes the else branch.
                if (home.Home == "")
                {
                    myDataRow = HomesTable.NewRow();
                    myDataRow["Registry"] = home.HomeReg;
                    myDataRow["Header"] = rsOracleHome.CN_VALIDATE;
                    myDataRow["Value"] = rsOracleHome.STR_INVALID_HOME_DIR;
                    HomesTable.Rows.Add(myDataRow);
                }
                else
                {
                    myDataRow = HomesTable.NewRow();
                    myDataRow["Registry"] = home.HomeReg;
                    myDataRow["Header"] = rsOracleHome.CN_CLIENT_BIN;
                    myDataRow["Value"] = home.BinExist;
                    HomesTable.Rows.Add(myDataRow);

                    myDataRow = HomesTable.NewRow();
                    myDataRow["Registry"] = home.HomeReg;
                    myDataRow["Header"] = rsOracleHome.CN_CLIENT_PATH;
                    myDataRow["Value"] = home.BinInPath;
                    HomesTable.Rows.Add(myDataRow);
                }

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_CLIENT_DLL;
                myDataRow["Value"] = home.ClientDLL;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_CLIENT_VERSION;
                myDataRow["Value"] = home.ClientVersion;
                HomesTable.Rows.Add(myDataRow);

                myDataRow = HomesTable.NewRow();
                myDataRow["Registry"] = home.HomeReg;
                myDataRow["Header"] = rsOracleHome.CN_STATUS;
                // The status text depends only on ValidHome, not on the Home check above.
                if (home.ValidHome)
                    myDataRow["Value"] = rsOracleHome.STR_VALID_HOME;
                else
                    myDataRow["Value"] = rsOracleHome.STR_INVALID_HOME;
                HomesTable.Rows.Add(myDataRow);
            }

            // Assigning the data source replaces any table bound earlier.
            this.grdOracleHome.DataSource = HomesTable;
        }

        private void frmOracleHome_Load(object sender, EventArgs e)
        {
            // Sets the icon at Load time rather than in the constructor.
            this.Icon = TCommon.GetProductIcon();
        }

        private void viewOracleHome_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // Passes the current cursor position so the menu opens where the user right-clicked.
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumOracleHome, Control.MousePosition, false, false);
        }

        protected override void Dispose(bool disposing)
        {
            // The popup menu, bar manager and flow panel were created with this.components as
            // their container, so disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// GroupCount = 1, together with the ascending sort on colRegistry, groups rows by registry
        /// key, and AutoExpandAllGroups keeps every group open. Column headers are hidden and all
        /// three columns are read-only. Because btnClose is the AcceptButton, pressing Enter closes
        /// the form.
        /// </summary>
        private void InitializeComponent()
        {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOracleHome));
                this.grdOracleHome = new Quest.Tuning.Common.DevExpressGridControl();
                this.viewOracleHome = new Quest.Tuning.Common.DevExpressGridView();
                this.colRegistry = new DevExpress.XtraGrid.Columns.GridColumn();
                this.colHeader = new DevExpress.XtraGrid.Columns.GridColumn();
                this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
                this.panel1 = new System.Windows.Forms.Panel();
                this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
                this.btnClose = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
                this.pumOracleHome = new DevExpress.XtraBars.PopupMenu(this.components);
                this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
                this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
                this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
                ((System.ComponentModel.ISupportInitialize)(this.grdOracleHome)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.viewOracleHome)).BeginInit();
                this.panel1.SuspendLayout();
                this.vsFlowLayoutPanel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pumOracleHome)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
                this.SuspendLayout();
                // 
                // grdOracleHome
                // 
                resources.ApplyResources(this.grdOracleHome, "grdOracleHome");
                this.grdOracleHome.MainView = this.viewOracleHome;
                this.grdOracleHome.Name = "grdOracleHome";
                this.grdOracleHome.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.viewOracleHome});
                // 
                // viewOracleHome
                // 
                this.viewOracleHome.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("viewOracleHome.Appearance.OddRow.BackColor")));
                this.viewOracleHome.Appearance.OddRow.Options.UseBackColor = true;
                this.viewOracleHome.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.colRegistry,
                this.colHeader,
                this.colValue});
                this.viewOracleHome.GridControl = this.grdOracleHome;
                this.viewOracleHome.GroupCount = 1;
                this.viewOracleHome.Name = "viewOracleHome";
                this.viewOracleHome.OptionsBehavior.AutoExpandAllGroups = true;
                this.viewOracleHome.OptionsCustomization.AllowColumnMoving = false;
                this.viewOracleHome.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.viewOracleHome.OptionsSelection.UseIndicatorForSelection = false;
                this.viewOracleHome.OptionsView.ColumnAutoWidth = true;
                this.viewOracleHome.OptionsView.EnableAppearanceOddRow = true;
                this.viewOracleHome.OptionsView.ShowColumnHeaders = false;
                this.viewOracleHome.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
                this.viewOracleHome.OptionsView.ShowIndicator = false;
                this.viewOracleHome.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
                this.viewOracleHome.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colRegistry, DevExpress.Data.ColumnSortOrder.Ascending)});
                this.viewOracleHome.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.viewOracleHome_PopupMenuShowing);
                // 
                // colRegistry
                // 
                resources.ApplyResources(this.colRegistry, "colRegistry");
                this.colRegistry.FieldName = "Registry";
                this.colRegistry.Name = "colRegistry";
                this.colRegistry.OptionsColumn.AllowEdit = false;
                this.colRegistry.OptionsColumn.ShowCaption = false;
                // 
                // colHeader
                // 
                resources.ApplyResources(this.colHeader, "colHeader");
                this.colHeader.FieldName = "Header";
                this.colHeader.Name = "colHeader";
                this.colHeader.OptionsColumn.AllowEdit = false;
                // 
                // colValue
                // 
                resources.ApplyResources(this.colValue, "colValue");
                this.colValue.FieldName = "Value";
                this.colValue.Name = "colValue";
                this.colValue.OptionsColumn.AllowEdit = false;
                // 
                // panel1
                // 
                resources.ApplyResources(this.panel1, "panel1");
                this.panel1.BackColor = System.Drawing.Color.Transparent;
                this.panel1.Controls.Add(this.vsFlowLayoutPanel1);
                this.panel1.Name = "panel1";
                // 
                // vsFlowLayoutPanel1
                // 
                resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
                this.vsFlowLayoutPanel1.Controls.Add(this.btnClose);
                this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
                // 
                // btnClose
                // 
                resources.ApplyResources(this.btnClose, "btnClose");
                this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.btnClose.Name = "btnClose";
                this.btnClose.Click += new System.EventHandler(this.btnOK_Click);
                // 
                // pumOracleHome
                // 
                this.pumOracleHome.Manager = this.barManager1;
                this.pumOracleHome.Name = "pumOracleHome";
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
                // frmOracleHome
                // 
                this.AcceptButton = this.btnClose;
                resources.ApplyResources(this, "$this");
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.grdOracleHome);
                this.Controls.Add(this.panel1);
                this.Controls.Add(this.barDockControlLeft);
                this.Controls.Add(this.barDockControlRight);
                this.Controls.Add(this.barDockControlBottom);
                this.Controls.Add(this.barDockControlTop);
                this.Name = "frmOracleHome";
                this.ShowInTaskbar = false;
                this.Load += new System.EventHandler(this.frmOracleHome_Load);
                ((System.ComponentModel.ISupportInitialize)(this.grdOracleHome)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.viewOracleHome)).EndInit();
                this.panel1.ResumeLayout(false);
                this.panel1.PerformLayout();
                this.vsFlowLayoutPanel1.ResumeLayout(false);
                this.vsFlowLayoutPanel1.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.pumOracleHome)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
        }
    }
}
