namespace Quest.Tuning.Oracle.Common.SQLClassification
{
  partial class frmSCNewRule
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSCNewRule));
      this.grpDesc = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.ucDescBrowser = new Quest.Tuning.Oracle.Common.SQLClassification.ucSCRuleDescBrowser();
      this.btnOK = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.groupControl2 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.chkComplexSQL = new DevExpress.XtraEditors.CheckEdit();
      this.chkProblematicSQL = new DevExpress.XtraEditors.CheckEdit();
      this.groupControl3 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
      this.edtName = new DevExpress.XtraEditors.TextEdit();
      this.trvRuleTemplates = new Quest.Tuning.Common.DevExpressTreeList();
      this.colRule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
      this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
      this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
      this.pumSCNewRules = new DevExpress.XtraBars.PopupMenu();
      this.barManager1 = new DevExpress.XtraBars.BarManager();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).BeginInit();
      this.grpDesc.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      this.baseTableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chkComplexSQL.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkProblematicSQL.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
      this.groupControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trvRuleTemplates)).BeginInit();
      this.baseTableLayoutPanel1.SuspendLayout();
      this.vsFlowLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pumSCNewRules)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      this.SuspendLayout();
      // 
      // grpDesc
      // 
      this.grpDesc.AppearanceCaption.Options.UseTextOptions = true;
      this.grpDesc.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.grpDesc, "grpDesc");
      this.grpDesc.Controls.Add(this.ucDescBrowser);
      this.grpDesc.Name = "grpDesc";
      // 
      // ucDescBrowser
      // 
      resources.ApplyResources(this.ucDescBrowser, "ucDescBrowser");
      this.ucDescBrowser.Name = "ucDescBrowser";
      // 
      // btnOK
      // 
      resources.ApplyResources(this.btnOK, "btnOK");
      this.btnOK.AutosizeGroupID = "frmSCNewRule";
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Name = "btnOK";
      // 
      // btnCancel
      // 
      resources.ApplyResources(this.btnCancel, "btnCancel");
      this.btnCancel.AutosizeGroupID = "frmSCNewRule";
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
      // 
      // groupControl2
      // 
      this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
      this.groupControl2.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.groupControl2, "groupControl2");
      this.groupControl2.Controls.Add(this.baseTableLayoutPanel2);
      this.groupControl2.Name = "groupControl2";
      // 
      // baseTableLayoutPanel2
      // 
      resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
      this.baseTableLayoutPanel2.Controls.Add(this.chkComplexSQL, 0, 1);
      this.baseTableLayoutPanel2.Controls.Add(this.chkProblematicSQL, 0, 0);
      this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
      // 
      // chkComplexSQL
      // 
      resources.ApplyResources(this.chkComplexSQL, "chkComplexSQL");
      this.chkComplexSQL.Name = "chkComplexSQL";
      this.chkComplexSQL.Properties.Appearance.Options.UseTextOptions = true;
      this.chkComplexSQL.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.chkComplexSQL.Properties.Caption = resources.GetString("chkComplexSQL.Properties.Caption");
      this.chkComplexSQL.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
      this.chkComplexSQL.Properties.RadioGroupIndex = 1;
      this.chkComplexSQL.TabStop = false;
      // 
      // chkProblematicSQL
      // 
      resources.ApplyResources(this.chkProblematicSQL, "chkProblematicSQL");
      this.chkProblematicSQL.Name = "chkProblematicSQL";
      this.chkProblematicSQL.Properties.Appearance.Options.UseTextOptions = true;
      this.chkProblematicSQL.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.chkProblematicSQL.Properties.Caption = resources.GetString("chkProblematicSQL.Properties.Caption");
      this.chkProblematicSQL.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined)));
      this.chkProblematicSQL.Properties.RadioGroupIndex = 1;
      // 
      // groupControl3
      // 
      this.groupControl3.AppearanceCaption.Options.UseTextOptions = true;
      this.groupControl3.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.groupControl3, "groupControl3");
      this.groupControl3.Controls.Add(this.edtName);
      this.groupControl3.Name = "groupControl3";
      // 
      // edtName
      // 
      resources.ApplyResources(this.edtName, "edtName");
      this.edtName.Name = "edtName";
      this.edtName.EditValueChanged += new System.EventHandler(this.edtName_EditValueChanged);
      // 
      // trvRuleTemplates
      // 
      this.trvRuleTemplates.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.Empty.BackColor")));
      this.trvRuleTemplates.Appearance.Empty.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.EvenRow.BackColor")));
      this.trvRuleTemplates.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("trvRuleTemplates.Appearance.EvenRow.Font")));
      this.trvRuleTemplates.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.EvenRow.ForeColor")));
      this.trvRuleTemplates.Appearance.EvenRow.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.EvenRow.Options.UseFont = true;
      this.trvRuleTemplates.Appearance.EvenRow.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FocusedCell.BackColor")));
      this.trvRuleTemplates.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FocusedCell.ForeColor")));
      this.trvRuleTemplates.Appearance.FocusedCell.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.FocusedCell.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FocusedRow.BackColor")));
      this.trvRuleTemplates.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FocusedRow.ForeColor")));
      this.trvRuleTemplates.Appearance.FocusedRow.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.FocusedRow.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FooterPanel.BackColor")));
      this.trvRuleTemplates.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FooterPanel.BackColor2")));
      this.trvRuleTemplates.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FooterPanel.BorderColor")));
      this.trvRuleTemplates.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.FooterPanel.ForeColor")));
      this.trvRuleTemplates.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("trvRuleTemplates.Appearance.FooterPanel.GradientMode")));
      this.trvRuleTemplates.Appearance.FooterPanel.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.FooterPanel.Options.UseBorderColor = true;
      this.trvRuleTemplates.Appearance.FooterPanel.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupButton.BackColor")));
      this.trvRuleTemplates.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupButton.BorderColor")));
      this.trvRuleTemplates.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupButton.ForeColor")));
      this.trvRuleTemplates.Appearance.GroupButton.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.GroupButton.Options.UseBorderColor = true;
      this.trvRuleTemplates.Appearance.GroupButton.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupFooter.BackColor")));
      this.trvRuleTemplates.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupFooter.BorderColor")));
      this.trvRuleTemplates.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.GroupFooter.ForeColor")));
      this.trvRuleTemplates.Appearance.GroupFooter.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.GroupFooter.Options.UseBorderColor = true;
      this.trvRuleTemplates.Appearance.GroupFooter.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HeaderPanel.BackColor")));
      this.trvRuleTemplates.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HeaderPanel.BackColor2")));
      this.trvRuleTemplates.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HeaderPanel.BorderColor")));
      this.trvRuleTemplates.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HeaderPanel.ForeColor")));
      this.trvRuleTemplates.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("trvRuleTemplates.Appearance.HeaderPanel.GradientMode")));
      this.trvRuleTemplates.Appearance.HeaderPanel.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.HeaderPanel.Options.UseBorderColor = true;
      this.trvRuleTemplates.Appearance.HeaderPanel.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HideSelectionRow.BackColor")));
      this.trvRuleTemplates.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HideSelectionRow.ForeColor")));
      this.trvRuleTemplates.Appearance.HideSelectionRow.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.HideSelectionRow.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.HorzLine.BackColor")));
      this.trvRuleTemplates.Appearance.HorzLine.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.OddRow.BackColor")));
      this.trvRuleTemplates.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("trvRuleTemplates.Appearance.OddRow.Font")));
      this.trvRuleTemplates.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.OddRow.ForeColor")));
      this.trvRuleTemplates.Appearance.OddRow.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.OddRow.Options.UseFont = true;
      this.trvRuleTemplates.Appearance.OddRow.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.Preview.BackColor")));
      this.trvRuleTemplates.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.Preview.ForeColor")));
      this.trvRuleTemplates.Appearance.Preview.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.Preview.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.Row.BackColor")));
      this.trvRuleTemplates.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trvRuleTemplates.Appearance.Row.Font")));
      this.trvRuleTemplates.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.Row.ForeColor")));
      this.trvRuleTemplates.Appearance.Row.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.Row.Options.UseFont = true;
      this.trvRuleTemplates.Appearance.Row.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.SelectedRow.BackColor")));
      this.trvRuleTemplates.Appearance.SelectedRow.Font = ((System.Drawing.Font)(resources.GetObject("trvRuleTemplates.Appearance.SelectedRow.Font")));
      this.trvRuleTemplates.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.SelectedRow.ForeColor")));
      this.trvRuleTemplates.Appearance.SelectedRow.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.SelectedRow.Options.UseFont = true;
      this.trvRuleTemplates.Appearance.SelectedRow.Options.UseForeColor = true;
      this.trvRuleTemplates.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.TreeLine.BackColor")));
      this.trvRuleTemplates.Appearance.TreeLine.Options.UseBackColor = true;
      this.trvRuleTemplates.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("trvRuleTemplates.Appearance.VertLine.BackColor")));
      this.trvRuleTemplates.Appearance.VertLine.Options.UseBackColor = true;
      this.trvRuleTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRule});
      resources.ApplyResources(this.trvRuleTemplates, "trvRuleTemplates");
      this.trvRuleTemplates.Name = "trvRuleTemplates";
      this.trvRuleTemplates.OptionsBehavior.Editable = false;
      this.trvRuleTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.trvRuleTemplates.OptionsView.EnableAppearanceEvenRow = true;
      this.trvRuleTemplates.OptionsView.EnableAppearanceOddRow = true;
      this.trvRuleTemplates.OptionsView.ShowIndicator = false;
      this.trvRuleTemplates.OptionsView.ShowRoot = false;
      this.trvRuleTemplates.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.trvRuleTemplates_BeforeFocusNode);
      this.trvRuleTemplates.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trvRuleTemplates_FocusedNodeChanged);
      this.trvRuleTemplates.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.trvRuleTemplates_PopupMenuShowing);
      this.trvRuleTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.trvRuleTemplates_KeyDown);
      this.trvRuleTemplates.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trvRuleTemplates_MouseDown);
      // 
      // colRule
      // 
      resources.ApplyResources(this.colRule, "colRule");
      this.colRule.FieldName = "Rule";
      this.colRule.Name = "colRule";
      // 
      // baseTableLayoutPanel1
      // 
      resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
      this.baseTableLayoutPanel1.Controls.Add(this.groupControl3, 0, 3);
      this.baseTableLayoutPanel1.Controls.Add(this.groupControl2, 0, 2);
      this.baseTableLayoutPanel1.Controls.Add(this.grpDesc, 0, 1);
      this.baseTableLayoutPanel1.Controls.Add(this.trvRuleTemplates, 0, 0);
      this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 4);
      this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
      // 
      // vsFlowLayoutPanel1
      // 
      resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
      this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
      this.vsFlowLayoutPanel1.Controls.Add(this.btnOK);
      this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
      // 
      // pumSCNewRules
      // 
      this.pumSCNewRules.Manager = this.barManager1;
      this.pumSCNewRules.Name = "pumSCNewRules";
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
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      this.barDockControlTop.CausesValidation = false;
      // 
      // barDockControlBottom
      // 
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      this.barDockControlBottom.CausesValidation = false;
      // 
      // barDockControlLeft
      // 
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      this.barDockControlLeft.CausesValidation = false;
      // 
      // barDockControlRight
      // 
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      this.barDockControlRight.CausesValidation = false;
      // 
      // frmSCNewRule
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.Controls.Add(this.baseTableLayoutPanel1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSCNewRule";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSCNewRule_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).EndInit();
      this.grpDesc.ResumeLayout(false);
      this.grpDesc.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      this.groupControl2.PerformLayout();
      this.baseTableLayoutPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chkComplexSQL.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkProblematicSQL.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
      this.groupControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edtName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trvRuleTemplates)).EndInit();
      this.baseTableLayoutPanel1.ResumeLayout(false);
      this.baseTableLayoutPanel1.PerformLayout();
      this.vsFlowLayoutPanel1.ResumeLayout(false);
      this.vsFlowLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pumSCNewRules)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpDesc;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
    private ucSCRuleDescBrowser ucDescBrowser;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl groupControl2;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl groupControl3;
    private DevExpress.XtraEditors.TextEdit edtName;
    private Quest.Tuning.Common.DevExpressTreeList trvRuleTemplates;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colRule;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
    private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
    private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel2;
    private DevExpress.XtraEditors.CheckEdit chkProblematicSQL;
    private DevExpress.XtraEditors.CheckEdit chkComplexSQL;
    private DevExpress.XtraBars.PopupMenu pumSCNewRules;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
  }
}
