namespace Quest.Tuning.Oracle.Common
{
    partial class frmFTPBrowse
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFTPBrowse));
            this.lblInstruction = new DevExpress.XtraEditors.LabelControl();
            this.lblCurrentDirectory = new DevExpress.XtraEditors.LabelControl();
            this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.trvDir = new Quest.Tuning.Common.DevExpressTreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.trvDir)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstruction
            // 
            resources.ApplyResources(this.lblInstruction, "lblInstruction");
            this.lblInstruction.Name = "lblInstruction";
            // 
            // lblCurrentDirectory
            // 
            resources.ApplyResources(this.lblCurrentDirectory, "lblCurrentDirectory");
            this.lblCurrentDirectory.Name = "lblCurrentDirectory";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "frmFTPBrowse";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmFTPBrowse";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // trvDir
            // 
            resources.ApplyResources(this.trvDir, "trvDir");
            this.trvDir.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trvDir.Appearance.Row.Font")));
            this.trvDir.Appearance.Row.Options.UseFont = true;
            this.trvDir.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.trvDir.Name = "trvDir";
            this.trvDir.OptionsBehavior.AutoChangeParent = false;
            this.trvDir.OptionsBehavior.AutoMoveRowFocus = true;
            this.trvDir.OptionsBehavior.AutoNodeHeight = false;
            this.trvDir.OptionsBehavior.Editable = false;
            this.trvDir.OptionsBehavior.ExpandNodeOnDrag = false;
            this.trvDir.OptionsBehavior.ImmediateEditor = false;
            this.trvDir.OptionsMenu.EnableColumnMenu = false;
            this.trvDir.OptionsMenu.EnableFooterMenu = false;
            this.trvDir.OptionsSelection.InvertSelection = true;
            this.trvDir.OptionsView.ShowColumns = false;
            this.trvDir.OptionsView.ShowHorzLines = false;
            this.trvDir.OptionsView.ShowIndicator = false;
            this.trvDir.OptionsView.ShowRoot = false;
            this.trvDir.OptionsView.ShowVertLines = false;
            this.trvDir.SelectImageList = this.imageList1;
            this.trvDir.TreeLevelWidth = 12;
            this.trvDir.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList1_BeforeExpand);
            this.trvDir.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trvDir_FocusedNodeChanged);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Folder";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "qso_Folder.bmp");
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.lblCurrentDirectory, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.trvDir, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblInstruction, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 3);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOK);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // frmFTPBrowse
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.MinimizeBox = false;
            this.Name = "frmFTPBrowse";
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.frmFTPBrowse_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.trvDir)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.LabelControl lblInstruction;
        private DevExpress.XtraEditors.LabelControl lblCurrentDirectory;
        private Quest.Tuning.Common.DevExpressTreeList trvDir;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
    }
}
