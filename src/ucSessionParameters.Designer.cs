namespace Quest.Tuning.Oracle.Common
{
	partial class ucSessionParameters
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSessionParameters));
			this.grdSessionParameters = new Quest.Tuning.Common.DevExpressGridControl();
			this.grdViewSessionParameters = new Quest.Tuning.Common.DevExpressGridView();
			this.colSessionProperty = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCurrentValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNewValue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.riSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.riBolValues = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.riTextValues = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.riListValues = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.riCustomValues = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imgPopupIcon = new DevExpress.Utils.ImageCollection();
			this.btnFreeze = new DevExpress.XtraBars.BarButtonItem();
			this.btnUnfreeze = new DevExpress.XtraBars.BarButtonItem();
			this.popupSessionPara = new DevExpress.XtraBars.PopupMenu();
			this.pccStoredOutlines = new DevExpress.XtraEditors.PopupContainerControl();
			this.pnlStoredOutlines = new DevExpress.XtraEditors.PanelControl();
			this.tlpStoredOutlines = new System.Windows.Forms.TableLayoutPanel();
			this.btnSetStoredOutlines = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnStoredOutlinesTrue = new DevExpress.XtraEditors.CheckEdit();
			this.lookUpEdit_Category = new Quest.Tuning.Common.DevExpressLookUpEdit();
			this.btnStoredOutlinesFalse = new DevExpress.XtraEditors.CheckEdit();
			this.btnCancelStoredOutlines = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.pumCommonPopup = new DevExpress.XtraBars.PopupMenu();
			((System.ComponentModel.ISupportInitialize)(this.grdSessionParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewSessionParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riSpinEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riBolValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riTextValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riListValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.riCustomValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgPopupIcon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupSessionPara)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pccStoredOutlines)).BeginInit();
			this.pccStoredOutlines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlStoredOutlines)).BeginInit();
			this.pnlStoredOutlines.SuspendLayout();
			this.tlpStoredOutlines.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredOutlinesTrue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Category.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredOutlinesFalse.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumCommonPopup)).BeginInit();
			this.SuspendLayout();
			// 
			// grdSessionParameters
			// 
			resources.ApplyResources(this.grdSessionParameters, "grdSessionParameters");
			this.grdSessionParameters.MainView = this.grdViewSessionParameters;
			this.grdSessionParameters.Name = "grdSessionParameters";
			this.grdSessionParameters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.riSpinEdit,
			this.riBolValues,
			this.riTextValues,
			this.riListValues,
			this.riCustomValues});
			this.grdSessionParameters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.grdViewSessionParameters});
			// 
			// grdViewSessionParameters
			// 
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButton.BackColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButton.BackColor2")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButton.BorderColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButton.ForeColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButton.GradientMode")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.ColumnFilterButton.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BackColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BackColor2")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButtonActive.BorderColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButtonActive.ForeColor")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewSessionParameters.Appearance.ColumnFilterButtonActive.GradientMode")));
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.Empty.BackColor")));
			this.grdViewSessionParameters.Appearance.Empty.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.EvenRow.BackColor")));
			this.grdViewSessionParameters.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.EvenRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.EvenRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.EvenRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterCloseButton.BackColor")));
			this.grdViewSessionParameters.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterCloseButton.BackColor2")));
			this.grdViewSessionParameters.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterCloseButton.BorderColor")));
			this.grdViewSessionParameters.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterCloseButton.ForeColor")));
			this.grdViewSessionParameters.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewSessionParameters.Appearance.FilterCloseButton.GradientMode")));
			this.grdViewSessionParameters.Appearance.FilterCloseButton.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FilterCloseButton.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.FilterCloseButton.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterPanel.BackColor")));
			this.grdViewSessionParameters.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FilterPanel.ForeColor")));
			this.grdViewSessionParameters.Appearance.FilterPanel.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FilterPanel.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FixedLine.BackColor")));
			this.grdViewSessionParameters.Appearance.FixedLine.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FocusedCell.BackColor")));
			this.grdViewSessionParameters.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FocusedCell.ForeColor")));
			this.grdViewSessionParameters.Appearance.FocusedCell.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FocusedCell.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FocusedRow.BackColor")));
			this.grdViewSessionParameters.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FocusedRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.FocusedRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FocusedRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FooterPanel.BackColor")));
			this.grdViewSessionParameters.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FooterPanel.BackColor2")));
			this.grdViewSessionParameters.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FooterPanel.BorderColor")));
			this.grdViewSessionParameters.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.FooterPanel.ForeColor")));
			this.grdViewSessionParameters.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewSessionParameters.Appearance.FooterPanel.GradientMode")));
			this.grdViewSessionParameters.Appearance.FooterPanel.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.FooterPanel.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupButton.BackColor")));
			this.grdViewSessionParameters.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupButton.BorderColor")));
			this.grdViewSessionParameters.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupButton.ForeColor")));
			this.grdViewSessionParameters.Appearance.GroupButton.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.GroupButton.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.GroupButton.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupFooter.BackColor")));
			this.grdViewSessionParameters.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupFooter.BorderColor")));
			this.grdViewSessionParameters.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupFooter.ForeColor")));
			this.grdViewSessionParameters.Appearance.GroupFooter.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.GroupFooter.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupPanel.BackColor")));
			this.grdViewSessionParameters.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupPanel.ForeColor")));
			this.grdViewSessionParameters.Appearance.GroupPanel.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.GroupPanel.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupRow.BackColor")));
			this.grdViewSessionParameters.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupRow.BorderColor")));
			this.grdViewSessionParameters.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("grdViewSessionParameters.Appearance.GroupRow.Font")));
			this.grdViewSessionParameters.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.GroupRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.GroupRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.GroupRow.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.GroupRow.Options.UseFont = true;
			this.grdViewSessionParameters.Appearance.GroupRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HeaderPanel.BackColor")));
			this.grdViewSessionParameters.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HeaderPanel.BackColor2")));
			this.grdViewSessionParameters.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HeaderPanel.BorderColor")));
			this.grdViewSessionParameters.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HeaderPanel.ForeColor")));
			this.grdViewSessionParameters.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("grdViewSessionParameters.Appearance.HeaderPanel.GradientMode")));
			this.grdViewSessionParameters.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.grdViewSessionParameters.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HideSelectionRow.BackColor")));
			this.grdViewSessionParameters.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HideSelectionRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.HorzLine.BackColor")));
			this.grdViewSessionParameters.Appearance.HorzLine.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.OddRow.BackColor")));
			this.grdViewSessionParameters.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.OddRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.OddRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.OddRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.Preview.BackColor")));
			this.grdViewSessionParameters.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.Preview.ForeColor")));
			this.grdViewSessionParameters.Appearance.Preview.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.Preview.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.Row.BackColor")));
			this.grdViewSessionParameters.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.Row.ForeColor")));
			this.grdViewSessionParameters.Appearance.Row.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.Row.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.RowSeparator.BackColor")));
			this.grdViewSessionParameters.Appearance.RowSeparator.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.SelectedRow.BackColor")));
			this.grdViewSessionParameters.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.SelectedRow.ForeColor")));
			this.grdViewSessionParameters.Appearance.SelectedRow.Options.UseBackColor = true;
			this.grdViewSessionParameters.Appearance.SelectedRow.Options.UseForeColor = true;
			this.grdViewSessionParameters.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewSessionParameters.Appearance.VertLine.BackColor")));
			this.grdViewSessionParameters.Appearance.VertLine.Options.UseBackColor = true;
			this.grdViewSessionParameters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.colSessionProperty,
			this.colCurrentValue,
			this.colNewValue});
			this.grdViewSessionParameters.FixedRowLineColor = System.Drawing.Color.Red;
			this.grdViewSessionParameters.GridControl = this.grdSessionParameters;
			this.grdViewSessionParameters.Name = "grdViewSessionParameters";
			this.grdViewSessionParameters.OptionsMenu.EnableGroupPanelMenu = false;
			this.grdViewSessionParameters.OptionsView.ColumnAutoWidth = true;
			this.grdViewSessionParameters.OptionsView.EnableAppearanceEvenRow = true;
			this.grdViewSessionParameters.OptionsView.EnableAppearanceOddRow = true;
			this.grdViewSessionParameters.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewSessionParameters_CustomDrawCell);
			this.grdViewSessionParameters.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewSessionParameters_CustomRowCellEdit);
			this.grdViewSessionParameters.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.grdViewSessionParameters_ShowGridMenu);
			this.grdViewSessionParameters.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdViewSessionParameters_CellValueChanged);
			this.grdViewSessionParameters.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.grdViewSessionParameters_CustomColumnSort);
			this.grdViewSessionParameters.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.grdViewSessionParameters_CustomColumnDisplayText);
			// 
			// colSessionProperty
			// 
			resources.ApplyResources(this.colSessionProperty, "colSessionProperty");
			this.colSessionProperty.Name = "colSessionProperty";
			this.colSessionProperty.OptionsColumn.AllowEdit = false;
			this.colSessionProperty.OptionsColumn.ReadOnly = true;
			this.colSessionProperty.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// colCurrentValue
			// 
			resources.ApplyResources(this.colCurrentValue, "colCurrentValue");
			this.colCurrentValue.Name = "colCurrentValue";
			this.colCurrentValue.OptionsColumn.AllowEdit = false;
			this.colCurrentValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colCurrentValue.OptionsColumn.ReadOnly = true;
			this.colCurrentValue.OptionsFilter.AllowAutoFilter = false;
			this.colCurrentValue.OptionsFilter.AllowFilter = false;
			this.colCurrentValue.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// colNewValue
			// 
			resources.ApplyResources(this.colNewValue, "colNewValue");
			this.colNewValue.Name = "colNewValue";
			this.colNewValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.colNewValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.colNewValue.OptionsFilter.AllowAutoFilter = false;
			this.colNewValue.OptionsFilter.AllowFilter = false;
			this.colNewValue.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// riSpinEdit
			// 
			resources.ApplyResources(this.riSpinEdit, "riSpinEdit");
			this.riSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.riSpinEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.riSpinEdit.IsFloatValue = false;
			this.riSpinEdit.Mask.EditMask = resources.GetString("riSpinEdit.Mask.EditMask");
			this.riSpinEdit.Name = "riSpinEdit";
			// 
			// riBolValues
			// 
			resources.ApplyResources(this.riBolValues, "riBolValues");
			this.riBolValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riBolValues.Buttons"))))});
			this.riBolValues.ImmediatePopup = true;
			this.riBolValues.Items.AddRange(new object[] {
			resources.GetString("riBolValues.Items"),
			resources.GetString("riBolValues.Items1")});
			this.riBolValues.Name = "riBolValues";
			this.riBolValues.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// riTextValues
			// 
			resources.ApplyResources(this.riTextValues, "riTextValues");
			this.riTextValues.Name = "riTextValues";
			// 
			// riListValues
			// 
			resources.ApplyResources(this.riListValues, "riListValues");
			this.riListValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riListValues.Buttons"))))});
			this.riListValues.ImmediatePopup = true;
			this.riListValues.Name = "riListValues";
			this.riListValues.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			// 
			// riCustomValues
			// 
			resources.ApplyResources(this.riCustomValues, "riCustomValues");
			this.riCustomValues.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riCustomValues.Buttons"))))});
			this.riCustomValues.Name = "riCustomValues";
			this.riCustomValues.PopupFormMinSize = new System.Drawing.Size(280, 82);
			this.riCustomValues.PopupSizeable = false;
			this.riCustomValues.ShowPopupCloseButton = false;
			this.riCustomValues.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.riCustomValues_QueryResultValue);
			this.riCustomValues.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.riCustomValues_QueryPopUp);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imgPopupIcon;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnFreeze,
			this.btnUnfreeze});
			this.barManager1.MaxItemId = 2;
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
			// imgPopupIcon
			// 
			this.imgPopupIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgPopupIcon.ImageStream")));
			this.imgPopupIcon.Images.SetKeyName(0, "qso_Unlock.png");
			this.imgPopupIcon.Images.SetKeyName(1, "qso_Lock.png");
			// 
			// btnFreeze
			// 
			resources.ApplyResources(this.btnFreeze, "btnFreeze");
			this.btnFreeze.Id = 0;
			this.btnFreeze.ImageIndex = 1;
			this.btnFreeze.Name = "btnFreeze";
			this.btnFreeze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFreeze_ItemClick);
			// 
			// btnUnfreeze
			// 
			resources.ApplyResources(this.btnUnfreeze, "btnUnfreeze");
			this.btnUnfreeze.Id = 1;
			this.btnUnfreeze.ImageIndex = 0;
			this.btnUnfreeze.Name = "btnUnfreeze";
			this.btnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btnUnfreeze.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUnfreeze_ItemClick);
			// 
			// popupSessionPara
			// 
			this.popupSessionPara.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnFreeze),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnUnfreeze)});
			this.popupSessionPara.Manager = this.barManager1;
			this.popupSessionPara.Name = "popupSessionPara";
			// 
			// pccStoredOutlines
			// 
			resources.ApplyResources(this.pccStoredOutlines, "pccStoredOutlines");
			this.pccStoredOutlines.Controls.Add(this.pnlStoredOutlines);
			this.pccStoredOutlines.Name = "pccStoredOutlines";
			// 
			// pnlStoredOutlines
			// 
			resources.ApplyResources(this.pnlStoredOutlines, "pnlStoredOutlines");
			this.pnlStoredOutlines.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlStoredOutlines.Controls.Add(this.tlpStoredOutlines);
			this.pnlStoredOutlines.Name = "pnlStoredOutlines";
			// 
			// tlpStoredOutlines
			// 
			resources.ApplyResources(this.tlpStoredOutlines, "tlpStoredOutlines");
			this.tlpStoredOutlines.Controls.Add(this.btnSetStoredOutlines, 1, 2);
			this.tlpStoredOutlines.Controls.Add(this.btnStoredOutlinesTrue, 0, 0);
			this.tlpStoredOutlines.Controls.Add(this.lookUpEdit_Category, 1, 0);
			this.tlpStoredOutlines.Controls.Add(this.btnStoredOutlinesFalse, 0, 1);
			this.tlpStoredOutlines.Controls.Add(this.btnCancelStoredOutlines, 2, 2);
			this.tlpStoredOutlines.Name = "tlpStoredOutlines";
			// 
			// btnSetStoredOutlines
			// 
			resources.ApplyResources(this.btnSetStoredOutlines, "btnSetStoredOutlines");
			this.btnSetStoredOutlines.AutosizeGroupID = "ucSessionParameters";
			this.btnSetStoredOutlines.Name = "btnSetStoredOutlines";
			this.btnSetStoredOutlines.Click += new System.EventHandler(this.btnSetStoredOutlines_Click);
			// 
			// btnStoredOutlinesTrue
			// 
			resources.ApplyResources(this.btnStoredOutlinesTrue, "btnStoredOutlinesTrue");
			this.btnStoredOutlinesTrue.MenuManager = this.barManager1;
			this.btnStoredOutlinesTrue.Name = "btnStoredOutlinesTrue";
			this.btnStoredOutlinesTrue.Properties.AutoWidth = true;
			this.btnStoredOutlinesTrue.Properties.Caption = resources.GetString("btnStoredOutlinesTrue.Properties.Caption");
			this.btnStoredOutlinesTrue.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.btnStoredOutlinesTrue.Properties.RadioGroupIndex = 0;
			this.btnStoredOutlinesTrue.TabStop = false;
			this.btnStoredOutlinesTrue.CheckedChanged += new System.EventHandler(this.btnStoredOutlinesTrue_CheckedChanged);
			// 
			// lookUpEdit_Category
			// 
			this.tlpStoredOutlines.SetColumnSpan(this.lookUpEdit_Category, 2);
			resources.ApplyResources(this.lookUpEdit_Category, "lookUpEdit_Category");
			this.lookUpEdit_Category.Name = "lookUpEdit_Category";
			this.lookUpEdit_Category.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookUpEdit_Category.Properties.Buttons"))))});
			this.lookUpEdit_Category.Properties.NullText = resources.GetString("lookUpEdit_Category.Properties.NullText");
			this.lookUpEdit_Category.Properties.ShowHeader = false;
			this.lookUpEdit_Category.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			// 
			// btnStoredOutlinesFalse
			// 
			resources.ApplyResources(this.btnStoredOutlinesFalse, "btnStoredOutlinesFalse");
			this.btnStoredOutlinesFalse.MenuManager = this.barManager1;
			this.btnStoredOutlinesFalse.Name = "btnStoredOutlinesFalse";
			this.btnStoredOutlinesFalse.Properties.AutoWidth = true;
			this.btnStoredOutlinesFalse.Properties.Caption = resources.GetString("btnStoredOutlinesFalse.Properties.Caption");
			this.btnStoredOutlinesFalse.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.btnStoredOutlinesFalse.Properties.RadioGroupIndex = 0;
			this.btnStoredOutlinesFalse.TabStop = false;
			this.btnStoredOutlinesFalse.CheckedChanged += new System.EventHandler(this.btnStoredOutlinesFalse_CheckedChanged);
			// 
			// btnCancelStoredOutlines
			// 
			resources.ApplyResources(this.btnCancelStoredOutlines, "btnCancelStoredOutlines");
			this.btnCancelStoredOutlines.AutosizeGroupID = "ucSessionParameters";
			this.btnCancelStoredOutlines.Name = "btnCancelStoredOutlines";
			this.btnCancelStoredOutlines.Click += new System.EventHandler(this.btnCancelStoredOutlines_Click);
			// 
			// pumCommonPopup
			// 
			this.pumCommonPopup.Manager = this.barManager1;
			this.pumCommonPopup.Name = "pumCommonPopup";
			// 
			// ucSessionParameters
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pccStoredOutlines);
			this.Controls.Add(this.grdSessionParameters);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ucSessionParameters";
			((System.ComponentModel.ISupportInitialize)(this.grdSessionParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdViewSessionParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riSpinEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riBolValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riTextValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riListValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.riCustomValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgPopupIcon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupSessionPara)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pccStoredOutlines)).EndInit();
			this.pccStoredOutlines.ResumeLayout(false);
			this.pccStoredOutlines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlStoredOutlines)).EndInit();
			this.pnlStoredOutlines.ResumeLayout(false);
			this.pnlStoredOutlines.PerformLayout();
			this.tlpStoredOutlines.ResumeLayout(false);
			this.tlpStoredOutlines.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredOutlinesTrue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Category.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnStoredOutlinesFalse.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumCommonPopup)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Quest.Tuning.Common.DevExpressGridControl grdSessionParameters;
		private Quest.Tuning.Common.DevExpressGridView grdViewSessionParameters;
		private DevExpress.XtraGrid.Columns.GridColumn colSessionProperty;
		private DevExpress.XtraGrid.Columns.GridColumn colCurrentValue;
		private DevExpress.XtraGrid.Columns.GridColumn colNewValue;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riSpinEdit;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riBolValues;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextValues;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riListValues;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ImageCollection imgPopupIcon;
		private DevExpress.XtraBars.BarButtonItem btnFreeze;
		private DevExpress.XtraBars.BarButtonItem btnUnfreeze;
		private DevExpress.XtraBars.PopupMenu popupSessionPara;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit riCustomValues;
		private DevExpress.XtraEditors.PopupContainerControl pccStoredOutlines;
		private DevExpress.XtraEditors.PanelControl pnlStoredOutlines;
		private DevExpress.XtraEditors.CheckEdit btnStoredOutlinesFalse;
		private DevExpress.XtraEditors.CheckEdit btnStoredOutlinesTrue;
		private Quest.Tuning.Common.DevExpressLookUpEdit lookUpEdit_Category;
		private System.Windows.Forms.TableLayoutPanel tlpStoredOutlines;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnSetStoredOutlines;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancelStoredOutlines;
		private DevExpress.XtraBars.PopupMenu pumCommonPopup;
	}
}
