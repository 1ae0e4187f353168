namespace Quest.Tuning.Oracle.Common
{
    partial class frmGetContainerConnectionSchema
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGetContainerConnectionSchema));
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnOk = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.dsGetConnectionSchema = new System.Data.DataSet();
            this.tblSchemaName = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.pnlSchema = new DevExpress.XtraEditors.PanelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.comboSchema = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblSchemaDesc = new DevExpress.XtraEditors.LabelControl();
            this.pnlConnection = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel3 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.ucChooseConnection1 = new ucChooseConnection();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblConnectionDesc = new DevExpress.XtraEditors.LabelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel4 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lkpContainer = new Quest.Tuning.Common.DevExpressLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblContainerDesc = new DevExpress.XtraEditors.LabelControl();
            this.pnlMain = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSchema.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSchema.Properties)).BeginInit();
            this.panelControl5.SuspendLayout();
            this.pnlConnection.SuspendLayout();
            this.vsFlowLayoutPanel3.SuspendLayout();
            this.panelControl3.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.vsFlowLayoutPanel4.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpContainer.Properties)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmGetContainerConnectionSchema";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.AutosizeGroupID = "frmGetContainerConnectionSchema";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // dsGetConnectionSchema
            // 
            this.dsGetConnectionSchema.DataSetName = "NewDataSet";
            this.dsGetConnectionSchema.Tables.AddRange(new System.Data.DataTable[] {
            this.tblSchemaName});
            // 
            // tblSchemaName
            // 
            this.tblSchemaName.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.tblSchemaName.TableName = "tblSchemaName";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "SchemaName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "SchemaValue";
            // 
            // pnlSchema
            // 
            resources.ApplyResources(this.pnlSchema, "pnlSchema");
            this.pnlSchema.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSchema.Controls.Add(this.panelControl6);
            this.pnlSchema.Controls.Add(this.vsFlowLayoutPanel2);
            this.pnlSchema.Controls.Add(this.panelControl5);
            this.pnlSchema.Name = "pnlSchema";
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.vsFlowLayoutPanel2.Controls.Add(this.label3);
            this.vsFlowLayoutPanel2.Controls.Add(this.comboSchema);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            // 
            // comboSchema
            // 
            resources.ApplyResources(this.comboSchema, "comboSchema");
            this.comboSchema.Name = "comboSchema";
            this.comboSchema.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboSchema.Properties.Buttons"))))});
            this.comboSchema.Properties.NullText = resources.GetString("comboSchema.Properties.NullText");
            this.comboSchema.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboSchema.EditValueChanged += new System.EventHandler(this.comboSchema_EditValueChanged);
            // 
            // panelControl5
            // 
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.lblSchemaDesc);
            this.panelControl5.Name = "panelControl5";
            // 
            // lblSchemaDesc
            // 
            resources.ApplyResources(this.lblSchemaDesc, "lblSchemaDesc");
            this.lblSchemaDesc.Name = "lblSchemaDesc";
            // 
            // pnlConnection
            // 
            resources.ApplyResources(this.pnlConnection, "pnlConnection");
            this.pnlConnection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlConnection.Controls.Add(this.panelControl4);
            this.pnlConnection.Controls.Add(this.vsFlowLayoutPanel3);
            this.pnlConnection.Controls.Add(this.panelControl3);
            this.pnlConnection.Name = "pnlConnection";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // vsFlowLayoutPanel3
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel3, "vsFlowLayoutPanel3");
            this.vsFlowLayoutPanel3.Controls.Add(this.label2);
            this.vsFlowLayoutPanel3.Controls.Add(this.ucChooseConnection1);
            this.vsFlowLayoutPanel3.Name = "vsFlowLayoutPanel3";
            // 
            // ucChooseConnection1
            // 
            resources.ApplyResources(this.ucChooseConnection1, "ucChooseConnection1");
            this.ucChooseConnection1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection1.Appearance.BackColor")));
            this.ucChooseConnection1.Appearance.Options.UseBackColor = true;
            this.ucChooseConnection1.Appearance.Options.UseFont = true;
            this.ucChooseConnection1.IsAllowAmendConnection = false;
            this.ucChooseConnection1.Name = "ucChooseConnection1";
            this.ucChooseConnection1.OnSelectedGroupChanged += new ucChooseConnection.SelectedGroupEventHandler(this.ucChooseConnection1_OnSelectedGroupChanged);
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.lblConnectionDesc);
            this.panelControl3.Name = "panelControl3";
            // 
            // lblConnectionDesc
            // 
            resources.ApplyResources(this.lblConnectionDesc, "lblConnectionDesc");
            this.lblConnectionDesc.Name = "lblConnectionDesc";
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlButtons.Controls.Add(this.vsFlowLayoutPanel4);
            this.pnlButtons.Name = "pnlButtons";
            // 
            // vsFlowLayoutPanel4
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel4, "vsFlowLayoutPanel4");
            this.vsFlowLayoutPanel4.Controls.Add(this.btnOk);
            this.vsFlowLayoutPanel4.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel4.Name = "vsFlowLayoutPanel4";
            // 
            // pnlContainer
            // 
            resources.ApplyResources(this.pnlContainer, "pnlContainer");
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Controls.Add(this.panelControl2);
            this.pnlContainer.Controls.Add(this.vsFlowLayoutPanel1);
            this.pnlContainer.Controls.Add(this.panelControl1);
            this.pnlContainer.Name = "pnlContainer";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.label1);
            this.vsFlowLayoutPanel1.Controls.Add(this.lkpContainer);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lkpContainer
            // 
            resources.ApplyResources(this.lkpContainer, "lkpContainer");
            this.lkpContainer.Name = "lkpContainer";
            this.lkpContainer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpContainer.Properties.Buttons"))))});
            this.lkpContainer.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpContainer.Properties.Columns"), resources.GetString("lkpContainer.Properties.Columns1"), ((int)(resources.GetObject("lkpContainer.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpContainer.Properties.Columns3"))), resources.GetString("lkpContainer.Properties.Columns4"), ((bool)(resources.GetObject("lkpContainer.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpContainer.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkpContainer.Properties.Columns7")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpContainer.Properties.Columns8"), ((int)(resources.GetObject("lkpContainer.Properties.Columns9"))), resources.GetString("lkpContainer.Properties.Columns10"))});
            this.lkpContainer.Properties.DisplayMember = "Name";
            this.lkpContainer.Properties.NullText = resources.GetString("lkpContainer.Properties.NullText");
            this.lkpContainer.Properties.PopupWidth = 290;
            this.lkpContainer.Properties.ValueMember = "ID";
            this.lkpContainer.EditValueChanged += new System.EventHandler(this.lkpContainer_EditValueChanged);
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.lblContainerDesc);
            this.panelControl1.Name = "panelControl1";
            // 
            // lblContainerDesc
            // 
            resources.ApplyResources(this.lblContainerDesc, "lblContainerDesc");
            this.lblContainerDesc.Name = "lblContainerDesc";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMain.Controls.Add(this.tableLayoutPanel1);
            this.pnlMain.Name = "pnlMain";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlButtons, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlSchema, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlConnection, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlContainer, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // frmGetContainerConnectionSchema
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetContainerConnectionSchema";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmGetContainerConnectionSchema_Load);
            this.pnlSchema.ResumeLayout(false);
            this.pnlSchema.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSchema.Properties)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.pnlConnection.ResumeLayout(false);
            this.pnlConnection.PerformLayout();
            this.vsFlowLayoutPanel3.ResumeLayout(false);
            this.vsFlowLayoutPanel3.PerformLayout();
            this.panelControl3.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.vsFlowLayoutPanel4.ResumeLayout(false);
            this.vsFlowLayoutPanel4.PerformLayout();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lkpContainer.Properties)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label2;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOk;
        private System.Windows.Forms.Label label3;
        private System.Data.DataSet dsGetConnectionSchema;
        private System.Data.DataTable tblSchemaName;
        private System.Data.DataColumn dataColumn1;
        private ucChooseConnection ucChooseConnection1;
        private System.Data.DataColumn dataColumn2;
        private DevExpress.XtraEditors.PanelControl pnlSchema;
        private DevExpress.XtraEditors.PanelControl pnlConnection;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.PanelControl pnlContainer;
        private Quest.Tuning.Common.DevExpressLookUpEdit lkpContainer;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ComboBoxEdit comboSchema;
        private DevExpress.XtraEditors.LabelControl lblSchemaDesc;
        private DevExpress.XtraEditors.LabelControl lblConnectionDesc;
        private DevExpress.XtraEditors.LabelControl lblContainerDesc;
        private DevExpress.XtraEditors.PanelControl pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel3;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel4;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl2;
    }
}
