using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;


namespace Quest.Tuning.Oracle.Common
{
    partial class ucVirtualIndex
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ucVirtualIndex));
            var levelNode1 = new GridLevelNode();
            var serializableAppearanceObject1 = new SerializableAppearanceObject();
            var serializableAppearanceObject2 = new SerializableAppearanceObject();
            var serializableAppearanceObject3 = new SerializableAppearanceObject();
            var serializableAppearanceObject4 = new SerializableAppearanceObject();
            this.splitContainerControl1 = new SplitContainerControl();
            this.hplEditAddIndex = new DevExpressHyperLinkEdit(components);
            this.pnlAddAvailableIndex = new PanelControl();
            this.btnCloseAvailableIndexes = new DevExpressSimpleButton();
            this.btnAddAvailableIndexes = new DevExpressSimpleButton();
            this.grdAvailableIndexes = new DevExpressGridControl();
            this.advBandedViewAvailIndex = new DevExpressAdvBandedGridView();
            this.gridBandAvailIndex = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdColAvailIndexIndexName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColAvailIndexIndexStatus2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemImageComboBoxAvailIndexStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.grdColAvailIndexIndexStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridcontrolIndex = new DevExpressGridControl();
            this.advBandedViewRefIndex = new DevExpressAdvBandedGridView();
            this.gridBandRefIndex = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdColRefIndexName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditRefIndexName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.grdColRefIndexStatus3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemImageComboBoxRefIndexStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.grdColRefIndexStatus2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColRefIndexStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemHyperLinkEditRefIndexName = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridControlIndexStandard = new DevExpressGridControl();
            this.gridViewIndexStandard = new DevExpressGridView();
            this.colIdxName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditIndexNameStandard = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colIdxTable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdxColumns = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdxType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdxOptions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdxStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBoxIdxStatusStandard = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colIdxLinked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdxUsage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEditIndexNameStandard = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupContainerEdit_IndexStatusDetails = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainerControl_IndexStatusDetails = new DevExpress.XtraEditors.PopupContainerControl();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.lnkLblUnlink = new System.Windows.Forms.LinkLabel();
            this.pnlIndexButtons = new PanelControl();
            this.pnlIndexButtonsContent = new BasePanel();
            this.tlpVirtualIndexButtonGroup = new BaseTableLayoutPanel();
            this.basePanel2 = new BasePanel();
            this.flpVirtualIndexButtons_Right = new VSFlowLayoutPanel(this.components);
            this.btnStandardView = new CheckButton();
            this.btnClissicView = new CheckButton();
            this.basePanel1 = new BasePanel();
            this.flpVirtualIndexButtons_Left = new VSFlowLayoutPanel(this.components);
            this.btnIndexAdd = new DevExpressSimpleButton();
            this.btnIndexAddAvail = new DevExpressSimpleButton();
            this.btnIndexRename = new DevExpressSimpleButton();
            this.btnIndexRemove = new DevExpressSimpleButton();
            this.btnIndexClear = new DevExpressSimpleButton();
            this.hypGoIndexScript = new DevExpressHyperLinkEdit(components);
            this.panelIndexOptionContent = new BasePanel();
            this.popupContainerControl_AdvancedOptions = new DevExpress.XtraEditors.PopupContainerControl();
            this.tlpAdvancedOptions = new BaseTableLayoutPanel();
            this.flpAdvancedOptionsButton = new VSFlowLayoutPanel(this.components);
            this.btnCancel = new DevExpressSimpleButton();
            this.btnOK = new DevExpressSimpleButton();
            this.grpAdvancedOptions = new DevExpressGroupControl();
            this.baseTableLayoutPanel3 = new BaseTableLayoutPanel();
            this.flpInstance = new VSFlowLayoutPanel(this.components);
            this.lblInstances = new LabelControl();
            this.edtInstances = new TextEdit();
            this.flpColumns = new VSFlowLayoutPanel(this.components);
            this.labelControl1 = new LabelControl();
            this.edtCompress = new TextEdit();
            this.flpDegree = new VSFlowLayoutPanel(this.components);
            this.lblDegree = new LabelControl();
            this.edtDegree = new TextEdit();
            this.chkCompress = new CheckEdit();
            this.chkParallel = new CheckEdit();
            this.chkReverse = new CheckEdit();
            this.baseTableLayoutPanel1 = new BaseTableLayoutPanel();
            this.panelIndexOption = new PanelControl();
            this.tlpIndexOption = new BaseTableLayoutPanel();
            this.popupContainerEdit_AdvancedOptions = new DevExpressPopupContainerEdit();
            this.groupBoxIndexType = new DevExpressGroupControl();
            this.radioGroupIndexType = new DevExpressRadioGroup();
            this.panelColumnControl = new PanelControl();
            this.popupContainerControlFunctionIndex = new PopupContainerControl();
            this.tlpColumnControl = new BaseTableLayoutPanel();
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons = new VSFlowLayoutPanel(this.components);
            this.btnFunctionIndexCancel = new DevExpressSimpleButton();
            this.btnFunctionIndexModify = new DevExpressSimpleButton();
            this.btnFunctionIndexAdd = new DevExpressSimpleButton();
            this.pnlFunctionIndex = new PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelControl4 = new PanelControl();
            this.gridControlIndexedColumn = new DevExpressGridControl();
            this.gridViewIndexedColumn = new DevExpressGridView();
            this.gridColumnIndexedColumnName = new GridColumn();
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelControl3 = new PanelControl();
            this.btnColumnMoveUp = new DevExpressSimpleButton();
            this.btnColumnMoveDown = new DevExpressSimpleButton();
            this.panelControl2 = new PanelControl();
            this.btnColumnAdd = new DevExpressSimpleButton();
            this.btnColumnRemove = new DevExpressSimpleButton();
            this.popupContainerEditFunctionIndex = new PopupContainerEdit();
            this.labelIndexedColumn = new LabelControl();
            this.panelAvailableColumn = new PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTableTitle = new LabelControl();
            this.comboBoxEditTableList = new ComboBoxEdit();
            this.panelControl1 = new PanelControl();
            this.hplConnect = new MemoEdit();
            this.listBoxTableColumn = new ListBoxControl();
            this.panSelectIdxColAndOpt = new PanelControl();
            this.tlpSelectIdxAndOpt = new BaseTableLayoutPanel();
            this.labelTitle = new LabelControl();
            this.pnlNotes = new BasePanel();
            this.devExpressRichTextEdtNotes = new DevExpressRichTextEdit();
            this.lblNotes = new Label();
            this.toolTipControllerMainlyForTableColumn = new DevExpress.Utils.ToolTipController(this.components);
            this.layoutViewCard2 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.pumVirtualIndex = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplEditAddIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddAvailableIndex)).BeginInit();
            this.pnlAddAvailableIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableIndexes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedViewAvailIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxAvailIndexStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridcontrolIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedViewRefIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRefIndexName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxRefIndexStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditRefIndexName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndexStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndexStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditIndexNameStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxIdxStatusStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndexNameStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_IndexStatusDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl_IndexStatusDetails)).BeginInit();
            this.popupContainerControl_IndexStatusDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexButtons)).BeginInit();
            this.pnlIndexButtons.SuspendLayout();
            this.pnlIndexButtonsContent.SuspendLayout();
            this.tlpVirtualIndexButtonGroup.SuspendLayout();
            this.basePanel2.SuspendLayout();
            this.flpVirtualIndexButtons_Right.SuspendLayout();
            this.basePanel1.SuspendLayout();
            this.flpVirtualIndexButtons_Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypGoIndexScript.Properties)).BeginInit();
            this.panelIndexOptionContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl_AdvancedOptions)).BeginInit();
            this.popupContainerControl_AdvancedOptions.SuspendLayout();
            this.tlpAdvancedOptions.SuspendLayout();
            this.flpAdvancedOptionsButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdvancedOptions)).BeginInit();
            this.grpAdvancedOptions.SuspendLayout();
            this.baseTableLayoutPanel3.SuspendLayout();
            this.flpInstance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInstances.Properties)).BeginInit();
            this.flpColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCompress.Properties)).BeginInit();
            this.flpDegree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkParallel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReverse.Properties)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexOption)).BeginInit();
            this.panelIndexOption.SuspendLayout();
            this.tlpIndexOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_AdvancedOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxIndexType)).BeginInit();
            this.groupBoxIndexType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupIndexType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelColumnControl)).BeginInit();
            this.panelColumnControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlFunctionIndex)).BeginInit();
            this.popupContainerControlFunctionIndex.SuspendLayout();
            this.tlpColumnControl.SuspendLayout();
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFunctionIndex)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndexedColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndexedColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditIndexedColumnForFunctionalIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditFunctionIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAvailableColumn)).BeginInit();
            this.panelAvailableColumn.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTableList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hplConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTableColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectIdxColAndOpt)).BeginInit();
            this.panSelectIdxColAndOpt.SuspendLayout();
            this.tlpSelectIdxAndOpt.SuspendLayout();
            this.pnlNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumVirtualIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.hplEditAddIndex);
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlAddAvailableIndex);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridcontrolIndex);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlIndexStandard);
            this.splitContainerControl1.Panel1.Controls.Add(this.popupContainerEdit_IndexStatusDetails);
            this.splitContainerControl1.Panel1.Controls.Add(this.pnlIndexButtons);
            this.splitContainerControl1.Panel1.Controls.Add(this.popupContainerControl_IndexStatusDetails);
            this.splitContainerControl1.Panel1.MinSize = 280;
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelIndexOptionContent);
            this.splitContainerControl1.Panel2.Controls.Add(this.baseTableLayoutPanel1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.SizeChanged += new System.EventHandler(this.splitContainerControl1_Panel2_SizeChanged);
            this.splitContainerControl1.SplitterPosition = 280;
            // 
            // hplEditAddIndex
            // 
            resources.ApplyResources(this.hplEditAddIndex, "hplEditAddIndex");
            this.hplEditAddIndex.Cursor = Cursors.Hand;
            this.hplEditAddIndex.FontLineStyle = TFontLineStyle.Underline;
            this.hplEditAddIndex.Name = "hplEditAddIndex";
            this.hplEditAddIndex.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hplEditAddIndex.Properties.Appearance.BackColor")));
            this.hplEditAddIndex.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hplEditAddIndex.Properties.Appearance.Font")));
            this.hplEditAddIndex.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplEditAddIndex.Properties.Appearance.ForeColor")));
            this.hplEditAddIndex.Properties.Appearance.Options.UseBackColor = true;
            this.hplEditAddIndex.Properties.Appearance.Options.UseFont = true;
            this.hplEditAddIndex.Properties.Appearance.Options.UseForeColor = true;
            this.hplEditAddIndex.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("hplEditAddIndex.Properties.AppearanceDisabled.BackColor")));
            this.hplEditAddIndex.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplEditAddIndex.Properties.AppearanceDisabled.ForeColor")));
            this.hplEditAddIndex.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.hplEditAddIndex.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.hplEditAddIndex.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hplEditAddIndex.Properties.ButtonsStyle = BorderStyles.NoBorder;
            this.hplEditAddIndex.Properties.StartKey = new
                DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hplEditAddIndex.Properties.OpenLink += new
                DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hplEditAddIndex_Properties_OpenLink);
            this.hplEditAddIndex.UseParentColorIfTransparent = true;
            // 
            // pnlAddAvailableIndex
            // 
            this.pnlAddAvailableIndex.Controls.Add(this.btnCloseAvailableIndexes);
            this.pnlAddAvailableIndex.Controls.Add(this.btnAddAvailableIndexes);
            this.pnlAddAvailableIndex.Controls.Add(this.grdAvailableIndexes);
            resources.ApplyResources(this.pnlAddAvailableIndex, "pnlAddAvailableIndex");
            this.pnlAddAvailableIndex.Name = "pnlAddAvailableIndex";
            // 
            // btnCloseAvailableIndexes
            // 
            resources.ApplyResources(this.btnCloseAvailableIndexes, "btnCloseAvailableIndexes");
            this.btnCloseAvailableIndexes.Name = "btnCloseAvailableIndexes";
            this.btnCloseAvailableIndexes.Click += new
                System.EventHandler(this.btnCloseAvailableIndexes_Click);
            // 
            // btnAddAvailableIndexes
            // 
            resources.ApplyResources(this.btnAddAvailableIndexes, "btnAddAvailableIndexes");
            this.btnAddAvailableIndexes.Name = "btnAddAvailableIndexes";
            this.btnAddAvailableIndexes.Click += new
                System.EventHandler(this.btnAddAvailableIndexes_Click);
            // 
            // grdAvailableIndexes
            // 
            resources.ApplyResources(this.grdAvailableIndexes, "grdAvailableIndexes");
            this.grdAvailableIndexes.Cursor = Cursors.Default;
            levelNode1.RelationName = "Level1";
            this.grdAvailableIndexes.LevelTree.Nodes.AddRange(new
                DevExpress.XtraGrid.GridLevelNode[] {
            levelNode1});
            this.grdAvailableIndexes.MainView = this.advBandedViewAvailIndex;
            this.grdAvailableIndexes.Name = "grdAvailableIndexes";
            this.grdAvailableIndexes.RepositoryItems.AddRange(new
                DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBoxAvailIndexStatus});
            this.grdAvailableIndexes.ViewCollection.AddRange(new
                DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedViewAvailIndex});
            // 
            // advBandedViewAvailIndex
            // 
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterCloseButton.BackColor")));
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterCloseButton.BackColor2")));
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterCloseButton.BorderColor")));
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterCloseButton.ForeColor")));
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterCloseButton.GradientMode")));
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.advBandedViewAvailIndex.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.advBandedViewAvailIndex.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterPanel.BackColor")));
            this.advBandedViewAvailIndex.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.FilterPanel.ForeColor")));
            this.advBandedViewAvailIndex.Appearance.FilterPanel.Options.UseBackColor = true;
            this.advBandedViewAvailIndex.Appearance.FilterPanel.Options.UseForeColor = true;
            this.advBandedViewAvailIndex.Appearance.Row.Options.UseTextOptions = true;
            this.advBandedViewAvailIndex.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedViewAvailIndex.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewAvailIndex.Appearance.RowSeparator.BackColor")));
            this.advBandedViewAvailIndex.Appearance.RowSeparator.Options.UseBackColor = true;
            this.advBandedViewAvailIndex.Bands.AddRange(new
                DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandAvailIndex});
            this.advBandedViewAvailIndex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.advBandedViewAvailIndex.Columns.AddRange(new
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdColAvailIndexIndexName,
            this.grdColAvailIndexIndexStatus,
            this.grdColAvailIndexIndexStatus2});
            this.advBandedViewAvailIndex.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.advBandedViewAvailIndex.GridControl = this.grdAvailableIndexes;
            this.advBandedViewAvailIndex.Name = "advBandedViewAvailIndex";
            this.advBandedViewAvailIndex.OptionsCustomization.AllowFilter = false;
            this.advBandedViewAvailIndex.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedViewAvailIndex.OptionsView.AutoCalcPreviewLineCount = true;
            this.advBandedViewAvailIndex.OptionsView.ColumnAutoWidth = true;
            this.advBandedViewAvailIndex.OptionsView.ShowBands = false;
            this.advBandedViewAvailIndex.OptionsView.ShowColumnHeaders = false;
            this.advBandedViewAvailIndex.OptionsView.ShowDetailButtons = false;
            this.advBandedViewAvailIndex.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewAvailIndex.OptionsView.ShowIndicator = false;
            this.advBandedViewAvailIndex.OptionsView.ShowPreview = true;
            this.advBandedViewAvailIndex.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewAvailIndex.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewAvailIndex.PreviewIndent = 0;
            this.advBandedViewAvailIndex.RowSeparatorHeight = 1;
            this.advBandedViewAvailIndex.CustomDrawRowPreview += new
                DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.advBandedViewAvailIndex_CustomDrawRowPreview);
            this.advBandedViewAvailIndex.PopupMenuShowing += new
                DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.advBandedViewAvailIndex_PopupMenuShowing);
            this.advBandedViewAvailIndex.MeasurePreviewHeight += new
                DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.advBandedViewAvailIndex_MeasurePreviewHeight);
            this.advBandedViewAvailIndex.CustomRowFilter += new
                DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.advBandedViewAvailIndex_CustomRowFilter);
            this.advBandedViewAvailIndex.MouseDown += new
                System.Windows.Forms.MouseEventHandler(this.advBandedViewAvailIndex_MouseDown);
            this.advBandedViewAvailIndex.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.advBandedViewAvailIndex_MouseMove);
            this.advBandedViewAvailIndex.DoubleClick += new
                System.EventHandler(this.layoutView_AvailableIndexes_DoubleClick);
            this.advBandedViewAvailIndex.RowCountChanged += new
                System.EventHandler(this.advBandedViewAvailIndex_RowCountChanged);
            // 
            // gridBandAvailIndex
            // 
            resources.ApplyResources(this.gridBandAvailIndex, "gridBandAvailIndex");
            this.gridBandAvailIndex.Columns.Add(this.grdColAvailIndexIndexName);
            this.gridBandAvailIndex.Columns.Add(this.grdColAvailIndexIndexStatus2);
            this.gridBandAvailIndex.Columns.Add(this.grdColAvailIndexIndexStatus);
            this.gridBandAvailIndex.OptionsBand.AllowHotTrack = false;
            this.gridBandAvailIndex.OptionsBand.AllowMove = false;
            this.gridBandAvailIndex.OptionsBand.AllowPress = false;
            this.gridBandAvailIndex.OptionsBand.ShowCaption = false;
            this.gridBandAvailIndex.VisibleIndex = 0;
            // 
            // grdColAvailIndexIndexName
            // 
            this.grdColAvailIndexIndexName.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColAvailIndexIndexName.AppearanceCell.ForeColor")));
            this.grdColAvailIndexIndexName.AppearanceCell.Options.UseForeColor = true;
            this.grdColAvailIndexIndexName.AppearanceCell.Options.UseTextOptions = true;
            this.grdColAvailIndexIndexName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColAvailIndexIndexName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.grdColAvailIndexIndexName, "grdColAvailIndexIndexName");
            this.grdColAvailIndexIndexName.FieldName = "DisplayedIndexName";
            this.grdColAvailIndexIndexName.Name = "grdColAvailIndexIndexName";
            this.grdColAvailIndexIndexName.OptionsColumn.AllowEdit = false;
            this.grdColAvailIndexIndexName.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColAvailIndexIndexName.OptionsColumn.AllowMove = false;
            this.grdColAvailIndexIndexName.OptionsColumn.AllowSize = false;
            this.grdColAvailIndexIndexName.OptionsColumn.ReadOnly = true;
            this.grdColAvailIndexIndexName.OptionsColumn.ShowCaption = false;
            // 
            // grdColAvailIndexIndexStatus2
            // 
            resources.ApplyResources(this.grdColAvailIndexIndexStatus2, "grdColAvailIndexIndexStatus2");
            this.grdColAvailIndexIndexStatus2.ColumnEdit = this.repositoryItemImageComboBoxAvailIndexStatus;
            this.grdColAvailIndexIndexStatus2.FieldName = "DisplayedIndexStatus2";
            this.grdColAvailIndexIndexStatus2.Name = "grdColAvailIndexIndexStatus2";
            this.grdColAvailIndexIndexStatus2.OptionsColumn.AllowEdit = false;
            this.grdColAvailIndexIndexStatus2.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColAvailIndexIndexStatus2.OptionsColumn.AllowMove = false;
            this.grdColAvailIndexIndexStatus2.OptionsColumn.AllowSize = false;
            this.grdColAvailIndexIndexStatus2.OptionsColumn.FixedWidth = true;
            this.grdColAvailIndexIndexStatus2.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemImageComboBoxAvailIndexStatus
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxAvailIndexStatus, "repositoryItemImageComboBoxAvailIndexStatus");
            this.repositoryItemImageComboBoxAvailIndexStatus.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Buttons")))});
            this.repositoryItemImageComboBoxAvailIndexStatus.Items.AddRange(new
                                                                                ImageComboBoxItem[] {
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxAvailIndexStatus.Items"), resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items1"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items2")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxAvailIndexStatus.Items3"), resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items4"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items5")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxAvailIndexStatus.Items6"), resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items7"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items8")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxAvailIndexStatus.Items9"), resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items10"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items11")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxAvailIndexStatus.Items12"), resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items13"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxAvailIndexStatus.Items14"))))});
            this.repositoryItemImageComboBoxAvailIndexStatus.Name = "repositoryItemImageComboBoxAvailIndexStatus";
            this.repositoryItemImageComboBoxAvailIndexStatus.SmallImages = this.imageCollection1;
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(15, "Link.png");
            this.imageCollection1.Images.SetKeyName(16, "qso_Grid.png");
            this.imageCollection1.Images.SetKeyName(17, "qso_Card.png");
            this.imageCollection1.Images.SetKeyName(18, "qso_InUse.png");
            this.imageCollection1.Images.SetKeyName(19, "qso_NoUse.png");
            this.imageCollection1.Images.SetKeyName(20, "qso_InUse_Warning.png");
            // 
            // grdColAvailIndexIndexStatus
            // 
            resources.ApplyResources(this.grdColAvailIndexIndexStatus, "grdColAvailIndexIndexStatus");
            this.grdColAvailIndexIndexStatus.ColumnEdit = this.repositoryItemImageComboBoxAvailIndexStatus;
            this.grdColAvailIndexIndexStatus.FieldName = "DisplayedIndexStatus";
            this.grdColAvailIndexIndexStatus.Name = "grdColAvailIndexIndexStatus";
            this.grdColAvailIndexIndexStatus.OptionsColumn.AllowEdit = false;
            this.grdColAvailIndexIndexStatus.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColAvailIndexIndexStatus.OptionsColumn.AllowMove = false;
            this.grdColAvailIndexIndexStatus.OptionsColumn.AllowSize = false;
            this.grdColAvailIndexIndexStatus.OptionsColumn.FixedWidth = true;
            this.grdColAvailIndexIndexStatus.OptionsColumn.ShowCaption = false;
            // 
            // gridcontrolIndex
            // 
            this.gridcontrolIndex.Cursor = Cursors.Default;
            resources.ApplyResources(this.gridcontrolIndex, "gridcontrolIndex");
            this.gridcontrolIndex.MainView = this.advBandedViewRefIndex;
            this.gridcontrolIndex.Name = "gridcontrolIndex";
            this.gridcontrolIndex.RepositoryItems.AddRange(new
                                                               DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBoxRefIndexStatus,
            this.repositoryItemTextEditRefIndexName,
            this.repositoryItemHyperLinkEditRefIndexName});
            this.gridcontrolIndex.ViewCollection.AddRange(new
                                                              DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedViewRefIndex});
            // 
            // advBandedViewRefIndex
            // 
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterCloseButton.BackColor")));
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterCloseButton.BackColor2")));
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterCloseButton.BorderColor")));
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterCloseButton.ForeColor")));
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterCloseButton.GradientMode")));
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.advBandedViewRefIndex.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.advBandedViewRefIndex.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterPanel.BackColor")));
            this.advBandedViewRefIndex.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.FilterPanel.ForeColor")));
            this.advBandedViewRefIndex.Appearance.FilterPanel.Options.UseBackColor = true;
            this.advBandedViewRefIndex.Appearance.FilterPanel.Options.UseForeColor = true;
            this.advBandedViewRefIndex.Appearance.Row.Options.UseTextOptions = true;
            this.advBandedViewRefIndex.Appearance.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.advBandedViewRefIndex.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("advBandedViewRefIndex.Appearance.RowSeparator.BackColor")));
            this.advBandedViewRefIndex.Appearance.RowSeparator.Options.UseBackColor = true;
            this.advBandedViewRefIndex.Bands.AddRange(new
                DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandRefIndex});
            this.advBandedViewRefIndex.BorderStyle =
                DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.advBandedViewRefIndex.Columns.AddRange(new
                DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdColRefIndexName,
            this.grdColRefIndexStatus,
            this.grdColRefIndexStatus2,
            this.grdColRefIndexStatus3});
            this.advBandedViewRefIndex.GridControl = this.gridcontrolIndex;
            this.advBandedViewRefIndex.Name = "advBandedViewRefIndex";
            this.advBandedViewRefIndex.OptionsCustomization.AllowFilter = false;
            this.advBandedViewRefIndex.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.advBandedViewRefIndex.OptionsView.AutoCalcPreviewLineCount = true;
            this.advBandedViewRefIndex.OptionsView.ColumnAutoWidth = true;
            this.advBandedViewRefIndex.OptionsView.ShowBands = false;
            this.advBandedViewRefIndex.OptionsView.ShowColumnHeaders = false;
            this.advBandedViewRefIndex.OptionsView.ShowDetailButtons = false;
            this.advBandedViewRefIndex.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewRefIndex.OptionsView.ShowIndicator = false;
            this.advBandedViewRefIndex.OptionsView.ShowPreview = true;
            this.advBandedViewRefIndex.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewRefIndex.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedViewRefIndex.PreviewIndent = 0;
            this.advBandedViewRefIndex.RowSeparatorHeight = 1;
            this.advBandedViewRefIndex.CustomDrawCell += new
                DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.advBandedViewRefIndex_CustomDrawCell);
            this.advBandedViewRefIndex.CustomDrawRowPreview += new
                DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.advBandedViewRefIndex_CustomDrawRowPreview);
            this.advBandedViewRefIndex.RowStyle += new
                DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.advBandedViewRefIndex_RowStyle);
            this.advBandedViewRefIndex.PopupMenuShowing += new
                DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.advBandedViewRefIndex_PopupMenuShowing);
            this.advBandedViewRefIndex.MeasurePreviewHeight += new
                DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.advBandedViewRefIndex_MeasurePreviewHeight);
            this.advBandedViewRefIndex.FocusedRowChanged += new
                DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.advBandedViewRefIndex_FocusedRowChanged);
            this.advBandedViewRefIndex.CustomUnboundColumnData += new
                DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.advBandedViewRefIndex_CustomUnboundColumnData);
            this.advBandedViewRefIndex.CustomRowFilter += new
                DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.advBandedViewRefIndex_CustomRowFilter);
            this.advBandedViewRefIndex.KeyUp += new
                System.Windows.Forms.KeyEventHandler(this.advBandedViewRefIndex_KeyUp);
            this.advBandedViewRefIndex.MouseDown += new
                System.Windows.Forms.MouseEventHandler(this.advBandedViewRefIndex_MouseDown);
            this.advBandedViewRefIndex.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.advBandedViewRefIndex_MouseMove);
            this.advBandedViewRefIndex.RowCountChanged += new
                System.EventHandler(this.advBandedViewRefIndex_RowCountChanged);
            // 
            // gridBandRefIndex
            // 
            resources.ApplyResources(this.gridBandRefIndex, "gridBandRefIndex");
            this.gridBandRefIndex.Columns.Add(this.grdColRefIndexName);
            this.gridBandRefIndex.Columns.Add(this.grdColRefIndexStatus3);
            this.gridBandRefIndex.Columns.Add(this.grdColRefIndexStatus2);
            this.gridBandRefIndex.Columns.Add(this.grdColRefIndexStatus);
            this.gridBandRefIndex.OptionsBand.AllowHotTrack = false;
            this.gridBandRefIndex.OptionsBand.AllowMove = false;
            this.gridBandRefIndex.OptionsBand.AllowPress = false;
            this.gridBandRefIndex.OptionsBand.ShowCaption = false;
            this.gridBandRefIndex.VisibleIndex = 0;
            // 
            // grdColRefIndexName
            // 
            this.grdColRefIndexName.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColRefIndexName.AppearanceCell.ForeColor")));
            this.grdColRefIndexName.AppearanceCell.Options.UseForeColor = true;
            this.grdColRefIndexName.AppearanceCell.Options.UseTextOptions = true;
            this.grdColRefIndexName.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColRefIndexName.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.grdColRefIndexName, "grdColRefIndexName");
            this.grdColRefIndexName.ColumnEdit = this.repositoryItemTextEditRefIndexName;
            this.grdColRefIndexName.FieldName = "DisplayedIndexName";
            this.grdColRefIndexName.Name = "grdColRefIndexName";
            this.grdColRefIndexName.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColRefIndexName.OptionsColumn.AllowMove = false;
            this.grdColRefIndexName.OptionsColumn.AllowSize = false;
            this.grdColRefIndexName.OptionsColumn.ShowCaption = false;
            // 
            // repositoryItemTextEditRefIndexName
            // 
            resources.ApplyResources(this.repositoryItemTextEditRefIndexName, "repositoryItemTextEditRefIndexName");
            this.repositoryItemTextEditRefIndexName.Name = "repositoryItemTextEditRefIndexName";
            this.repositoryItemTextEditRefIndexName.EditValueChanging += new
                DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTextEditRefIndexName_EditValueChanging);
            this.repositoryItemTextEditRefIndexName.Validating += new
                System.ComponentModel.CancelEventHandler(this.repositoryItemTextEditRefIndexName_Validating);
            // 
            // grdColRefIndexStatus3
            // 
            this.grdColRefIndexStatus3.ColumnEdit = this.repositoryItemImageComboBoxRefIndexStatus;
            this.grdColRefIndexStatus3.FieldName = "UnboundC";
            this.grdColRefIndexStatus3.Name = "grdColRefIndexStatus3";
            this.grdColRefIndexStatus3.OptionsColumn.AllowEdit = false;
            this.grdColRefIndexStatus3.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColRefIndexStatus3.OptionsColumn.AllowMove = false;
            this.grdColRefIndexStatus3.OptionsColumn.AllowSize = false;
            this.grdColRefIndexStatus3.OptionsColumn.FixedWidth = true;
            this.grdColRefIndexStatus3.OptionsColumn.ShowCaption = false;
            this.grdColRefIndexStatus3.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.grdColRefIndexStatus3, "grdColRefIndexStatus3");
            // 
            // repositoryItemImageComboBoxRefIndexStatus
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxRefIndexStatus, "repositoryItemImageComboBoxRefIndexStatus");
            this.repositoryItemImageComboBoxRefIndexStatus.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Buttons")))});
            this.repositoryItemImageComboBoxRefIndexStatus.Items.AddRange(new
                                                                              ImageComboBoxItem[] {
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items1"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items2")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items3"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items4"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items5")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items6"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items7"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items8")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items9"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items10"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items11")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items12"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items13"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items14")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items15"), resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items16"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items17")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items18"), resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items19"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items20")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items21"), resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items22"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items23")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items24"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items25"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items26")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items27"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items28"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items29")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items30"), resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items31"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items32")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items33"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items34"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items35")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items36"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items37"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items38")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxRefIndexStatus.Items39"), resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items40"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxRefIndexStatus.Items41"))))});
            this.repositoryItemImageComboBoxRefIndexStatus.Name = "repositoryItemImageComboBoxRefIndexStatus";
            this.repositoryItemImageComboBoxRefIndexStatus.SmallImages = this.imageCollection1;
            // 
            // grdColRefIndexStatus2
            // 
            this.grdColRefIndexStatus2.ColumnEdit = this.repositoryItemImageComboBoxRefIndexStatus;
            this.grdColRefIndexStatus2.FieldName = "UnboundB";
            this.grdColRefIndexStatus2.Name = "grdColRefIndexStatus2";
            this.grdColRefIndexStatus2.OptionsColumn.AllowEdit = false;
            this.grdColRefIndexStatus2.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColRefIndexStatus2.OptionsColumn.AllowMove = false;
            this.grdColRefIndexStatus2.OptionsColumn.AllowSize = false;
            this.grdColRefIndexStatus2.OptionsColumn.FixedWidth = true;
            this.grdColRefIndexStatus2.OptionsColumn.ShowCaption = false;
            this.grdColRefIndexStatus2.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.grdColRefIndexStatus2, "grdColRefIndexStatus2");
            // 
            // grdColRefIndexStatus
            // 
            this.grdColRefIndexStatus.ColumnEdit = this.repositoryItemImageComboBoxRefIndexStatus;
            this.grdColRefIndexStatus.FieldName = "UnboundA";
            this.grdColRefIndexStatus.Name = "grdColRefIndexStatus";
            this.grdColRefIndexStatus.OptionsColumn.AllowEdit = false;
            this.grdColRefIndexStatus.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColRefIndexStatus.OptionsColumn.AllowMove = false;
            this.grdColRefIndexStatus.OptionsColumn.AllowSize = false;
            this.grdColRefIndexStatus.OptionsColumn.FixedWidth = true;
            this.grdColRefIndexStatus.OptionsColumn.ShowCaption = false;
            this.grdColRefIndexStatus.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.grdColRefIndexStatus, "grdColRefIndexStatus");
            // 
            // repositoryItemHyperLinkEditRefIndexName
            // 
            this.repositoryItemHyperLinkEditRefIndexName.AllowFocused = false;
            resources.ApplyResources(this.repositoryItemHyperLinkEditRefIndexName, "repositoryItemHyperLinkEditRefIndexName");
            this.repositoryItemHyperLinkEditRefIndexName.Name = "repositoryItemHyperLinkEditRefIndexName";
            // 
            // gridControlIndexStandard
            // 
            resources.ApplyResources(this.gridControlIndexStandard, "gridControlIndexStandard");
            this.gridControlIndexStandard.MainView = this.gridViewIndexStandard;
            this.gridControlIndexStandard.Name = "gridControlIndexStandard";
            this.gridControlIndexStandard.RepositoryItems.AddRange(new
                                                                       DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditIndexNameStandard,
            this.repositoryItemImageComboBoxIdxStatusStandard,
            this.repositoryItemHyperLinkEditIndexNameStandard});
            this.gridControlIndexStandard.ViewCollection.AddRange(new
                DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndexStandard});
            // 
            // gridViewIndexStandard
            // 
            this.gridViewIndexStandard.Columns.AddRange(new[] {
                this.colIdxName,
                this.colIdxTable,
                this.colIdxColumns,
                this.colIdxType,
                this.colIdxOptions,
                this.colIdxStatus,
                this.colIdxLinked,
                this.colIdxUsage});
            this.gridViewIndexStandard.GridControl = this.gridControlIndexStandard;
            this.gridViewIndexStandard.Name = "gridViewIndexStandard";
            this.gridViewIndexStandard.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewIndexStandard.CustomDrawCell += new
                DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewIndexStandard_CustomDrawCell);
            this.gridViewIndexStandard.RowStyle += new
                DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewIndexStandard_RowStyle);
            this.gridViewIndexStandard.PopupMenuShowing += new
                DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewIndexStandard_PopupMenuShowing);
            this.gridViewIndexStandard.FocusedRowChanged += new
                DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewIndexStandard_FocusedRowChanged);
            this.gridViewIndexStandard.CustomUnboundColumnData += new
                DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewIndexStandard_CustomUnboundColumnData);
            this.gridViewIndexStandard.CustomRowFilter += new
                DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridViewIndexStandard_CustomRowFilter);
            this.gridViewIndexStandard.KeyUp += new
                System.Windows.Forms.KeyEventHandler(this.gridViewIndexStandard_KeyUp);
            this.gridViewIndexStandard.MouseDown += new
                System.Windows.Forms.MouseEventHandler(this.gridViewIndexStandard_MouseDown);
            this.gridViewIndexStandard.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.gridViewIndexStandard_MouseMove);
            this.gridViewIndexStandard.RowCountChanged += new
                System.EventHandler(this.gridViewIndexStandard_RowCountChanged);
            // 
            // colIdxName
            // 
            resources.ApplyResources(this.colIdxName, "colIdxName");
            this.colIdxName.ColumnEdit = this.repositoryItemHyperLinkEditIndexNameStandard;
            this.colIdxName.FieldName = "DisplayedIndexName";
            this.colIdxName.Name = "colIdxName";
            // 
            // repositoryItemHyperLinkEditIndexNameStandard
            // 
            this.repositoryItemHyperLinkEditIndexNameStandard.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemHyperLinkEditIndexNameStandard.Appearance.ForeColor")));
            this.repositoryItemHyperLinkEditIndexNameStandard.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.repositoryItemHyperLinkEditIndexNameStandard, "repositoryItemHyperLinkEditIndexNameStandard");
            this.repositoryItemHyperLinkEditIndexNameStandard.Name = "repositoryItemHyperLinkEditIndexNameStandard";
            // 
            // colIdxTable
            // 
            resources.ApplyResources(this.colIdxTable, "colIdxTable");
            this.colIdxTable.FieldName = "DisplayedTableName";
            this.colIdxTable.Name = "colIdxTable";
            this.colIdxTable.OptionsColumn.AllowEdit = false;
            this.colIdxTable.OptionsColumn.AllowFocus = false;
            // 
            // colIdxColumns
            // 
            resources.ApplyResources(this.colIdxColumns, "colIdxColumns");
            this.colIdxColumns.FieldName = "DisplayedColumnsStandard";
            this.colIdxColumns.Name = "colIdxColumns";
            this.colIdxColumns.OptionsColumn.AllowEdit = false;
            this.colIdxColumns.OptionsColumn.AllowFocus = false;
            // 
            // colIdxType
            // 
            resources.ApplyResources(this.colIdxType, "colIdxType");
            this.colIdxType.FieldName = "DisplayedType";
            this.colIdxType.Name = "colIdxType";
            this.colIdxType.OptionsColumn.AllowEdit = false;
            this.colIdxType.OptionsColumn.AllowFocus = false;
            // 
            // colIdxOptions
            // 
            resources.ApplyResources(this.colIdxOptions, "colIdxOptions");
            this.colIdxOptions.FieldName = "DisplayedOptionsStandard";
            this.colIdxOptions.Name = "colIdxOptions";
            this.colIdxOptions.OptionsColumn.AllowEdit = false;
            this.colIdxOptions.OptionsColumn.AllowFocus = false;
            // 
            // colIdxStatus
            // 
            resources.ApplyResources(this.colIdxStatus, "colIdxStatus");
            this.colIdxStatus.ColumnEdit = this.repositoryItemImageComboBoxIdxStatusStandard;
            this.colIdxStatus.FieldName = "DisplayedIndexStatusStandard";
            this.colIdxStatus.MaxWidth = 35;
            this.colIdxStatus.MinWidth = 35;
            this.colIdxStatus.Name = "colIdxStatus";
            this.colIdxStatus.OptionsColumn.AllowEdit = false;
            this.colIdxStatus.OptionsColumn.AllowFocus = false;
            this.colIdxStatus.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemImageComboBoxIdxStatusStandard
            // 
            resources.ApplyResources(this.repositoryItemImageComboBoxIdxStatusStandard, "repositoryItemImageComboBoxIdxStatusStandard");
            this.repositoryItemImageComboBoxIdxStatusStandard.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Buttons")))});
            this.repositoryItemImageComboBoxIdxStatusStandard.Items.AddRange(new
                                                                                ImageComboBoxItem[] {
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items1"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items2")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items3"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items4"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items5")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items6"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items7"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items8")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items9"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items10"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items11")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items12"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items13"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items14")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items15"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items16"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items17")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items18"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items19"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items20")))),
            new ImageComboBoxItem(resources.GetString("repositoryItemImageComboBoxIdxStatusStandard.Items21"), resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items22"),
                ((int)(resources.GetObject("repositoryItemImageComboBoxIdxStatusStandard.Items23"))))});
            this.repositoryItemImageComboBoxIdxStatusStandard.Name = "repositoryItemImageComboBoxIdxStatusStandard";
            this.repositoryItemImageComboBoxIdxStatusStandard.SmallImages = this.imageCollection1;
            // 
            // colIdxLinked
            // 
            resources.ApplyResources(this.colIdxLinked, "colIdxLinked");
            this.colIdxLinked.ColumnEdit = this.repositoryItemImageComboBoxIdxStatusStandard;
            this.colIdxLinked.FieldName = "DisplayedIndexStatus2Standard";
            this.colIdxLinked.MaxWidth = 40;
            this.colIdxLinked.MinWidth = 40;
            this.colIdxLinked.Name = "colIdxLinked";
            this.colIdxLinked.OptionsColumn.AllowEdit = false;
            this.colIdxLinked.OptionsColumn.AllowFocus = false;
            this.colIdxLinked.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // colIdxUsage
            // 
            resources.ApplyResources(this.colIdxUsage, "colIdxUsage");
            this.colIdxUsage.ColumnEdit = this.repositoryItemImageComboBoxIdxStatusStandard;
            this.colIdxUsage.FieldName = "DisplayedIndexStatus3Standard";
            this.colIdxUsage.MaxWidth = 40;
            this.colIdxUsage.MinWidth = 40;
            this.colIdxUsage.Name = "colIdxUsage";
            this.colIdxUsage.OptionsColumn.AllowEdit = false;
            this.colIdxUsage.OptionsColumn.AllowFocus = false;
            this.colIdxUsage.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            // 
            // repositoryItemTextEditIndexNameStandard
            // 
            resources.ApplyResources(this.repositoryItemTextEditIndexNameStandard, "repositoryItemTextEditIndexNameStandard");
            this.repositoryItemTextEditIndexNameStandard.Name = "repositoryItemTextEditIndexNameStandard";
            this.repositoryItemTextEditIndexNameStandard.Validating += new
                System.ComponentModel.CancelEventHandler(this.repositoryItemTextEditRefIndexName_Validating);
            // 
            // popupContainerEdit_IndexStatusDetails
            // 
            resources.ApplyResources(this.popupContainerEdit_IndexStatusDetails, "popupContainerEdit_IndexStatusDetails");
            this.popupContainerEdit_IndexStatusDetails.Name = "popupContainerEdit_IndexStatusDetails";
            this.popupContainerEdit_IndexStatusDetails.Properties.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("popupContainerEdit_IndexStatusDetails.Properties.Buttons")))});
            this.popupContainerEdit_IndexStatusDetails.Properties.PopupControl = this.popupContainerControl_IndexStatusDetails;
            this.popupContainerEdit_IndexStatusDetails.CloseUp +=
                new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupContainerEdit_IndexStatusDetails_CloseUp);
            // 
            // popupContainerControl_IndexStatusDetails
            // 
            this.popupContainerControl_IndexStatusDetails.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerControl_IndexStatusDetails.Appearance.BackColor")));
            this.popupContainerControl_IndexStatusDetails.Appearance.Options.UseBackColor = true;
            this.popupContainerControl_IndexStatusDetails.Controls.Add(this.richTextBox1);
            this.popupContainerControl_IndexStatusDetails.Controls.Add(this.lnkLblUnlink);
            resources.ApplyResources(this.popupContainerControl_IndexStatusDetails, "popupContainerControl_IndexStatusDetails");
            this.popupContainerControl_IndexStatusDetails.LookAndFeel.Style =
                DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.popupContainerControl_IndexStatusDetails.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupContainerControl_IndexStatusDetails.Name = "popupContainerControl_IndexStatusDetails";
            this.popupContainerControl_IndexStatusDetails.Leave +=
                new System.EventHandler(this.popupContainerControl_IndexStatusDetails_Leave);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.AliceBlue;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.richTextBox1, "richTextBox1");
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            // 
            // lnkLblUnlink
            // 
            this.lnkLblUnlink.ActiveLinkColor = Color.Blue;
            this.lnkLblUnlink.BackColor = Color.AliceBlue;
            resources.ApplyResources(this.lnkLblUnlink, "lnkLblUnlink");
            this.lnkLblUnlink.Name = "lnkLblUnlink";
            this.lnkLblUnlink.TabStop = true;
            this.lnkLblUnlink.Click += new System.EventHandler(this.lnkLblUnlink_Click);
            this.lnkLblUnlink.PreviewKeyDown +=
                new System.Windows.Forms.PreviewKeyDownEventHandler(this.lnkLblUnlink_PreviewKeyDown);
            // 
            // pnlIndexButtons
            // 
            this.pnlIndexButtons.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlIndexButtons.Appearance.BackColor")));
            this.pnlIndexButtons.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlIndexButtons, "pnlIndexButtons");
            this.pnlIndexButtons.BorderStyle = BorderStyles.NoBorder;
            this.pnlIndexButtons.Controls.Add(this.pnlIndexButtonsContent);
            this.pnlIndexButtons.Name = "pnlIndexButtons";
            this.pnlIndexButtons.EnabledChanged += new
                System.EventHandler(this.pnlIndexButtons_EnabledChanged);
            // 
            // pnlIndexButtonsContent
            // 
            resources.ApplyResources(this.pnlIndexButtonsContent, "pnlIndexButtonsContent");
            this.pnlIndexButtonsContent.BackColor = Color.Transparent;
            this.pnlIndexButtonsContent.Controls.Add(this.tlpVirtualIndexButtonGroup);
            this.pnlIndexButtonsContent.Name = "pnlIndexButtonsContent";
            this.pnlIndexButtonsContent.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // tlpVirtualIndexButtonGroup
            // 
            resources.ApplyResources(this.tlpVirtualIndexButtonGroup, "tlpVirtualIndexButtonGroup");
            this.tlpVirtualIndexButtonGroup.Controls.Add(this.basePanel2, 1, 0);
            this.tlpVirtualIndexButtonGroup.Controls.Add(this.basePanel1, 0, 0);
            this.tlpVirtualIndexButtonGroup.Name = "tlpVirtualIndexButtonGroup";
            // 
            // basePanel2
            // 
            resources.ApplyResources(this.basePanel2, "basePanel2");
            this.basePanel2.BackColor = Color.Transparent;
            this.basePanel2.Controls.Add(this.flpVirtualIndexButtons_Right);
            this.basePanel2.Name = "basePanel2";
            // 
            // flpVirtualIndexButtons_Right
            // 
            resources.ApplyResources(this.flpVirtualIndexButtons_Right, "flpVirtualIndexButtons_Right");
            this.flpVirtualIndexButtons_Right.Controls.Add(this.btnStandardView);
            this.flpVirtualIndexButtons_Right.Controls.Add(this.btnClissicView);
            this.flpVirtualIndexButtons_Right.Name = "flpVirtualIndexButtons_Right";
            // 
            // btnStandardView
            // 
            resources.ApplyResources(this.btnStandardView, "btnStandardView");
            this.btnStandardView.GroupIndex = 1;
            this.btnStandardView.ImageIndex = 16;
            this.btnStandardView.ImageList = this.imageCollection1;
            this.btnStandardView.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnStandardView.Name = "btnStandardView";
            this.btnStandardView.TabStop = false;
            this.btnStandardView.CheckedChanged += new System.EventHandler(this.btnStandardView_CheckedChanged);
            // 
            // btnClissicView
            // 
            resources.ApplyResources(this.btnClissicView, "btnClissicView");
            this.btnClissicView.GroupIndex = 1;
            this.btnClissicView.ImageIndex = 17;
            this.btnClissicView.ImageList = this.imageCollection1;
            this.btnClissicView.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnClissicView.Name = "btnClissicView";
            this.btnClissicView.TabStop = false;
            this.btnClissicView.CheckedChanged += new System.EventHandler(this.btnClissicView_CheckedChanged);
            // 
            // basePanel1
            // 
            resources.ApplyResources(this.basePanel1, "basePanel1");
            this.basePanel1.BackColor = Color.Transparent;
            this.basePanel1.Controls.Add(this.flpVirtualIndexButtons_Left);
            this.basePanel1.Name = "basePanel1";
            // 
            // flpVirtualIndexButtons_Left
            // 
            resources.ApplyResources(this.flpVirtualIndexButtons_Left, "flpVirtualIndexButtons_Left");
            this.flpVirtualIndexButtons_Left.Controls.Add(this.btnIndexAdd);
            this.flpVirtualIndexButtons_Left.Controls.Add(this.btnIndexAddAvail);
            this.flpVirtualIndexButtons_Left.Controls.Add(this.btnIndexRename);
            this.flpVirtualIndexButtons_Left.Controls.Add(this.btnIndexRemove);
            this.flpVirtualIndexButtons_Left.Controls.Add(this.btnIndexClear);
            this.flpVirtualIndexButtons_Left.Controls.Add(this.hypGoIndexScript);
            this.flpVirtualIndexButtons_Left.Name = "flpVirtualIndexButtons_Left";
            // 
            // btnIndexAdd
            // 
            this.btnIndexAdd.ImageIndex = 0;
            this.btnIndexAdd.ImageList = this.imageCollection1;
            this.btnIndexAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnIndexAdd, "btnIndexAdd");
            this.btnIndexAdd.Name = "btnIndexAdd";
            this.btnIndexAdd.Click += new System.EventHandler(this.btnIndexAdd_Click);
            // 
            // btnIndexAddAvail
            // 
            this.btnIndexAddAvail.ImageIndex = 14;
            this.btnIndexAddAvail.ImageList = this.imageCollection1;
            this.btnIndexAddAvail.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnIndexAddAvail, "btnIndexAddAvail");
            this.btnIndexAddAvail.Name = "btnIndexAddAvail";
            this.btnIndexAddAvail.Click += new System.EventHandler(this.btnIndexAddAvail_Click);
            // 
            // btnIndexRename
            // 
            resources.ApplyResources(this.btnIndexRename, "btnIndexRename");
            this.btnIndexRename.Name = "btnIndexRename";
            this.btnIndexRename.Click += new System.EventHandler(this.btnIndexRename_Click);
            // 
            // btnIndexRemove
            // 
            this.btnIndexRemove.ImageIndex = 1;
            this.btnIndexRemove.ImageList = this.imageCollection1;
            this.btnIndexRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnIndexRemove, "btnIndexRemove");
            this.btnIndexRemove.Name = "btnIndexRemove";
            this.btnIndexRemove.Click += new System.EventHandler(this.btnIndexRemove_Click);
            // 
            // btnIndexClear
            // 
            resources.ApplyResources(this.btnIndexClear, "btnIndexClear");
            this.btnIndexClear.Name = "btnIndexClear";
            this.btnIndexClear.Click += new System.EventHandler(this.btnIndexClear_Click);
            // 
            // hypGoIndexScript
            // 
            resources.ApplyResources(this.hypGoIndexScript, "hypGoIndexScript");
            this.hypGoIndexScript.Cursor = Cursors.Hand;
            this.hypGoIndexScript.FontLineStyle = TFontLineStyle.Underline;
            this.hypGoIndexScript.Name = "hypGoIndexScript";
            this.hypGoIndexScript.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypGoIndexScript.Properties.Appearance.BackColor")));
            this.hypGoIndexScript.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypGoIndexScript.Properties.Appearance.Font")));
            this.hypGoIndexScript.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypGoIndexScript.Properties.Appearance.ForeColor")));
            this.hypGoIndexScript.Properties.Appearance.Options.UseBackColor = true;
            this.hypGoIndexScript.Properties.Appearance.Options.UseFont = true;
            this.hypGoIndexScript.Properties.Appearance.Options.UseForeColor = true;
            this.hypGoIndexScript.Properties.BorderStyle = BorderStyles.NoBorder;
            this.hypGoIndexScript.Properties.StartKey = new
                DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hypGoIndexScript.UseParentColorIfTransparent = true;
            this.hypGoIndexScript.OpenLink += new
                DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypGoIndexScript_OpenLink);
            this.hypGoIndexScript.PreviewKeyDown += new
                System.Windows.Forms.PreviewKeyDownEventHandler(this.hypGoIndexScript_PreviewKeyDown);
            // 
            // panelIndexOptionContent
            // 
            resources.ApplyResources(this.panelIndexOptionContent, "panelIndexOptionContent");
            this.panelIndexOptionContent.BackColor = Color.Transparent;
            this.panelIndexOptionContent.Controls.Add(this.popupContainerControl_AdvancedOptions);
            this.panelIndexOptionContent.Name = "panelIndexOptionContent";
            this.panelIndexOptionContent.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // popupContainerControl_AdvancedOptions
            // 
            resources.ApplyResources(this.popupContainerControl_AdvancedOptions, "popupContainerControl_AdvancedOptions");
            this.popupContainerControl_AdvancedOptions.Controls.Add(this.tlpAdvancedOptions);
            this.popupContainerControl_AdvancedOptions.Name = "popupContainerControl_AdvancedOptions";
            // 
            // tlpAdvancedOptions
            // 
            resources.ApplyResources(this.tlpAdvancedOptions, "tlpAdvancedOptions");
            this.tlpAdvancedOptions.Controls.Add(this.flpAdvancedOptionsButton, 0, 1);
            this.tlpAdvancedOptions.Controls.Add(this.grpAdvancedOptions, 0, 0);
            this.tlpAdvancedOptions.Name = "tlpAdvancedOptions";
            // 
            // flpAdvancedOptionsButton
            // 
            resources.ApplyResources(this.flpAdvancedOptionsButton, "flpAdvancedOptionsButton");
            this.flpAdvancedOptionsButton.Controls.Add(this.btnCancel);
            this.flpAdvancedOptionsButton.Controls.Add(this.btnOK);
            this.flpAdvancedOptionsButton.Name = "flpAdvancedOptionsButton";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "2";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.AutosizeGroupID = "2";
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpAdvancedOptions
            // 
            this.grpAdvancedOptions.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("grpAdvancedOptions.Appearance.ForeColor")));
            this.grpAdvancedOptions.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.grpAdvancedOptions, "grpAdvancedOptions");
            this.grpAdvancedOptions.Controls.Add(this.baseTableLayoutPanel3);
            this.grpAdvancedOptions.Name = "grpAdvancedOptions";
            // 
            // baseTableLayoutPanel3
            // 
            resources.ApplyResources(this.baseTableLayoutPanel3, "baseTableLayoutPanel3");
            this.baseTableLayoutPanel3.Controls.Add(this.flpInstance, 1, 2);
            this.baseTableLayoutPanel3.Controls.Add(this.flpColumns, 0, 2);
            this.baseTableLayoutPanel3.Controls.Add(this.flpDegree, 1, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.chkCompress, 0, 1);
            this.baseTableLayoutPanel3.Controls.Add(this.chkParallel, 1, 0);
            this.baseTableLayoutPanel3.Controls.Add(this.chkReverse, 0, 0);
            this.baseTableLayoutPanel3.Name = "baseTableLayoutPanel3";
            // 
            // flpInstance
            // 
            resources.ApplyResources(this.flpInstance, "flpInstance");
            this.flpInstance.Controls.Add(this.lblInstances);
            this.flpInstance.Controls.Add(this.edtInstances);
            this.flpInstance.Name = "flpInstance";
            // 
            // lblInstances
            // 
            resources.ApplyResources(this.lblInstances, "lblInstances");
            this.lblInstances.Name = "lblInstances";
            // 
            // edtInstances
            // 
            resources.ApplyResources(this.edtInstances, "edtInstances");
            this.edtInstances.Name = "edtInstances";
            this.edtInstances.Properties.Mask.EditMask = resources.GetString("edtInstances.Properties.Mask.EditMask");
            this.edtInstances.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtInstances.Properties.Mask.MaskType")));
            this.edtInstances.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtInstances.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtInstances.Properties.NullText = resources.GetString("edtInstances.Properties.NullText");
            this.edtInstances.Leave += new System.EventHandler(this.edtInstances_Leave);
            // 
            // flpColumns
            // 
            resources.ApplyResources(this.flpColumns, "flpColumns");
            this.flpColumns.Controls.Add(this.labelControl1);
            this.flpColumns.Controls.Add(this.edtCompress);
            this.flpColumns.Name = "flpColumns";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // edtCompress
            // 
            resources.ApplyResources(this.edtCompress, "edtCompress");
            this.edtCompress.Name = "edtCompress";
            this.edtCompress.Properties.Mask.EditMask = resources.GetString("edtCompress.Properties.Mask.EditMask");
            this.edtCompress.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtCompress.Properties.Mask.MaskType")));
            this.edtCompress.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtCompress.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtCompress.Properties.NullText = resources.GetString("edtCompress.Properties.NullText");
            this.edtCompress.Leave += new System.EventHandler(this.edtCompress_Leave);
            // 
            // flpDegree
            // 
            resources.ApplyResources(this.flpDegree, "flpDegree");
            this.flpDegree.Controls.Add(this.lblDegree);
            this.flpDegree.Controls.Add(this.edtDegree);
            this.flpDegree.Name = "flpDegree";
            // 
            // lblDegree
            // 
            resources.ApplyResources(this.lblDegree, "lblDegree");
            this.lblDegree.Name = "lblDegree";
            // 
            // edtDegree
            // 
            resources.ApplyResources(this.edtDegree, "edtDegree");
            this.edtDegree.Name = "edtDegree";
            this.edtDegree.Properties.Mask.EditMask = resources.GetString("edtDegree.Properties.Mask.EditMask");
            this.edtDegree.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edtDegree.Properties.Mask.MaskType")));
            this.edtDegree.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edtDegree.Properties.Mask.UseMaskAsDisplayFormat")));
            this.edtDegree.Properties.NullText = resources.GetString("edtDegree.Properties.NullText");
            this.edtDegree.Leave += new System.EventHandler(this.edtDegree_Leave);
            // 
            // chkCompress
            // 
            resources.ApplyResources(this.chkCompress, "chkCompress");
            this.chkCompress.Name = "chkCompress";
            this.chkCompress.Properties.AutoWidth = true;
            this.chkCompress.Properties.Caption = resources.GetString("chkCompress.Properties.Caption");
            this.chkCompress.CheckedChanged += new System.EventHandler(this.chkCompress_CheckedChanged);
            // 
            // chkParallel
            // 
            resources.ApplyResources(this.chkParallel, "chkParallel");
            this.chkParallel.Name = "chkParallel";
            this.chkParallel.Properties.AutoWidth = true;
            this.chkParallel.Properties.Caption = resources.GetString("chkParallel.Properties.Caption");
            this.chkParallel.CheckedChanged += new System.EventHandler(this.chkParallel_CheckedChanged);
            // 
            // chkReverse
            // 
            resources.ApplyResources(this.chkReverse, "chkReverse");
            this.chkReverse.Name = "chkReverse";
            this.chkReverse.Properties.AutoWidth = true;
            this.chkReverse.Properties.Caption = resources.GetString("chkReverse.Properties.Caption");
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.panelIndexOption, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.panelColumnControl, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.panelAvailableColumn, 0, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.panSelectIdxColAndOpt, 0, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // panelIndexOption
            // 
            resources.ApplyResources(this.panelIndexOption, "panelIndexOption");
            this.panelIndexOption.BorderStyle = BorderStyles.NoBorder;
            this.baseTableLayoutPanel1.SetColumnSpan(this.panelIndexOption, 2);
            this.panelIndexOption.Controls.Add(this.tlpIndexOption);
            this.panelIndexOption.Name = "panelIndexOption";
            this.panelIndexOption.EnabledChanged += new
                System.EventHandler(this.panelIndexOption_EnabledChanged);
            // 
            // tlpIndexOption
            // 
            resources.ApplyResources(this.tlpIndexOption, "tlpIndexOption");
            this.tlpIndexOption.Controls.Add(this.popupContainerEdit_AdvancedOptions, 0, 1);
            this.tlpIndexOption.Controls.Add(this.groupBoxIndexType, 0, 0);
            this.tlpIndexOption.Name = "tlpIndexOption";
            // 
            // popupContainerEdit_AdvancedOptions
            // 
            resources.ApplyResources(this.popupContainerEdit_AdvancedOptions, "popupContainerEdit_AdvancedOptions");
            this.popupContainerEdit_AdvancedOptions.Name = "popupContainerEdit_AdvancedOptions";
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Appearance.BorderColor")));
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Appearance.Font")));
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Appearance.ForeColor")));
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.Options.UseBorderColor = true;
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.Options.UseFont = true;
            this.popupContainerEdit_AdvancedOptions.Properties.Appearance.Options.UseForeColor = true;
            this.popupContainerEdit_AdvancedOptions.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.AppearanceFocused.BorderColor")));
            this.popupContainerEdit_AdvancedOptions.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.popupContainerEdit_AdvancedOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.popupContainerEdit_AdvancedOptions.Properties.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons")), resources.GetString("popupContainerEdit_AdvancedOptions.Properties.Buttons1"), ((int)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons2"))), ((bool)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons3"))), ((bool)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons4"))), ((bool)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)), serializableAppearanceObject1, resources.GetString("popupContainerEdit_AdvancedOptions.Properties.Buttons8"), ((object)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons9"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons10"))), ((bool)(resources.GetObject("popupContainerEdit_AdvancedOptions.Properties.Buttons11"))))});
            this.popupContainerEdit_AdvancedOptions.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None);
            this.popupContainerEdit_AdvancedOptions.Properties.PopupControl = this.popupContainerControl_AdvancedOptions;
            this.popupContainerEdit_AdvancedOptions.Properties.PopupSizeable = false;
            this.popupContainerEdit_AdvancedOptions.Properties.ShowPopupCloseButton = false;
            this.popupContainerEdit_AdvancedOptions.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.popupContainerEdit_AdvancedOptions.Properties.KeyDown += new
                System.Windows.Forms.KeyEventHandler(this.popupContainerEdit_AdvancedOptions_Properties_KeyDown);
            this.popupContainerEdit_AdvancedOptions.Properties.MouseHover += new
                System.EventHandler(this.popupContainerEdit_AdvancedOptions_Properties_MouseHover);
            this.popupContainerEdit_AdvancedOptions.QueryCloseUp +=
                new System.ComponentModel.CancelEventHandler(this.popupContainerEdit_AdvancedOptions_QueryCloseUp);
            this.popupContainerEdit_AdvancedOptions.QueryPopUp +=
                new System.ComponentModel.CancelEventHandler(this.popupContainerEdit_AdvancedOptions_QueryPopUp);
            this.popupContainerEdit_AdvancedOptions.EditValueChanged +=
                new System.EventHandler(this.popupContainerEdit_AdvancedOptions_EditValueChanged);
            this.popupContainerEdit_AdvancedOptions.Enter +=
                new System.EventHandler(this.popupContainerEdit_AdvancedOptions_Enter);
            this.popupContainerEdit_AdvancedOptions.Leave +=
                new System.EventHandler(this.popupContainerEdit_AdvancedOptions_Leave);
            // 
            // groupBoxIndexType
            // 
            this.groupBoxIndexType.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupBoxIndexType.Appearance.BackColor")));
            this.groupBoxIndexType.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("groupBoxIndexType.Appearance.ForeColor")));
            this.groupBoxIndexType.Appearance.Options.UseBackColor = true;
            this.groupBoxIndexType.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.groupBoxIndexType, "groupBoxIndexType");
            this.tlpIndexOption.SetColumnSpan(this.groupBoxIndexType, 2);
            this.groupBoxIndexType.Controls.Add(this.radioGroupIndexType);
            this.groupBoxIndexType.Name = "groupBoxIndexType";
            // 
            // radioGroupIndexType
            // 
            resources.ApplyResources(this.radioGroupIndexType, "radioGroupIndexType");
            this.radioGroupIndexType.Name = "radioGroupIndexType";
            this.radioGroupIndexType.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupIndexType.Properties.Appearance.BackColor")));
            this.radioGroupIndexType.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupIndexType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupIndexType.Properties.Items.AddRange(new
                                                                   DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupIndexType.Properties.Items"), resources.GetString("radioGroupIndexType.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupIndexType.Properties.Items2"), resources.GetString("radioGroupIndexType.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupIndexType.Properties.Items4"), resources.GetString("radioGroupIndexType.Properties.Items5"))});
            this.radioGroupIndexType.Spacing = new Point(3, 3);
            this.radioGroupIndexType.SelectedIndexChanged += new
                System.EventHandler(this.radioGroupIndexType_SelectedIndexChanged);
            this.radioGroupIndexType.EditValueChanging += new
                DevExpress.XtraEditors.Controls.ChangingEventHandler(this.radioGroupIndexType_EditValueChanging);
            this.radioGroupIndexType.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // panelColumnControl
            // 
            resources.ApplyResources(this.panelColumnControl, "panelColumnControl");
            this.panelColumnControl.BorderStyle = BorderStyles.NoBorder;
            this.panelColumnControl.Controls.Add(this.popupContainerControlFunctionIndex);
            this.panelColumnControl.Controls.Add(this.tableLayoutPanel2);
            this.panelColumnControl.Name = "panelColumnControl";
            this.panelColumnControl.EnabledChanged += new
                System.EventHandler(this.panelColumnControl_EnabledChanged);
            this.panelColumnControl.Leave += new
                System.EventHandler(this.panelColumnControl_Leave);
            // 
            // popupContainerControlFunctionIndex
            // 
            resources.ApplyResources(this.popupContainerControlFunctionIndex, "popupContainerControlFunctionIndex");
            this.popupContainerControlFunctionIndex.Controls.Add(this.tlpColumnControl);
            this.popupContainerControlFunctionIndex.Name = "popupContainerControlFunctionIndex";
            this.popupContainerControlFunctionIndex.Leave += new
                System.EventHandler(this.popupContainerControlFunctionIndex_Leave);
            // 
            // tlpColumnControl
            // 
            resources.ApplyResources(this.tlpColumnControl, "tlpColumnControl");
            this.tlpColumnControl.Controls.Add(this.vsFlowLayoutPanelFunctionalIndexEditorButtons, 0, 1);
            this.tlpColumnControl.Controls.Add(this.pnlFunctionIndex, 0, 0);
            this.tlpColumnControl.Name = "tlpColumnControl";
            // 
            // vsFlowLayoutPanelFunctionalIndexEditorButtons
            // 
            resources.ApplyResources(this.vsFlowLayoutPanelFunctionalIndexEditorButtons, "vsFlowLayoutPanelFunctionalIndexEditorButtons");
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Controls.Add(this.btnFunctionIndexCancel);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Controls.Add(this.btnFunctionIndexModify);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Controls.Add(this.btnFunctionIndexAdd);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.Name = "vsFlowLayoutPanelFunctionalIndexEditorButtons";
            // 
            // btnFunctionIndexCancel
            // 
            resources.ApplyResources(this.btnFunctionIndexCancel, "btnFunctionIndexCancel");
            this.btnFunctionIndexCancel.AutosizeGroupID = "0";
            this.btnFunctionIndexCancel.DialogResult = DialogResult.Cancel;
            this.btnFunctionIndexCancel.Name = "btnFunctionIndexCancel";
            this.btnFunctionIndexCancel.Click += new System.EventHandler(this.btnFunctionIndexCancel_Click);
            // 
            // btnFunctionIndexModify
            // 
            resources.ApplyResources(this.btnFunctionIndexModify, "btnFunctionIndexModify");
            this.btnFunctionIndexModify.AutosizeGroupID = "0";
            this.btnFunctionIndexModify.Name = "btnFunctionIndexModify";
            this.btnFunctionIndexModify.Click += new System.EventHandler(this.btnFunctionIndexModify_Click);
            // 
            // btnFunctionIndexAdd
            // 
            resources.ApplyResources(this.btnFunctionIndexAdd, "btnFunctionIndexAdd");
            this.btnFunctionIndexAdd.AutosizeGroupID = "0";
            this.btnFunctionIndexAdd.Name = "btnFunctionIndexAdd";
            this.btnFunctionIndexAdd.Click += new System.EventHandler(this.btnFunctionIndexAdd_Click);
            // 
            // pnlFunctionIndex
            // 
            this.pnlFunctionIndex.BorderStyle = BorderStyles.NoBorder;
            resources.ApplyResources(this.pnlFunctionIndex, "pnlFunctionIndex");
            this.pnlFunctionIndex.Name = "pnlFunctionIndex";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panelControl4, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panelControl3, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.panelControl2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelIndexedColumn, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.gridControlIndexedColumn);
            this.panelControl4.Name = "panelControl4";
            // 
            // gridControlIndexedColumn
            // 
            resources.ApplyResources(this.gridControlIndexedColumn, "gridControlIndexedColumn");
            this.gridControlIndexedColumn.MainView = this.gridViewIndexedColumn;
            this.gridControlIndexedColumn.Name = "gridControlIndexedColumn";
            this.gridControlIndexedColumn.RepositoryItems.AddRange(new
                                                                       DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex,
            this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex});
            this.gridControlIndexedColumn.ViewCollection.AddRange(new
                DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndexedColumn});
            this.gridControlIndexedColumn.MouseLeave +=
                new System.EventHandler(this.gridControlIndexedColumn_MouseLeave);
            this.gridControlIndexedColumn.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.gridControlIndexedColumn_MouseMove);
            // 
            // gridViewIndexedColumn
            // 
            this.gridViewIndexedColumn.Columns.AddRange(new[] {
                this.gridColumnIndexedColumnName});
            this.gridViewIndexedColumn.GridControl = this.gridControlIndexedColumn;
            this.gridViewIndexedColumn.Name = "gridViewIndexedColumn";
            this.gridViewIndexedColumn.OptionsMenu.EnableColumnMenu = false;
            this.gridViewIndexedColumn.OptionsMenu.EnableFooterMenu = false;
            this.gridViewIndexedColumn.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewIndexedColumn.OptionsSelection.InvertSelection = true;
            this.gridViewIndexedColumn.OptionsView.ColumnAutoWidth = true;
            this.gridViewIndexedColumn.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridViewIndexedColumn.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridViewIndexedColumn.OptionsView.ShowColumnHeaders = false;
            this.gridViewIndexedColumn.OptionsView.ShowDetailButtons = false;
            this.gridViewIndexedColumn.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewIndexedColumn.OptionsView.ShowIndicator = false;
            this.gridViewIndexedColumn.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewIndexedColumn.RowHeight = 16;
            this.gridViewIndexedColumn.CustomDrawCell += new
                DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewIndexedColumn_CustomDrawCell);
            this.gridViewIndexedColumn.CustomRowCellEdit += new
                DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewIndexedColumn_CustomRowCellEdit);
            this.gridViewIndexedColumn.PopupMenuShowing += new
                DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewIndexedColumn_PopupMenuShowing);
            this.gridViewIndexedColumn.ShowingEditor += new
                System.ComponentModel.CancelEventHandler(this.gridViewIndexedColumn_ShowingEditor);
            this.gridViewIndexedColumn.FocusedRowChanged += new
                DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewIndexedColumn_FocusedRowChanged);
            this.gridViewIndexedColumn.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.gridViewIndexedColumn_MouseMove);
            this.gridViewIndexedColumn.DoubleClick += new
                System.EventHandler(this.gridViewIndexedColumn_DoubleClick);
            this.gridViewIndexedColumn.RowCountChanged += new
                System.EventHandler(this.gridViewIndexedColumn_RowCountChanged);
            // 
            // gridColumnIndexedColumnName
            // 
            resources.ApplyResources(this.gridColumnIndexedColumnName, "gridColumnIndexedColumnName");
            this.gridColumnIndexedColumnName.ColumnEdit = this.repositoryItemButtonEditIndexedColumnForFunctionalIndex;
            this.gridColumnIndexedColumnName.FieldName = "Name";
            this.gridColumnIndexedColumnName.Name = "gridColumnIndexedColumnName";
            // 
            // repositoryItemButtonEditIndexedColumnForFunctionalIndex
            // 
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.BackColor")));
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.ForeColor")));
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.Options.UseBackColor = true;
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.repositoryItemButtonEditIndexedColumnForFunctionalIndex, "repositoryItemButtonEditIndexedColumnForFunctionalIndex");
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons")), resources.GetString("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space), serializableAppearanceObject2, resources.GetString("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons8"), ((object)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons9"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons10"))), ((bool)(resources.GetObject("repositoryItemButtonEditIndexedColumnForFunctionalIndex.Buttons11"))))});
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.Name = "repositoryItemButtonEditIndexedColumnForFunctionalIndex";
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.ButtonClick += new
                ButtonPressedEventHandler(this.repositoryItemButtonEditIndexedColumnForFunctionalIndex_ButtonClick);
            this.repositoryItemButtonEditIndexedColumnForFunctionalIndex.DoubleClick += new
                System.EventHandler(this.repositoryItemButtonEditIndexedColumnForFunctionalIndex_DoubleClick);
            // 
            // repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex
            // 
            resources.ApplyResources(this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex, "repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex");
            this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex.Name = "repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex";
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.btnColumnMoveUp);
            this.panelControl3.Controls.Add(this.btnColumnMoveDown);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // btnColumnMoveUp
            // 
            this.btnColumnMoveUp.ImageIndex = 6;
            this.btnColumnMoveUp.ImageList = this.imageCollection1;
            this.btnColumnMoveUp.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnColumnMoveUp, "btnColumnMoveUp");
            this.btnColumnMoveUp.Name = "btnColumnMoveUp";
            this.btnColumnMoveUp.Click += new System.EventHandler(this.btnColumnMoveUp_Click);
            // 
            // btnColumnMoveDown
            // 
            this.btnColumnMoveDown.ImageIndex = 3;
            this.btnColumnMoveDown.ImageList = this.imageCollection1;
            this.btnColumnMoveDown.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnColumnMoveDown, "btnColumnMoveDown");
            this.btnColumnMoveDown.Name = "btnColumnMoveDown";
            this.btnColumnMoveDown.Click += new System.EventHandler(this.btnColumnMoveDown_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.BorderStyle = BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnColumnAdd);
            this.panelControl2.Controls.Add(this.btnColumnRemove);
            this.panelControl2.Controls.Add(this.popupContainerEditFunctionIndex);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // btnColumnAdd
            // 
            this.btnColumnAdd.ImageIndex = 5;
            this.btnColumnAdd.ImageList = this.imageCollection1;
            this.btnColumnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnColumnAdd, "btnColumnAdd");
            this.btnColumnAdd.Name = "btnColumnAdd";
            this.btnColumnAdd.Click += new System.EventHandler(this.btnColumnAdd_Click);
            // 
            // btnColumnRemove
            // 
            this.btnColumnRemove.ImageIndex = 1;
            this.btnColumnRemove.ImageList = this.imageCollection1;
            this.btnColumnRemove.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            resources.ApplyResources(this.btnColumnRemove, "btnColumnRemove");
            this.btnColumnRemove.Name = "btnColumnRemove";
            this.btnColumnRemove.Click += new System.EventHandler(this.btnColumnRemove_Click);
            // 
            // popupContainerEditFunctionIndex
            // 
            resources.ApplyResources(this.popupContainerEditFunctionIndex, "popupContainerEditFunctionIndex");
            this.popupContainerEditFunctionIndex.Name = "popupContainerEditFunctionIndex";
            this.popupContainerEditFunctionIndex.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Appearance.BackColor")));
            this.popupContainerEditFunctionIndex.Properties.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Appearance.BackColor2")));
            this.popupContainerEditFunctionIndex.Properties.Appearance.Options.UseBackColor = true;
            this.popupContainerEditFunctionIndex.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("popupContainerEditFunctionIndex.Properties.AppearanceFocused.BorderColor")));
            this.popupContainerEditFunctionIndex.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.popupContainerEditFunctionIndex.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupContainerEditFunctionIndex.Properties.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons")), resources.GetString("popupContainerEditFunctionIndex.Properties.Buttons1"), ((int)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons2"))), ((bool)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons3"))), ((bool)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons4"))), ((bool)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space), serializableAppearanceObject3, resources.GetString("popupContainerEditFunctionIndex.Properties.Buttons8"), ((object)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons9"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons10"))), ((bool)(resources.GetObject("popupContainerEditFunctionIndex.Properties.Buttons11"))))});
            this.popupContainerEditFunctionIndex.Properties.CloseOnOuterMouseClick = false;
            this.popupContainerEditFunctionIndex.Properties.PopupControl = this.popupContainerControlFunctionIndex;
            this.popupContainerEditFunctionIndex.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.popupContainerEditFunctionIndex.Properties.Enter += new
                System.EventHandler(this.popupContainerEditFunctionIndex_Properties_Enter);
            this.popupContainerEditFunctionIndex.QueryPopUp += new
                System.ComponentModel.CancelEventHandler(this.popupContainerEditFunctionIndex_QueryPopUp);
            this.popupContainerEditFunctionIndex.EditValueChanged += new
                System.EventHandler(this.popupContainerEditFunctionIndex_EditValueChanged);
            this.popupContainerEditFunctionIndex.KeyDown += new
                System.Windows.Forms.KeyEventHandler(this.popupContainerEditFunctionIndex_KeyDown);
            this.popupContainerEditFunctionIndex.Leave +=
                new System.EventHandler(this.popupContainerEditFunctionIndex_Leave);
            this.popupContainerEditFunctionIndex.MouseDown += new
                System.Windows.Forms.MouseEventHandler(this.popupContainerEditFunctionIndex_MouseDown);
            // 
            // labelIndexedColumn
            // 
            resources.ApplyResources(this.labelIndexedColumn, "labelIndexedColumn");
            this.tableLayoutPanel2.SetColumnSpan(this.labelIndexedColumn, 2);
            this.labelIndexedColumn.Name = "labelIndexedColumn";
            // 
            // panelAvailableColumn
            // 
            this.panelAvailableColumn.BorderStyle = BorderStyles.NoBorder;
            this.panelAvailableColumn.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panelAvailableColumn, "panelAvailableColumn");
            this.panelAvailableColumn.Name = "panelAvailableColumn";
            this.panelAvailableColumn.EnabledChanged += new
                System.EventHandler(this.panelAvailableColumn_EnabledChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelTableTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxEditTableList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelControl1, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelTableTitle
            // 
            resources.ApplyResources(this.labelTableTitle, "labelTableTitle");
            this.labelTableTitle.Name = "labelTableTitle";
            // 
            // comboBoxEditTableList
            // 
            resources.ApplyResources(this.comboBoxEditTableList, "comboBoxEditTableList");
            this.comboBoxEditTableList.Name = "comboBoxEditTableList";
            this.comboBoxEditTableList.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.comboBoxEditTableList.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("comboBoxEditTableList.Properties.AppearanceDisabled.BackColor")));
            this.comboBoxEditTableList.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.comboBoxEditTableList.Properties.Buttons.AddRange(new[] {
                new EditorButton((ButtonPredefines)(resources.GetObject("comboBoxEditTableList.Properties.Buttons"))), new EditorButton((ButtonPredefines)(resources.GetObject("comboBoxEditTableList.Properties.Buttons1")), resources.GetString("comboBoxEditTableList.Properties.Buttons2"), ((int)(resources.GetObject("comboBoxEditTableList.Properties.Buttons3"))), ((bool)(resources.GetObject("comboBoxEditTableList.Properties.Buttons4"))), ((bool)(resources.GetObject("comboBoxEditTableList.Properties.Buttons5"))), ((bool)(resources.GetObject("comboBoxEditTableList.Properties.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("comboBoxEditTableList.Properties.Buttons7"))), ((System.Drawing.Image)(resources.GetObject("comboBoxEditTableList.Properties.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F5), serializableAppearanceObject4, resources.GetString("comboBoxEditTableList.Properties.Buttons9"), ((object)(resources.GetObject("comboBoxEditTableList.Properties.Buttons10"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("comboBoxEditTableList.Properties.Buttons11"))), ((bool)(resources.GetObject("comboBoxEditTableList.Properties.Buttons12"))))});
            this.comboBoxEditTableList.Properties.NullText = resources.GetString("comboBoxEditTableList.Properties.NullText");
            this.comboBoxEditTableList.Properties.PopupSizeable = true;
            this.comboBoxEditTableList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditTableList.ButtonClick += new
                DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditTableList_ButtonClick);
            this.comboBoxEditTableList.EditValueChanged += new
                System.EventHandler(this.comboBoxEditTableList_EditValueChanged);
            this.comboBoxEditTableList.EditValueChanging += new
                DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEditTableList_EditValueChanging);
            this.comboBoxEditTableList.TextChanged +=
                new System.EventHandler(this.comboBoxEditTableList_TextChanged);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.hplConnect);
            this.panelControl1.Controls.Add(this.listBoxTableColumn);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // hplConnect
            // 
            resources.ApplyResources(this.hplConnect, "hplConnect");
            this.hplConnect.Name = "hplConnect";
            this.hplConnect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hplConnect.Properties.Appearance.Font")));
            this.hplConnect.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hplConnect.Properties.Appearance.ForeColor")));
            this.hplConnect.Properties.Appearance.Options.UseFont = true;
            this.hplConnect.Properties.Appearance.Options.UseForeColor = true;
            this.hplConnect.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("hplConnect.Properties.AppearanceDisabled.BackColor")));
            this.hplConnect.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.hplConnect.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.hplConnect.Properties.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.hplConnect_Properties_KeyDown);
            this.hplConnect.UseOptimizedRendering = true;
            this.hplConnect.EditValueChanged +=
                new System.EventHandler(this.hplConnect_EditValueChanged);
            this.hplConnect.Click += new
                System.EventHandler(this.hplConnect_Click);
            // 
            // listBoxTableColumn
            // 
            resources.ApplyResources(this.listBoxTableColumn, "listBoxTableColumn");
            this.listBoxTableColumn.ItemHeight = 19;
            this.listBoxTableColumn.Name = "listBoxTableColumn";
            this.listBoxTableColumn.SelectedIndexChanged +=
                new System.EventHandler(this.listBoxTableColumn_SelectedIndexChanged);
            this.listBoxTableColumn.DrawItem += new
                DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxTableColumn_DrawItem);
            this.listBoxTableColumn.EnabledChanged += new
                System.EventHandler(this.listBoxTableColumn_EnabledChanged);
            this.listBoxTableColumn.MouseDoubleClick += new
                System.Windows.Forms.MouseEventHandler(this.listBoxTableColumn_MouseDoubleClick);
            this.listBoxTableColumn.MouseLeave +=
                new System.EventHandler(this.listBoxTableColumn_MouseLeave);
            this.listBoxTableColumn.MouseMove += new
                System.Windows.Forms.MouseEventHandler(this.listBoxTableColumn_MouseMove);
            // 
            // panSelectIdxColAndOpt
            // 
            resources.ApplyResources(this.panSelectIdxColAndOpt, "panSelectIdxColAndOpt");
            this.panSelectIdxColAndOpt.BorderStyle = BorderStyles.NoBorder;
            this.baseTableLayoutPanel1.SetColumnSpan(this.panSelectIdxColAndOpt, 2);
            this.panSelectIdxColAndOpt.Controls.Add(this.tlpSelectIdxAndOpt);
            this.panSelectIdxColAndOpt.Name = "panSelectIdxColAndOpt";
            this.panSelectIdxColAndOpt.EnabledChanged += new
                System.EventHandler(this.panSelectIdxColAndOpt_EnabledChanged);
            // 
            // tlpSelectIdxAndOpt
            // 
            resources.ApplyResources(this.tlpSelectIdxAndOpt, "tlpSelectIdxAndOpt");
            this.tlpSelectIdxAndOpt.Controls.Add(this.labelTitle, 0, 1);
            this.tlpSelectIdxAndOpt.Controls.Add(this.pnlNotes, 1, 0);
            this.tlpSelectIdxAndOpt.Controls.Add(this.lblNotes, 0, 0);
            this.tlpSelectIdxAndOpt.Name = "tlpSelectIdxAndOpt";
            // 
            // labelTitle
            // 
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tlpSelectIdxAndOpt.SetColumnSpan(this.labelTitle, 2);
            this.labelTitle.LineLocation = DevExpress.XtraEditors.LineLocation.Right;
            this.labelTitle.Name = "labelTitle";
            // 
            // pnlNotes
            // 
            resources.ApplyResources(this.pnlNotes, "pnlNotes");
            this.pnlNotes.BackColor = Color.Transparent;
            this.pnlNotes.Controls.Add(this.devExpressRichTextEdtNotes);
            this.pnlNotes.Name = "pnlNotes";
            // 
            // devExpressRichTextEdtNotes
            // 
            resources.ApplyResources(this.devExpressRichTextEdtNotes, "devExpressRichTextEdtNotes");
            this.devExpressRichTextEdtNotes.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Horizontal;
            this.devExpressRichTextEdtNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.devExpressRichTextEdtNotes.Cursor = Cursors.Default;
            this.devExpressRichTextEdtNotes.ForeColor = Color.Blue;
            this.devExpressRichTextEdtNotes.LinkFontSize = 17F;
            this.devExpressRichTextEdtNotes.Name = "devExpressRichTextEdtNotes";
            this.devExpressRichTextEdtNotes.ReadOnly = true;
            this.devExpressRichTextEdtNotes.RowHeightMargin = 4;
            this.devExpressRichTextEdtNotes.Transparent = true;
            this.devExpressRichTextEdtNotes.LinkClicked += new
                System.Windows.Forms.LinkClickedEventHandler(this.devExpressRichTextEdit2_LinkClicked);
            this.devExpressRichTextEdtNotes.MouseMove += new MouseEventHandler(MouseMoveHidePopupAndHint);
            // 
            // lblNotes
            // 
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            // 
            // toolTipControllerMainlyForTableColumn
            // 
            this.toolTipControllerMainlyForTableColumn.AutoPopDelay = 60000;
            this.toolTipControllerMainlyForTableColumn.ToolTipType =
                DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // layoutViewCard2
            // 
            resources.ApplyResources(this.layoutViewCard2, "layoutViewCard2");
            this.layoutViewCard2.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard2.Name = "layoutViewCard2";
            this.layoutViewCard2.OptionsItemText.TextToControlDistance = 5;
            // 
            // pumVirtualIndex
            // 
            this.pumVirtualIndex.Manager = this.barManager1;
            this.pumVirtualIndex.Name = "pumVirtualIndex";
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
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // ucVirtualIndex
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucVirtualIndex.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucVirtualIndex";
            this.Load += new System.EventHandler(this.ucVirtualIndex_Load);
            this.VisibleChanged += new
                System.EventHandler(this.ucVirtualIndex_VisibleChanged);
            this.MouseLeave += new EventHandler(this.MouseLeaveHidePopupAndHint);
            this.MouseMove += new MouseEventHandler(this.MouseMoveHidePopupAndHint);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hplEditAddIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddAvailableIndex)).EndInit();
            this.pnlAddAvailableIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAvailableIndexes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedViewAvailIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxAvailIndexStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridcontrolIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedViewRefIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRefIndexName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxRefIndexStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditRefIndexName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndexStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndexStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditIndexNameStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxIdxStatusStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndexNameStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_IndexStatusDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl_IndexStatusDetails)).EndInit();
            this.popupContainerControl_IndexStatusDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexButtons)).EndInit();
            this.pnlIndexButtons.ResumeLayout(false);
            this.pnlIndexButtons.PerformLayout();
            this.pnlIndexButtonsContent.ResumeLayout(false);
            this.pnlIndexButtonsContent.PerformLayout();
            this.tlpVirtualIndexButtonGroup.ResumeLayout(false);
            this.tlpVirtualIndexButtonGroup.PerformLayout();
            this.basePanel2.ResumeLayout(false);
            this.basePanel2.PerformLayout();
            this.flpVirtualIndexButtons_Right.ResumeLayout(false);
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            this.flpVirtualIndexButtons_Left.ResumeLayout(false);
            this.flpVirtualIndexButtons_Left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypGoIndexScript.Properties)).EndInit();
            this.panelIndexOptionContent.ResumeLayout(false);
            this.panelIndexOptionContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl_AdvancedOptions)).EndInit();
            this.popupContainerControl_AdvancedOptions.ResumeLayout(false);
            this.popupContainerControl_AdvancedOptions.PerformLayout();
            this.tlpAdvancedOptions.ResumeLayout(false);
            this.tlpAdvancedOptions.PerformLayout();
            this.flpAdvancedOptionsButton.ResumeLayout(false);
            this.flpAdvancedOptionsButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAdvancedOptions)).EndInit();
            this.grpAdvancedOptions.ResumeLayout(false);
            this.grpAdvancedOptions.PerformLayout();
            this.baseTableLayoutPanel3.ResumeLayout(false);
            this.baseTableLayoutPanel3.PerformLayout();
            this.flpInstance.ResumeLayout(false);
            this.flpInstance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInstances.Properties)).EndInit();
            this.flpColumns.ResumeLayout(false);
            this.flpColumns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCompress.Properties)).EndInit();
            this.flpDegree.ResumeLayout(false);
            this.flpDegree.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkParallel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReverse.Properties)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelIndexOption)).EndInit();
            this.panelIndexOption.ResumeLayout(false);
            this.panelIndexOption.PerformLayout();
            this.tlpIndexOption.ResumeLayout(false);
            this.tlpIndexOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit_AdvancedOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxIndexType)).EndInit();
            this.groupBoxIndexType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupIndexType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelColumnControl)).EndInit();
            this.panelColumnControl.ResumeLayout(false);
            this.panelColumnControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlFunctionIndex)).EndInit();
            this.popupContainerControlFunctionIndex.ResumeLayout(false);
            this.tlpColumnControl.ResumeLayout(false);
            this.tlpColumnControl.PerformLayout();
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.ResumeLayout(false);
            this.vsFlowLayoutPanelFunctionalIndexEditorButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFunctionIndex)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIndexedColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndexedColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditIndexedColumnForFunctionalIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditFunctionIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAvailableColumn)).EndInit();
            this.panelAvailableColumn.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTableList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hplConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxTableColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panSelectIdxColAndOpt)).EndInit();
            this.panSelectIdxColAndOpt.ResumeLayout(false);
            this.panSelectIdxColAndOpt.PerformLayout();
            this.tlpSelectIdxAndOpt.ResumeLayout(false);
            this.tlpSelectIdxAndOpt.PerformLayout();
            this.pnlNotes.ResumeLayout(false);
            this.pnlNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumVirtualIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
