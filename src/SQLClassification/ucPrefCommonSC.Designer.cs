using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

// Member of Quest.Tuning.Oracle.Common.SQLClassification
namespace Quest.Tuning.Oracle.Common.SQLClassification
{
 partial class ucPrefCommonSC
{
    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPrefCommonSC));
            this.trvRuleList = new Quest.Tuning.Common.DevExpressTreeList();
            this.colRuleEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.richkRuleEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colRuleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riedtRuleName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colClassification = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricboClassification = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.btnNew = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.imageList = new System.Windows.Forms.ImageList();
            this.btnDel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.grpDesc = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.ucDescBrowser = new Quest.Tuning.Oracle.Common.SQLClassification.ucSCRuleDescBrowser();
            this.btnRestore = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.hpSC = new System.Windows.Forms.HelpProvider();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.devExpressGroupControl1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
            this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pumCommonSC = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvRuleList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkRuleEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riedtRuleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboClassification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).BeginInit();
            this.grpDesc.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).BeginInit();
            this.devExpressGroupControl1.SuspendLayout();
            this.baseTableLayoutPanel2.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumCommonSC)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContent
            // 
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grpContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.ShowCaption = false;
            this.hpSC.SetShowHelp(this.grpContent, ((bool)(resources.GetObject("grpContent.ShowHelp"))));
            // 
            // pnlSpace
            // 
            this.pnlSpace.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("pnlSpace.Appearance.Font")));
            this.pnlSpace.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.pnlSpace, "pnlSpace");
            this.hpSC.SetShowHelp(this.pnlSpace, ((bool)(resources.GetObject("pnlSpace.ShowHelp"))));
            // 
            // trvRuleList
            // 
            this.trvRuleList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.Empty.BackColor")));
            this.trvRuleList.Appearance.Empty.Options.UseBackColor = true;
            this.trvRuleList.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.EvenRow.BackColor")));
            this.trvRuleList.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.EvenRow.ForeColor")));
            this.trvRuleList.Appearance.EvenRow.Options.UseBackColor = true;
            this.trvRuleList.Appearance.EvenRow.Options.UseForeColor = true;
            this.trvRuleList.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FocusedCell.BackColor")));
            this.trvRuleList.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FocusedCell.ForeColor")));
            this.trvRuleList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.trvRuleList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.trvRuleList.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FocusedRow.BackColor")));
            this.trvRuleList.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FocusedRow.ForeColor")));
            this.trvRuleList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.trvRuleList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.trvRuleList.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FooterPanel.BackColor")));
            this.trvRuleList.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FooterPanel.BackColor2")));
            this.trvRuleList.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FooterPanel.BorderColor")));
            this.trvRuleList.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.FooterPanel.ForeColor")));
            this.trvRuleList.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("trvRuleList.Appearance.FooterPanel.GradientMode")));
            this.trvRuleList.Appearance.FooterPanel.Options.UseBackColor = true;
            this.trvRuleList.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.trvRuleList.Appearance.FooterPanel.Options.UseForeColor = true;
            this.trvRuleList.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupButton.BackColor")));
            this.trvRuleList.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupButton.BorderColor")));
            this.trvRuleList.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupButton.ForeColor")));
            this.trvRuleList.Appearance.GroupButton.Options.UseBackColor = true;
            this.trvRuleList.Appearance.GroupButton.Options.UseBorderColor = true;
            this.trvRuleList.Appearance.GroupButton.Options.UseForeColor = true;
            this.trvRuleList.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupFooter.BackColor")));
            this.trvRuleList.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupFooter.BorderColor")));
            this.trvRuleList.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.GroupFooter.ForeColor")));
            this.trvRuleList.Appearance.GroupFooter.Options.UseBackColor = true;
            this.trvRuleList.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.trvRuleList.Appearance.GroupFooter.Options.UseForeColor = true;
            this.trvRuleList.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HeaderPanel.BackColor")));
            this.trvRuleList.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HeaderPanel.BackColor2")));
            this.trvRuleList.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HeaderPanel.BorderColor")));
            this.trvRuleList.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HeaderPanel.ForeColor")));
            this.trvRuleList.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("trvRuleList.Appearance.HeaderPanel.GradientMode")));
            this.trvRuleList.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.trvRuleList.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.trvRuleList.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.trvRuleList.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HideSelectionRow.BackColor")));
            this.trvRuleList.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HideSelectionRow.ForeColor")));
            this.trvRuleList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.trvRuleList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.trvRuleList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.HorzLine.BackColor")));
            this.trvRuleList.Appearance.HorzLine.Options.UseBackColor = true;
            this.trvRuleList.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.OddRow.BackColor")));
            this.trvRuleList.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.OddRow.ForeColor")));
            this.trvRuleList.Appearance.OddRow.Options.UseBackColor = true;
            this.trvRuleList.Appearance.OddRow.Options.UseForeColor = true;
            this.trvRuleList.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.Preview.BackColor")));
            this.trvRuleList.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.Preview.ForeColor")));
            this.trvRuleList.Appearance.Preview.Options.UseBackColor = true;
            this.trvRuleList.Appearance.Preview.Options.UseForeColor = true;
            this.trvRuleList.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.Row.BackColor")));
            this.trvRuleList.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.Row.ForeColor")));
            this.trvRuleList.Appearance.Row.Options.UseBackColor = true;
            this.trvRuleList.Appearance.Row.Options.UseForeColor = true;
            this.trvRuleList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.SelectedRow.BackColor")));
            this.trvRuleList.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.SelectedRow.ForeColor")));
            this.trvRuleList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.trvRuleList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.trvRuleList.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.TreeLine.BackColor")));
            this.trvRuleList.Appearance.TreeLine.Options.UseBackColor = true;
            this.trvRuleList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleList.Appearance.VertLine.BackColor")));
            this.trvRuleList.Appearance.VertLine.Options.UseBackColor = true;
            this.trvRuleList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.trvRuleList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRuleEnabled,
            this.colRuleName,
            this.colClassification});
            resources.ApplyResources(this.trvRuleList, "trvRuleList");
            this.trvRuleList.Name = "trvRuleList";
            this.trvRuleList.OptionsView.EnableAppearanceEvenRow = true;
            this.trvRuleList.OptionsView.EnableAppearanceOddRow = true;
            this.trvRuleList.OptionsView.ShowIndicator = false;
            this.trvRuleList.OptionsView.ShowRoot = false;
            this.trvRuleList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricboClassification,
            this.richkRuleEnabled,
            this.riedtRuleName});
            this.hpSC.SetShowHelp(this.trvRuleList, ((bool)(resources.GetObject("trvRuleList.ShowHelp"))));
            this.trvRuleList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trvRuleList_FocusedNodeChanged);
            this.trvRuleList.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.trvRuleList_PopupMenuShowing);
            this.trvRuleList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvRuleList_KeyDown);
            this.trvRuleList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvRuleList_MouseDown);
            // 
            // colRuleEnabled
            // 
            resources.ApplyResources(this.colRuleEnabled, "colRuleEnabled");
            this.colRuleEnabled.ColumnEdit = this.richkRuleEnabled;
            this.colRuleEnabled.FieldName = "Enabled";
            this.colRuleEnabled.Name = "colRuleEnabled";
            // 
            // richkRuleEnabled
            // 
            resources.ApplyResources(this.richkRuleEnabled, "richkRuleEnabled");
            this.richkRuleEnabled.Name = "richkRuleEnabled";
            this.richkRuleEnabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.richkRuleEnabled_EditValueChanging);
            // 
            // colRuleName
            // 
            resources.ApplyResources(this.colRuleName, "colRuleName");
            this.colRuleName.ColumnEdit = this.riedtRuleName;
            this.colRuleName.FieldName = "RuleName";
            this.colRuleName.Name = "colRuleName";
            // 
            // riedtRuleName
            // 
            resources.ApplyResources(this.riedtRuleName, "riedtRuleName");
            this.riedtRuleName.Name = "riedtRuleName";
            this.riedtRuleName.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.riedtRuleName_EditValueChanging);
            // 
            // colClassification
            // 
            resources.ApplyResources(this.colClassification, "colClassification");
            this.colClassification.ColumnEdit = this.ricboClassification;
            this.colClassification.FieldName = "Classification";
            this.colClassification.Name = "colClassification";
            // 
            // ricboClassification
            // 
            resources.ApplyResources(this.ricboClassification, "ricboClassification");
            this.ricboClassification.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricboClassification.Buttons"))))}
            );
            this.ricboClassification.Items.AddRange(new object[] {
            resources.GetString("ricboClassification.Items"),
            resources.GetString("ricboClassification.Items1")});
            this.ricboClassification.Name = "ricboClassification";
            this.ricboClassification.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ricboClassification.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ricboClassification_EditValueChanging);
            // 
            // btnNew
            // 
            resources.ApplyResources(this.btnNew, "btnNew");
            this.btnNew.AutosizeGroupID = "";
            this.btnNew.ImageIndex = 0;
            this.btnNew.ImageList = this.imageList;
            this.btnNew.Name = "btnNew";
            this.hpSC.SetShowHelp(this.btnNew, ((bool)(resources.GetObject("btnNew.ShowHelp"))));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "qso_NewSQLClassRule.png");
            this.imageList.Images.SetKeyName(1, "qso_delete.png");
            this.imageList.Images.SetKeyName(2, "qso_RestoreDefaultSQLClassRule.png");
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.AutosizeGroupID = "";
            this.btnDel.ImageIndex = 1;
            this.btnDel.ImageList = this.imageList;
            this.btnDel.Name = "btnDel";
            this.hpSC.SetShowHelp(this.btnDel, ((bool)(resources.GetObject("btnDel.ShowHelp"))));
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // grpDesc
            // 
            this.grpDesc.Controls.Add(this.ucDescBrowser);
            resources.ApplyResources(this.grpDesc, "grpDesc");
            this.grpDesc.Name = "grpDesc";
            this.hpSC.SetShowHelp(this.grpDesc, ((bool)(resources.GetObject("grpDesc.ShowHelp"))));
            // 
            // ucDescBrowser
            // 
            this.ucDescBrowser.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ucDescBrowser, "ucDescBrowser");
            this.ucDescBrowser.Name = "ucDescBrowser";
            this.hpSC.SetShowHelp(this.ucDescBrowser, ((bool)(resources.GetObject("ucDescBrowser.ShowHelp"))));
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.ImageIndex = 2;
            this.btnRestore.ImageList = this.imageList;
            this.btnRestore.Name = "btnRestore";
            this.hpSC.SetShowHelp(this.btnRestore, ((bool)(resources.GetObject("btnRestore.ShowHelp"))));
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.grpDesc, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.devExpressGroupControl1, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hpSC.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // devExpressGroupControl1
            // 
            this.devExpressGroupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.devExpressGroupControl1.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.devExpressGroupControl1.Controls.Add(this.baseTableLayoutPanel2);
            resources.ApplyResources(this.devExpressGroupControl1, "devExpressGroupControl1");
            this.devExpressGroupControl1.Name = "devExpressGroupControl1";
            this.hpSC.SetShowHelp(this.devExpressGroupControl1, ((bool)(resources.GetObject("devExpressGroupControl1.ShowHelp"))));
            // 
            // baseTableLayoutPanel2
            // 
            resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
            this.baseTableLayoutPanel2.Controls.Add(this.trvRuleList, 0, 1);
            this.baseTableLayoutPanel2.Controls.Add(this.vsFlowLayoutPanel1, 0, 0);
            this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnNew);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnDel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnRestore);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hpSC.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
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
            // pumCommonSC
            // 
            this.pumCommonSC.Manager = this.barManager1;
            this.pumCommonSC.Name = "pumCommonSC";
            // 
            // ucPrefCommonSC
            // 
            this.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ucPrefCommonSC.Appearance.Font")));
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucPrefCommonSC";
            this.hpSC.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucPrefCommonSC_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.grpContent, 0);
            this.Controls.SetChildIndex(this.pnlSpace, 0);
            this.Controls.SetChildIndex(this.baseTableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grpContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trvRuleList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkRuleEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riedtRuleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboClassification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).EndInit();
            this.grpDesc.ResumeLayout(false);
            this.baseTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGroupControl1)).EndInit();
            this.devExpressGroupControl1.ResumeLayout(false);
            this.baseTableLayoutPanel2.ResumeLayout(false);
            this.baseTableLayoutPanel2.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumCommonSC)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.ComponentModel.IContainer components;
    private DevExpressTreeList trvRuleList;
    private DevExpressSimpleButton btnDel;
    private DevExpressSimpleButton btnNew;
    private DevExpressGroupControl grpDesc;
    private TreeListColumn colRuleName;
    private TreeListColumn colClassification;
    private System.Windows.Forms.ImageList imageList;
    private RepositoryItemComboBox ricboClassification;
    private ucSCRuleDescBrowser ucDescBrowser;
    private TreeListColumn colRuleEnabled;
    private RepositoryItemCheckEdit richkRuleEnabled;
    private RepositoryItemTextEdit riedtRuleName;
    private DevExpressSimpleButton btnRestore;
    private System.Windows.Forms.HelpProvider hpSC;
        private BaseTableLayoutPanel baseTableLayoutPanel1;
        private DevExpressGroupControl devExpressGroupControl1;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        private BaseTableLayoutPanel baseTableLayoutPanel2;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PopupMenu pumCommonSC;
    }
}
