/*
 * Collects source code files and folders for a scan job, each tagged with one of three source-code
 * types picked by radio-style check edits. It also collects a parsing schema and, in queue mode, a
 * second execution schema. The add buttons open file or folder dialogs and append rows to two
 * tables in one DataSet, and each table is bound to its own grid. A path already listed with the
 * same type is not added again, and the remove buttons delete the focused grid row. The schema
 * lookups start with one Default entry and are rebuilt from a database helper each time they drop
 * down. AddGroupJob_SourceCodeFile turns the rows of both tables into CommonScanJob objects inside
 * one CommonScanGroup.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using System.ComponentModel;
using System.Resources;
using DevExpressCtrls = Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
	/// <summary>
	/// Summary description for ucAddJobWizardSourceCodeCtrl.
	/// </summary>
	public class ucAddJobWizardSourceCodeCtrl : ucBaseAddScanJobWizardCtrl
	{
		private DataTable dtSelectedFile = new DataTable();
		#region Private members
		//inner variables
		string[] ArrStrSourceCodeType = new string[] {rsOracleCommon.SrcCodeType_TextBinary,
														rsOracleCommon.SrcCodeType_SQLPlus,
														rsOracleCommon.SrcCodeType_COBOL
													};
		string CurrentSchema;
		private DevExpressGridControl grdSelectedSourceCodeFiles;
		private DevExpressGridView gridViewSelectedSourceCodeFiles;
		private GridColumn colFileName;
		private DevExpressLookUpEdit lkpParsingUser;
		private GridColumn colFileType;
		private DevExpressCtrls.DevExpressSimpleButton btnRemoveFile;
		private DevExpressCtrls.DevExpressSimpleButton btnAddFile;
		private OpenFileDialog OpenSourceCodeFileDialog;
		private FolderBrowserDialog OpenSourceCodeFolderDialog;
		private GridColumn colType;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private System.Data.DataSet SourceCodeFileDataSet;
		private System.Data.DataTable tblSourceCodeFile;
		private System.Data.DataColumn FileName;
		private System.Data.DataColumn FileType;
		/// <summary>
		/// Set only by the bool constructor and read in the Load handler to reveal the
		/// execution-schema label and lookup, so it must be set before the control loads.
		/// </summary>
		bool FIsQueueMode = false;
		private DataColumn Type;
		private DataTable tblParsingUser;
		private DataColumn ParsingUser;
		private ImageList SourceCodeImageList;
		private DevExpress.XtraEditors.LabelControl lblSelectSchema;
		private DevExpressLookUpEdit lkpParsingUserEXE;
		private DevExpressGridControl grdSelectedSourceCodeFolders;
		private DevExpressGridView gridViewSelectedSourceCodeFolders;
		private GridColumn grdcolType;
		private GridColumn grdcolFolderName;
		private GridColumn grdcolFolderFileType;
		private GridColumn grdcolChkSubDir;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_ChkSubDir;
		private DataTable tblSourceCodeFolder;
		private DataColumn FolderType;
		private DataColumn FolderName;
		private DataColumn FolderFileType;
		private DataColumn ChkSubDir;
		private DevExpressCtrls.DevExpressSimpleButton btnAddFolder;
		private DevExpressCtrls.DevExpressSimpleButton btnRemoveFolder;
		private System.Windows.Forms.FolderBrowserDialog m_fbDialog;
		private DevExpress.XtraEditors.LabelControl lblAddFile;
		private DevExpress.XtraEditors.LabelControl lblAddFolder;
		private DevExpress.XtraEditors.CheckEdit chkTypeText;
		private DevExpress.XtraEditors.CheckEdit chkTypeSQL;
		private DevExpress.XtraEditors.CheckEdit chkTypeCOB;
		private DevExpressCtrls.DevExpressGroupControl groupControlSouceCodeType;
		private DevExpress.XtraEditors.LabelControl lblScanUsingParsingUser;
		private DevExpress.XtraEditors.LabelControl lblSchemaEXE;
		private BaseTableLayoutPanel baseTableLayoutPanel1;
		private BaseTableLayoutPanel baseTableLayoutPanel2;
		private VSFlowLayoutPanel vsFlowLayoutPanel1;
		private VSFlowLayoutPanel vsFlowLayoutPanel2;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu pumSourceCodeCtrl;
		/// <summary>
		/// Index into ArrStrSourceCodeType (0 text/binary, 1 SQL*Plus, 2 COBOL), kept in step with
		/// the checked type edit. The add methods use it for the stored type label, and the
		/// duplicate checks use it for matching. If no type edit is checked, the previous value
		/// stays.
		/// </summary>
		int SourceCodeTypeIndex = 0;
		/// <summary>
		/// Suffix for the layout file names built in CurrentModule and ResetDefaultLayout, so the
		/// save and delete sides produce the same names.
		/// </summary>
		const string FileDefaultXML = "SourceCode.xml";
		/// <summary>
		/// Backing field for CurrentModule; its default None matches the DefaultValue attribute on
		/// the property.
		/// </summary>
		private TOracleCommon.Layouts FCurrentModule;
		#endregion
		#region ucAddJobWizardSourceCodeCtrl
		/// <summary>
		/// Both remove buttons start disabled because both grids start empty; the add and remove
		/// handlers re-enable and disable them as rows come and go.
		/// </summary>
		public ucAddJobWizardSourceCodeCtrl()
		{
			InitializeComponent();
			//disable remove file button
			this.btnRemoveFile.Enabled = false;
			// disable remove folder button
			this.btnRemoveFolder.Enabled = false;
			// Makes the file dialog put the working directory back after it closes, so browsing
			// for source files does not change the process's current directory.
			OpenSourceCodeFileDialog.RestoreDirectory = true;
			// Paired with the Unsubscribe call in Dispose; while subscribed, the font utility
			// calls UseCustomFont on this control.
			CustomFontUtil.Subscribe(CustomFontUserType.AsParentFont, this);
		}

		/// <summary>
		/// Chains to the default constructor so the designer setup runs first, then records queue
		/// mode for the Load handler.
		/// </summary>
		public ucAddJobWizardSourceCodeCtrl(bool aIsQueueMode)
			: this()
		{
			this.FIsQueueMode = aIsQueueMode;
		}
		#endregion
		#region UseCustomFont
		/// <summary>
		/// Font-change callback from CustomFontUtil; it is skipped once the control is disposed,
		/// because the child editors it forwards to may already be gone.
		/// </summary>
		public override void UseCustomFont(CustomFontUserType type, Font font)
		{
			if (IsDisposed == false)
			{
				this.lkpParsingUser.UseCustomFont(type, font);
				this.lkpParsingUserEXE.UseCustomFont(type, font);
				this.gridViewSelectedSourceCodeFiles.UseCustomFont(type, font);
				this.gridViewSelectedSourceCodeFolders.UseCustomFont(type, font);
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Unsubscribes whether or not disposing is true, so the font utility stops calling
			// back into a control that is being torn down.
			CustomFontUtil.Unsubscribe(this);
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAddJobWizardSourceCodeCtrl));
			this.chkTypeText = new DevExpress.XtraEditors.CheckEdit();
			this.chkTypeSQL = new DevExpress.XtraEditors.CheckEdit();
			this.chkTypeCOB = new DevExpress.XtraEditors.CheckEdit();
			this.grdSelectedSourceCodeFiles = new Quest.Tuning.Common.DevExpressGridControl();
			this.SourceCodeFileDataSet = new System.Data.DataSet();
			this.tblSourceCodeFile = new System.Data.DataTable();
			this.FileName = new System.Data.DataColumn();
			this.FileType = new System.Data.DataColumn();
			this.Type = new System.Data.DataColumn();
			this.tblParsingUser = new System.Data.DataTable();
			this.ParsingUser = new System.Data.DataColumn();
			this.tblSourceCodeFolder = new System.Data.DataTable();
			this.FolderType = new System.Data.DataColumn();
			this.FolderName = new System.Data.DataColumn();
			this.FolderFileType = new System.Data.DataColumn();
			this.ChkSubDir = new System.Data.DataColumn();
			this.gridViewSelectedSourceCodeFiles = new Quest.Tuning.Common.DevExpressGridView();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.colFileName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colFileType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lkpParsingUser = new Quest.Tuning.Common.DevExpressLookUpEdit();
			this.btnRemoveFile = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.SourceCodeImageList = new System.Windows.Forms.ImageList(this.components);
			this.btnAddFile = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.OpenSourceCodeFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.lblSelectSchema = new DevExpress.XtraEditors.LabelControl();
			this.lkpParsingUserEXE = new Quest.Tuning.Common.DevExpressLookUpEdit();
			this.grdSelectedSourceCodeFolders = new Quest.Tuning.Common.DevExpressGridControl();
			this.gridViewSelectedSourceCodeFolders = new Quest.Tuning.Common.DevExpressGridView();
			this.grdcolType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
			this.grdcolFolderName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdcolFolderFileType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdcolChkSubDir = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit_ChkSubDir = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.btnAddFolder = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnRemoveFolder = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.m_fbDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.lblAddFile = new DevExpress.XtraEditors.LabelControl();
			this.lblAddFolder = new DevExpress.XtraEditors.LabelControl();
			this.groupControlSouceCodeType = new Quest.Tuning.Common.DevExpressCtrls.DevExpressGroupControl();
			this.baseTableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.lblScanUsingParsingUser = new DevExpress.XtraEditors.LabelControl();
			this.lblSchemaEXE = new DevExpress.XtraEditors.LabelControl();
			this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
			this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.pumSourceCodeCtrl = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.chkTypeText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTypeSQL.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTypeCOB.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedSourceCodeFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceCodeFileDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSourceCodeFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSourceCodeFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedSourceCodeFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedSourceCodeFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedSourceCodeFolders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ChkSubDir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSouceCodeType)).BeginInit();
			this.groupControlSouceCodeType.SuspendLayout();
			this.baseTableLayoutPanel2.SuspendLayout();
			this.baseTableLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSourceCodeCtrl)).BeginInit();
			this.SuspendLayout();
			// 
			// chkTypeText
			// 
			resources.ApplyResources(this.chkTypeText, "chkTypeText");
			this.chkTypeText.Name = "chkTypeText";
			this.chkTypeText.Properties.Appearance.Options.UseTextOptions = true;
			this.chkTypeText.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkTypeText.Properties.AutoWidth = true;
			this.chkTypeText.Properties.Caption = resources.GetString("chkTypeText.Properties.Caption");
			this.chkTypeText.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.chkTypeText.Properties.RadioGroupIndex = 0;
			this.chkTypeText.CheckedChanged += new System.EventHandler(this.SourceCodeType_CheckValueChanged);
			// 
			// chkTypeSQL
			// 
			resources.ApplyResources(this.chkTypeSQL, "chkTypeSQL");
			this.chkTypeSQL.Name = "chkTypeSQL";
			this.chkTypeSQL.Properties.Appearance.Options.UseTextOptions = true;
			this.chkTypeSQL.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkTypeSQL.Properties.AutoWidth = true;
			this.chkTypeSQL.Properties.Caption = resources.GetString("chkTypeSQL.Properties.Caption");
			this.chkTypeSQL.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.chkTypeSQL.Properties.RadioGroupIndex = 0;
			this.chkTypeSQL.TabStop = false;
			this.chkTypeSQL.CheckedChanged += new System.EventHandler(this.SourceCodeType_CheckValueChanged);
			// 
			// chkTypeCOB
			// 
			resources.ApplyResources(this.chkTypeCOB, "chkTypeCOB");
			this.chkTypeCOB.Name = "chkTypeCOB";
			this.chkTypeCOB.Properties.Appearance.Options.UseTextOptions = true;
			this.chkTypeCOB.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.chkTypeCOB.Properties.AutoWidth = true;
			this.chkTypeCOB.Properties.Caption = resources.GetString("chkTypeCOB.Properties.Caption");
			this.chkTypeCOB.Properties.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
			this.chkTypeCOB.Properties.RadioGroupIndex = 0;
			this.chkTypeCOB.TabStop = false;
			this.chkTypeCOB.CheckedChanged += new System.EventHandler(this.SourceCodeType_CheckValueChanged);
			// 
			// grdSelectedSourceCodeFiles
			// 
			this.baseTableLayoutPanel1.SetColumnSpan(this.grdSelectedSourceCodeFiles, 2);
			resources.ApplyResources(this.grdSelectedSourceCodeFiles, "grdSelectedSourceCodeFiles");
			this.grdSelectedSourceCodeFiles.DataSource = this.SourceCodeFileDataSet;
			this.grdSelectedSourceCodeFiles.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.grdSelectedSourceCodeFiles.MainView = this.gridViewSelectedSourceCodeFiles;
			this.grdSelectedSourceCodeFiles.Name = "grdSelectedSourceCodeFiles";
			this.grdSelectedSourceCodeFiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
			this.baseTableLayoutPanel1.SetRowSpan(this.grdSelectedSourceCodeFiles, 2);
			this.grdSelectedSourceCodeFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedSourceCodeFiles});
			// 
			// SourceCodeFileDataSet
			// 
			this.SourceCodeFileDataSet.DataSetName = "SourceCodeFileDataSet";
			this.SourceCodeFileDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tblSourceCodeFile,
            this.tblParsingUser,
            this.tblSourceCodeFolder});
			// 
			// tblSourceCodeFile
			// 
			this.tblSourceCodeFile.Columns.AddRange(new System.Data.DataColumn[] {
            this.FileName,
            this.FileType,
            this.Type});
			this.tblSourceCodeFile.TableName = "tblSourceCodeFile";
			// 
			// FileName
			// 
			this.FileName.Caption = "File Name";
			this.FileName.ColumnName = "FileName";
			this.FileName.ReadOnly = true;
			// 
			// FileType
			// 
			this.FileType.Caption = "File Type";
			this.FileType.ColumnName = "FileType";
			this.FileType.ReadOnly = true;
			// 
			// Type
			// 
			this.Type.ColumnName = "Type";
			this.Type.DataType = typeof(object);
			this.Type.ReadOnly = true;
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
			this.ParsingUser.ReadOnly = true;
			// 
			// tblSourceCodeFolder
			// 
			this.tblSourceCodeFolder.Columns.AddRange(new System.Data.DataColumn[] {
            this.FolderType,
            this.FolderName,
            this.FolderFileType,
            this.ChkSubDir});
			this.tblSourceCodeFolder.TableName = "tblSourceCodeFolder";
			// 
			// FolderType
			// 
			this.FolderType.Caption = "Type";
			this.FolderType.ColumnName = "Type";
			this.FolderType.DataType = typeof(object);
			// 
			// FolderName
			// 
			this.FolderName.Caption = "Folder Name";
			this.FolderName.ColumnName = "FolderName";
			// 
			// FolderFileType
			// 
			this.FolderFileType.Caption = "File Type";
			this.FolderFileType.ColumnName = "FolderFileType";
			// 
			// ChkSubDir
			// 
			this.ChkSubDir.Caption = "ChkSubDir";
			this.ChkSubDir.ColumnName = "ChkSubDir";
			this.ChkSubDir.DataType = typeof(bool);
			this.ChkSubDir.DefaultValue = true;
			// 
			// gridViewSelectedSourceCodeFiles
			// 
			this.gridViewSelectedSourceCodeFiles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.gridViewSelectedSourceCodeFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType,
            this.colFileName,
            this.colFileType});
			this.gridViewSelectedSourceCodeFiles.GridControl = this.grdSelectedSourceCodeFiles;
			resources.ApplyResources(this.gridViewSelectedSourceCodeFiles, "gridViewSelectedSourceCodeFiles");
			this.gridViewSelectedSourceCodeFiles.Name = "gridViewSelectedSourceCodeFiles";
			this.gridViewSelectedSourceCodeFiles.OptionsCustomization.AllowFilter = false;
			this.gridViewSelectedSourceCodeFiles.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewSelectedSourceCodeFiles.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSelectedSourceCodeFiles.OptionsView.ShowIndicator = false;
			this.gridViewSelectedSourceCodeFiles.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSelectedSourceCodeFiles.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSelectedSourceCodeFiles_PopupMenuShowing);
			this.gridViewSelectedSourceCodeFiles.RowCountChanged += new System.EventHandler(this.gridViewSelectedSourceCodeFiles_RowCountChanged);
			// 
			// colType
			// 
			this.colType.ColumnEdit = this.repositoryItemPictureEdit1;
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			this.colType.OptionsColumn.AllowEdit = false;
			this.colType.OptionsColumn.AllowSize = false;
			this.colType.OptionsColumn.FixedWidth = true;
			this.colType.OptionsColumn.ReadOnly = true;
			this.colType.OptionsColumn.ShowCaption = false;
			resources.ApplyResources(this.colType, "colType");
			// 
			// repositoryItemPictureEdit1
			// 
			this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
			this.repositoryItemPictureEdit1.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.Object;
			this.repositoryItemPictureEdit1.ReadOnly = true;
			// 
			// colFileName
			// 
			resources.ApplyResources(this.colFileName, "colFileName");
			this.colFileName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.colFileName.FieldName = "FileName";
			this.colFileName.Name = "colFileName";
			this.colFileName.OptionsColumn.AllowEdit = false;
			this.colFileName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFileName.OptionsColumn.AllowIncrementalSearch = false;
			this.colFileName.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colFileName.OptionsColumn.AllowMove = false;
			this.colFileName.OptionsColumn.ReadOnly = true;
			this.colFileName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// colFileType
			// 
			resources.ApplyResources(this.colFileType, "colFileType");
			this.colFileType.FieldName = "FileType";
			this.colFileType.Name = "colFileType";
			this.colFileType.OptionsColumn.AllowEdit = false;
			this.colFileType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.colFileType.OptionsColumn.AllowIncrementalSearch = false;
			this.colFileType.OptionsColumn.AllowMove = false;
			this.colFileType.OptionsColumn.AllowSize = false;
			this.colFileType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.colFileType.OptionsColumn.ReadOnly = true;
			this.colFileType.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// lkpParsingUser
			// 
			resources.ApplyResources(this.lkpParsingUser, "lkpParsingUser");
			this.lkpParsingUser.Name = "lkpParsingUser";
			this.lkpParsingUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpParsingUser.Properties.Buttons"))))});
			this.lkpParsingUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns"), resources.GetString("lkpParsingUser.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpParsingUser.Properties.Columns2"), resources.GetString("lkpParsingUser.Properties.Columns3"))});
			this.lkpParsingUser.Properties.DropDownRows = 10;
			this.lkpParsingUser.Properties.NullText = resources.GetString("lkpParsingUser.Properties.NullText");
			this.lkpParsingUser.Properties.ShowHeader = false;
			this.lkpParsingUser.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUser_QueryPopUp);
			this.lkpParsingUser.EditValueChanged += new System.EventHandler(this.lkpParsingUser_EditValueChanged);
			// 
			// btnRemoveFile
			// 
			resources.ApplyResources(this.btnRemoveFile, "btnRemoveFile");
			this.btnRemoveFile.ImageIndex = 4;
			this.btnRemoveFile.ImageList = this.SourceCodeImageList;
			this.btnRemoveFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnRemoveFile.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.btnRemoveFile.Name = "btnRemoveFile";
			this.btnRemoveFile.Click += new System.EventHandler(this.btnRemoveFile_Click);
			// 
			// SourceCodeImageList
			// 
			this.SourceCodeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SourceCodeImageList.ImageStream")));
			this.SourceCodeImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.SourceCodeImageList.Images.SetKeyName(0, "qso_scanning-file.png");
			this.SourceCodeImageList.Images.SetKeyName(1, "qso_scanning-file.png");
			this.SourceCodeImageList.Images.SetKeyName(2, "qso_scanning-file.png");
			this.SourceCodeImageList.Images.SetKeyName(3, "qso_add.png");
			this.SourceCodeImageList.Images.SetKeyName(4, "qso_minus.png");
			// 
			// btnAddFile
			// 
			resources.ApplyResources(this.btnAddFile, "btnAddFile");
			this.btnAddFile.ImageIndex = 3;
			this.btnAddFile.ImageList = this.SourceCodeImageList;
			this.btnAddFile.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnAddFile.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
			// 
			// OpenSourceCodeFileDialog
			// 
			this.OpenSourceCodeFileDialog.FilterIndex = -1;
			this.OpenSourceCodeFileDialog.Multiselect = true;
			// 
			// lblSelectSchema
			// 
			this.lblSelectSchema.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectSchema.Appearance.Font")));
			this.lblSelectSchema.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSelectSchema.Appearance.ForeColor")));
			this.lblSelectSchema.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.lblSelectSchema, "lblSelectSchema");
			this.lblSelectSchema.Name = "lblSelectSchema";
			this.baseTableLayoutPanel1.SetRowSpan(this.lblSelectSchema, 2);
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
			this.lkpParsingUserEXE.Properties.ShowHeader = false;
			this.lkpParsingUserEXE.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.lkpParsingUserEXE_QueryPopUp);
			this.lkpParsingUserEXE.EditValueChanged += new System.EventHandler(this.lkpParsingUserEXE_EditValueChanged);
			// 
			// grdSelectedSourceCodeFolders
			// 
			this.baseTableLayoutPanel1.SetColumnSpan(this.grdSelectedSourceCodeFolders, 2);
			resources.ApplyResources(this.grdSelectedSourceCodeFolders, "grdSelectedSourceCodeFolders");
			this.grdSelectedSourceCodeFolders.DataSource = this.SourceCodeFileDataSet;
			this.grdSelectedSourceCodeFolders.MainView = this.gridViewSelectedSourceCodeFolders;
			this.grdSelectedSourceCodeFolders.Name = "grdSelectedSourceCodeFolders";
			this.grdSelectedSourceCodeFolders.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_ChkSubDir,
            this.repositoryItemPictureEdit2});
			this.baseTableLayoutPanel1.SetRowSpan(this.grdSelectedSourceCodeFolders, 2);
			this.grdSelectedSourceCodeFolders.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSelectedSourceCodeFolders});
			// 
			// gridViewSelectedSourceCodeFolders
			// 
			this.gridViewSelectedSourceCodeFolders.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolType,
            this.grdcolFolderName,
            this.grdcolFolderFileType,
            this.grdcolChkSubDir});
			this.gridViewSelectedSourceCodeFolders.GridControl = this.grdSelectedSourceCodeFolders;
			this.gridViewSelectedSourceCodeFolders.Name = "gridViewSelectedSourceCodeFolders";
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowDetailButtons = false;
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowGroupedColumns = true;
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowIndicator = false;
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSelectedSourceCodeFolders.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridViewSelectedSourceCodeFolders.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewSelectedSourceCodeFolders_PopupMenuShowing);
			this.gridViewSelectedSourceCodeFolders.RowCountChanged += new System.EventHandler(this.gridViewSelectedSourceCodeFolders_RowCountChanged);
			// 
			// grdcolType
			// 
			resources.ApplyResources(this.grdcolType, "grdcolType");
			this.grdcolType.ColumnEdit = this.repositoryItemPictureEdit2;
			this.grdcolType.FieldName = "Type";
			this.grdcolType.Name = "grdcolType";
			// 
			// repositoryItemPictureEdit2
			// 
			this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
			// 
			// grdcolFolderName
			// 
			resources.ApplyResources(this.grdcolFolderName, "grdcolFolderName");
			this.grdcolFolderName.FieldName = "FolderName";
			this.grdcolFolderName.Name = "grdcolFolderName";
			// 
			// grdcolFolderFileType
			// 
			resources.ApplyResources(this.grdcolFolderFileType, "grdcolFolderFileType");
			this.grdcolFolderFileType.FieldName = "FolderFileType";
			this.grdcolFolderFileType.Name = "grdcolFolderFileType";
			// 
			// grdcolChkSubDir
			// 
			resources.ApplyResources(this.grdcolChkSubDir, "grdcolChkSubDir");
			this.grdcolChkSubDir.ColumnEdit = this.repositoryItemCheckEdit_ChkSubDir;
			this.grdcolChkSubDir.FieldName = "ChkSubDir";
			this.grdcolChkSubDir.Name = "grdcolChkSubDir";
			// 
			// repositoryItemCheckEdit_ChkSubDir
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit_ChkSubDir, "repositoryItemCheckEdit_ChkSubDir");
			this.repositoryItemCheckEdit_ChkSubDir.Name = "repositoryItemCheckEdit_ChkSubDir";
			this.repositoryItemCheckEdit_ChkSubDir.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
			this.repositoryItemCheckEdit_ChkSubDir.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEdit_ChkSubDir_EditValueChanging);
			// 
			// btnAddFolder
			// 
			resources.ApplyResources(this.btnAddFolder, "btnAddFolder");
			this.btnAddFolder.ImageIndex = 3;
			this.btnAddFolder.ImageList = this.SourceCodeImageList;
			this.btnAddFolder.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// btnRemoveFolder
			// 
			resources.ApplyResources(this.btnRemoveFolder, "btnRemoveFolder");
			this.btnRemoveFolder.ImageIndex = 4;
			this.btnRemoveFolder.ImageList = this.SourceCodeImageList;
			this.btnRemoveFolder.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnRemoveFolder.Name = "btnRemoveFolder";
			this.btnRemoveFolder.Click += new System.EventHandler(this.btnRemoveFolder_Click);
			// 
			// lblAddFile
			// 
			this.lblAddFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.lblAddFile, "lblAddFile");
			this.baseTableLayoutPanel1.SetColumnSpan(this.lblAddFile, 3);
			this.lblAddFile.Name = "lblAddFile";
			// 
			// lblAddFolder
			// 
			this.lblAddFolder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(this.lblAddFolder, "lblAddFolder");
			this.baseTableLayoutPanel1.SetColumnSpan(this.lblAddFolder, 2);
			this.lblAddFolder.Name = "lblAddFolder";
			// 
			// groupControlSouceCodeType
			// 
			this.groupControlSouceCodeType.Appearance.Options.UseTextOptions = true;
			this.groupControlSouceCodeType.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.groupControlSouceCodeType, "groupControlSouceCodeType");
			this.baseTableLayoutPanel1.SetColumnSpan(this.groupControlSouceCodeType, 3);
			this.groupControlSouceCodeType.Controls.Add(this.baseTableLayoutPanel2);
			this.groupControlSouceCodeType.Name = "groupControlSouceCodeType";
			// 
			// baseTableLayoutPanel2
			// 
			resources.ApplyResources(this.baseTableLayoutPanel2, "baseTableLayoutPanel2");
			this.baseTableLayoutPanel2.Controls.Add(this.chkTypeCOB, 2, 0);
			this.baseTableLayoutPanel2.Controls.Add(this.chkTypeText, 0, 0);
			this.baseTableLayoutPanel2.Controls.Add(this.chkTypeSQL, 1, 0);
			this.baseTableLayoutPanel2.Name = "baseTableLayoutPanel2";
			// 
			// lblScanUsingParsingUser
			// 
			resources.ApplyResources(this.lblScanUsingParsingUser, "lblScanUsingParsingUser");
			this.lblScanUsingParsingUser.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblScanUsingParsingUser.Name = "lblScanUsingParsingUser";
			// 
			// lblSchemaEXE
			// 
			resources.ApplyResources(this.lblSchemaEXE, "lblSchemaEXE");
			this.lblSchemaEXE.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.lblSchemaEXE.Name = "lblSchemaEXE";
			// 
			// baseTableLayoutPanel1
			// 
			resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
			this.baseTableLayoutPanel1.Controls.Add(this.groupControlSouceCodeType, 0, 0);
			this.baseTableLayoutPanel1.Controls.Add(this.lblSelectSchema, 0, 8);
			this.baseTableLayoutPanel1.Controls.Add(this.lblAddFile, 0, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.grdSelectedSourceCodeFiles, 0, 2);
			this.baseTableLayoutPanel1.Controls.Add(this.btnAddFile, 2, 2);
			this.baseTableLayoutPanel1.Controls.Add(this.btnRemoveFolder, 2, 6);
			this.baseTableLayoutPanel1.Controls.Add(this.lblAddFolder, 0, 4);
			this.baseTableLayoutPanel1.Controls.Add(this.btnAddFolder, 2, 5);
			this.baseTableLayoutPanel1.Controls.Add(this.btnRemoveFile, 2, 3);
			this.baseTableLayoutPanel1.Controls.Add(this.grdSelectedSourceCodeFolders, 0, 5);
			this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 1, 8);
			this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel2, 1, 9);
			this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel1, 2);
			this.vsFlowLayoutPanel1.Controls.Add(this.lblScanUsingParsingUser);
			this.vsFlowLayoutPanel1.Controls.Add(this.lkpParsingUser);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			// 
			// vsFlowLayoutPanel2
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
			this.baseTableLayoutPanel1.SetColumnSpan(this.vsFlowLayoutPanel2, 2);
			this.vsFlowLayoutPanel2.Controls.Add(this.lblSchemaEXE);
			this.vsFlowLayoutPanel2.Controls.Add(this.lkpParsingUserEXE);
			this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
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
			// pumSourceCodeCtrl
			// 
			this.pumSourceCodeCtrl.Manager = this.barManager1;
			this.pumSourceCodeCtrl.Name = "pumSourceCodeCtrl";
			// 
			// ucAddJobWizardSourceCodeCtrl
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAddJobWizardSourceCodeCtrl.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.baseTableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimumSize = new System.Drawing.Size(580, 430);
			this.Name = "ucAddJobWizardSourceCodeCtrl";
			this.Load += new System.EventHandler(this.ucAddJobWizardSourceCodeCtrl_Load);
			((System.ComponentModel.ISupportInitialize)(this.chkTypeText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTypeSQL.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkTypeCOB.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedSourceCodeFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SourceCodeFileDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSourceCodeFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblParsingUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tblSourceCodeFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedSourceCodeFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUser.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lkpParsingUserEXE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdSelectedSourceCodeFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSelectedSourceCodeFolders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_ChkSubDir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSouceCodeType)).EndInit();
			this.groupControlSouceCodeType.ResumeLayout(false);
			this.groupControlSouceCodeType.PerformLayout();
			this.baseTableLayoutPanel2.ResumeLayout(false);
			this.baseTableLayoutPanel2.PerformLayout();
			this.baseTableLayoutPanel1.ResumeLayout(false);
			this.baseTableLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel2.ResumeLayout(false);
			this.vsFlowLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumSourceCodeCtrl)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Source Code
		/// <summary>
		/// Syncs SourceCodeTypeIndex with the checked type, then sets the dialog filter by type:
		/// text/binary shows all files; SQL*Plus offers SQL, text, then all; COBOL offers
		/// Pro*COBOL, COB, CBL, then all. If no type is checked, the filter from the previous call
		/// is reused.
		/// </summary>
		private void btnAddFile_Click(object sender, System.EventArgs e)
		{
			if (this.chkTypeText.Checked == true)
			{
				SourceCodeTypeIndex = 0;
			}
			else if (this.chkTypeSQL.Checked == true)
			{
				SourceCodeTypeIndex = 1;
			}
			else if (this.chkTypeCOB.Checked == true)
			{
				SourceCodeTypeIndex = 2;
			}
			OpenSourceCodeFileDialog.Multiselect = true;
			OpenSourceCodeFileDialog.Title = rsOracleCommon.SelectSourceCode;

			if (this.chkTypeText.Checked == true)
			{
				OpenSourceCodeFileDialog.Filter = TFileActions.FilterAll;
			}
			else if (this.chkTypeSQL.Checked == true)
			{
				OpenSourceCodeFileDialog.Filter = TFileActions.FilterSql + "|" + TFileActions.FilterTxt + "|" + TFileActions.FilterAll;
			}
			else if (this.chkTypeCOB.Checked == true)
			{
				OpenSourceCodeFileDialog.Filter = TFileActions.FilterProCobol + "|" + TFileActions.FilterCob + "|" + TFileActions.FilterCbl + "|" + TFileActions.FilterAll;
			}
			// The dialog is modal and owned by this control; on Cancel nothing changes and the
			// remove button keeps its state.
			if (OpenSourceCodeFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				//Find the count of the selected files. [fileNames.count]
				for (int intCounter = 0; intCounter < OpenSourceCodeFileDialog.FileNames.Length; intCounter++)
				{
					// Each chosen file goes through AddSelectedFileToDT, which skips a path
					// already listed with the same type, so picking the same file twice yields one
					// row.
					AddSelectedFileToDT(SourceCodeTypeIndex, OpenSourceCodeFileDialog.FileNames[intCounter]);
				}
				this.btnRemoveFile.Enabled = true;
			}
		}

		private void btnAddFolder_Click(object sender, System.EventArgs e)
		{
			if (this.chkTypeText.Checked == true)
			{
				SourceCodeTypeIndex = 0;
			}
			else if (this.chkTypeSQL.Checked == true)
			{
				SourceCodeTypeIndex = 1;
			}
			else if (this.chkTypeCOB.Checked == true)
			{
				SourceCodeTypeIndex = 2;
			}

			// A new folder dialog is created on each click, so no earlier selection carries over.
			OpenSourceCodeFolderDialog = new FolderBrowserDialog();
			OpenSourceCodeFolderDialog.Description = rsOracleCommon.PleaseSelectADirectory;
			if (OpenSourceCodeFolderDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Rejects a folder only when it has no files in any subfolder. Folders that cannot
				// be read are skipped.
				if (this.IsFolderEmpty(OpenSourceCodeFolderDialog.SelectedPath, true) == false)
				{
					// The new folder row gets ChkSubDir = true from the column's DefaultValue,
					// matching the recursive emptiness check just made.
					AddSelectedFolderToDT(SourceCodeTypeIndex, OpenSourceCodeFolderDialog.SelectedPath);
					this.btnRemoveFolder.Enabled = true;
				}
				else
				{
					// Shown when neither the folder nor any readable subfolder holds a file; no
					// row is added.
					ShowMessage.Error(rcAddJobCommon.DescriptionFolderIsEmpty, rcAddJobCommon.MsgFolderIsEmpty, MessageBoxButtons.OK);
				}
			}
		}

		/// <summary>
		/// Runs DeleteSelectedFiles through Invoke on the grid's handle, which executes it
		/// synchronously on the UI thread. If the grid has no handle yet, nothing is deleted. The
		/// remove button is then turned off once the file table has no rows.
		/// </summary>
		private void btnRemoveFile_Click(object sender, System.EventArgs e)
		{
			if (this.grdSelectedSourceCodeFiles.IsHandleCreated == true)
			{
				this.grdSelectedSourceCodeFiles.Invoke(new delegate_DeleteSelectedFiles(this.DeleteSelectedFiles));
			}
			if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows.Count == 0)
				this.btnRemoveFile.Enabled = false;
		}

		/// <summary>
		/// Same flow as btnRemoveFile_Click, but for the folder grid and its table.
		/// </summary>
		private void btnRemoveFolder_Click(object sender, System.EventArgs e)
		{
			if (this.grdSelectedSourceCodeFolders.IsHandleCreated == true)
			{
				this.grdSelectedSourceCodeFolders.Invoke(new delegate_DeleteSelectedFolders(this.DeleteSelectedFolders));
			}
			if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows.Count == 0)
				this.btnRemoveFolder.Enabled = false;
		}

		private DataTable InitSourceCodeDataTable()
		{
			return null;
		}

		//Add SelectedFilesToDT(dataTable)
		private void AddSelectedFileToDT(int aSelectedFileType, string aFileName)
		{

			// The aSelectedFileType argument does not take part in the check; IsFileSelected
			// matches on SourceCodeTypeIndex. For example, adding C:\src\a.sql twice as SQL*Plus
			// gives one row, but adding it again as COBOL gives a second row.
			if (IsFileSelected(aSelectedFileType, aFileName) == false)
			{
				DataRow dr = SourceCodeFileDataSet.Tables["tblSourceCodeFile"].NewRow();

				if (this.chkTypeText.Checked == true)
				{
					// The Type column holds the Image object itself; repositoryItemPictureEdit1
					// uses PictureStoreMode.Object so the grid can draw it.
					dr["Type"] = SourceCodeImageList.Images[1];
				}
				else if (this.chkTypeSQL.Checked == true)
				{
					dr["Type"] = SourceCodeImageList.Images[0];
				}
				else if (this.chkTypeCOB.Checked == true)
				{
					dr["Type"] = SourceCodeImageList.Images[2];
				}
				dr["FileName"] = aFileName;
				// This label is what GetGroupScanJob_SelectedSourceCodeFile compares against
				// ArrStrSourceCodeType to pick the job subtype, so the two must come from the same
				// array.
				dr["FileType"] = ArrStrSourceCodeType[SourceCodeTypeIndex];

				SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows.Add(dr);
			}
		}

		/// <summary>
		/// Folder counterpart of AddSelectedFileToDT: the same duplicate rule on path plus type
		/// label, and the same image choice, stored in tblSourceCodeFolder.
		/// </summary>
		private void AddSelectedFolderToDT(int aSelectedFileType, string aFolderName)
		{
			if (IsFolderSelected(aSelectedFileType, aFolderName) == false)
			{
				DataRow dr = SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].NewRow();

				if (this.chkTypeText.Checked == true)
				{
					dr["Type"] = SourceCodeImageList.Images[1];
				}
				else if (this.chkTypeSQL.Checked == true)
				{
					dr["Type"] = SourceCodeImageList.Images[0];
				}
				else if (this.chkTypeCOB.Checked == true)
				{
					dr["Type"] = SourceCodeImageList.Images[2];
				}
				dr["FolderName"] = aFolderName;
				dr["FolderFileType"] = ArrStrSourceCodeType[SourceCodeTypeIndex];

				SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows.Add(dr);
			}
		}

		//return true if the file was selected .. else return false.
		private bool IsFileSelected(int aSelectedFileType, string aFileName)
		{
			// Linear scan of the file table. Rows that are Deleted or Detached are skipped,
			// because reading fields of a Deleted row throws. A match needs exact, case-sensitive
			// equality of both path and type label, so C:\src\A.sql and c:\src\a.sql count as
			// different files.
			bool lb_Selected = false;

			if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"] != null)
			{
				for (int i = 0; i < SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows.Count; i++)
				{
					DataRow drRow = SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i];
					if (drRow == null || drRow.RowState == DataRowState.Deleted || drRow.RowState == DataRowState.Detached)
					{
						continue;
					}
					if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileName"].ToString() == aFileName &&
						SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileType"].ToString() == ArrStrSourceCodeType[SourceCodeTypeIndex])
					{
						lb_Selected = true;
						break;
					}
				}
			}
			return lb_Selected;
		}

		private bool IsFolderSelected(int aSelectedFileType, string aFolderName)
		{
			// Same rule as IsFileSelected, applied to FolderName and FolderFileType in the folder
			// table.
			bool lb_Selected = false;

			if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"] != null)
			{
				for (int i = 0; i < SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows.Count; i++)
				{
					DataRow drRow = SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i];
					if (drRow == null || drRow.RowState == DataRowState.Deleted || drRow.RowState == DataRowState.Detached)
					{
						continue;
					}
					if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderName"].ToString() == aFolderName &&
						SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderFileType"].ToString() == ArrStrSourceCodeType[SourceCodeTypeIndex])
					{
						lb_Selected = true;
						break;
					}
				}
			}
			return lb_Selected;
		}

		//Delete Selectted Files
		private delegate void delegate_DeleteSelectedFiles();
		/// <summary>
		/// GetDataRow returns null when no data row is focused, for example on an empty grid; that
		/// case, and rows already deleted or detached, return early. The handle check keeps group
		/// and other negative-handle rows from being deleted.
		/// </summary>
		private void DeleteSelectedFiles()
		{
			//delete the focused row in the grid.
			DataRow currentRow = this.gridViewSelectedSourceCodeFiles.GetDataRow(this.gridViewSelectedSourceCodeFiles.FocusedRowHandle);
			if (currentRow == null || currentRow.RowState == DataRowState.Deleted || currentRow.RowState == DataRowState.Detached)
			{
				return;
			}
			if (this.gridViewSelectedSourceCodeFiles.FocusedRowHandle >= 0)
			{
				currentRow.Delete();
			}
		}

		//Delete Selectted Folders
		private delegate void delegate_DeleteSelectedFolders();
		/// <summary>
		/// Folder-grid counterpart of DeleteSelectedFiles, with the same null, state and
		/// negative-handle checks.
		/// </summary>
		private void DeleteSelectedFolders()
		{
			//delete the focused row in the grid.
			DataRow currentRow = this.gridViewSelectedSourceCodeFolders.GetDataRow(this.gridViewSelectedSourceCodeFolders.FocusedRowHandle);
			if (currentRow == null || currentRow.RowState == DataRowState.Deleted || currentRow.RowState == DataRowState.Detached)
			{
				return;
			}
			if (this.gridViewSelectedSourceCodeFolders.FocusedRowHandle >= 0)
			{
				currentRow.Delete();
			}
		}

		private delegate void delegate_RefreshSelectedFilesList();
		#endregion

		#region Parsing Schema

		/// <summary>
		/// Gives the lookup a one-row list whose value is an empty string displayed as the Default
		/// text. This makes EditValue non-null before any popup, which the EditValueChanged handler
		/// and the job builder rely on when they call ToString. An empty value means the default
		/// schema and is drawn in gray.
		/// </summary>
		private void InitParsingUserDropDownList_Default()
		{
			DataTable dTable = new DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUser.Properties.DataSource = dTable;
			DataRow aRow = dTable.NewRow();
			aRow["ParsingUser"] = string.Empty;
			aRow["ParsingUser_Display"] = rsOracleCommon.Default;
			dTable.Rows.Add(aRow);
			lkpParsingUser.EditValue = string.Empty;
			this.lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
			this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
		}

		/// <summary>
		/// Same setup as InitParsingUserDropDownList_Default, applied to the execution-schema
		/// lookup.
		/// </summary>
		private void InitParsingUserEXEDropDownList_Default()
		{
			DataTable dTable = new DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUserEXE.Properties.DataSource = dTable;
			DataRow aRow = dTable.NewRow();
			aRow["ParsingUser"] = string.Empty;
			aRow["ParsingUser_Display"] = rsOracleCommon.Default;
			dTable.Rows.Add(aRow);
			lkpParsingUserEXE.EditValue = string.Empty;
			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
			this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
		}

		/// <summary>
		/// Saves the current value, rebuilds the list as Default plus the schemas from
		/// DBAccessHelper_Exec (only if its connection check passes), then restores the value. If
		/// the restored value is no longer in the list, Text comes back empty and the value is
		/// reset to Default. For example, HR is selected and the connection drops: the list is just
		/// Default, so EditValue becomes empty and turns gray.
		/// </summary>
		public void InitParsingUserEXEDropDownList()
		{
			string strTempNameEXE = string.Empty;
			if (lkpParsingUserEXE.EditValue != null)
			{
				strTempNameEXE = (string)lkpParsingUserEXE.EditValue;
			}
			//create the Parsing schema drop-down list for schema filtering
			DataTable dTable = new DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUserEXE.Properties.DataSource = dTable;
			DataRow aRow = dTable.NewRow();
			aRow["ParsingUser"] = string.Empty;
			aRow["ParsingUser_Display"] = rsOracleCommon.Default;
			dTable.Rows.Add(aRow);
			if (DBAccessHelper_Exec.CheckConnection())
			{
				DataTable dtTemp = DBAccessHelper_Exec.Schemas;
				if (dtTemp != null)
				{
					for (int i = 0; i < dtTemp.Rows.Count; i++)
					{
						aRow = dTable.NewRow();
						aRow["ParsingUser"] = dtTemp.Rows[i]["ParsingUser"].ToString();
						aRow["ParsingUser_Display"] = dtTemp.Rows[i]["ParsingUser"].ToString();
						dTable.Rows.Add(aRow);
					}
				}
			}
			this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUserEXE.Properties.DisplayMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUserEXE.Properties.ValueMember = this.lkpParsingUserEXE.Properties.Columns["ParsingUser"].FieldName;
			lkpParsingUserEXE.EditValue = strTempNameEXE;
			if (this.lkpParsingUserEXE.Text == string.Empty)
			{
				lkpParsingUserEXE.EditValue = string.Empty;
			}
			if ((string)lkpParsingUserEXE.EditValue == string.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
			}
		}

		/// <summary>
		/// Same rebuild as InitParsingUserEXEDropDownList, but the schema rows come from
		/// DBAccessHelper instead of DBAccessHelper_Exec.
		/// </summary>
		public void InitParsingUserDropDownList()
		{
			string strTempName = string.Empty;
			if (lkpParsingUser.EditValue != null)
			{
				strTempName = (string)lkpParsingUser.EditValue;
			}
			//create the Parsing schema drop-down list for schema filtering
			DataTable dTable = new DataTable();
			dTable.Columns.Add("ParsingUser");
			dTable.Columns.Add("ParsingUser_Display");
			this.lkpParsingUser.Properties.DataSource = dTable;
			DataRow aRow = dTable.NewRow();
			aRow["ParsingUser"] = string.Empty;
			aRow["ParsingUser_Display"] = rsOracleCommon.Default;
			dTable.Rows.Add(aRow);
			if (DBAccessHelper.CheckConnection())
			{
				DataTable dtTemp = DBAccessHelper.Schemas;
				if (dtTemp != null)
				{
					for (int i = 0; i < dtTemp.Rows.Count; i++)
					{
						aRow = dTable.NewRow();
						aRow["ParsingUser"] = dtTemp.Rows[i]["ParsingUser"].ToString();
						aRow["ParsingUser_Display"] = dtTemp.Rows[i]["ParsingUser"].ToString();
						dTable.Rows.Add(aRow);
					}
				}
			}
			this.lkpParsingUser.Properties.Columns["ParsingUser"].Visible = false;
			this.lkpParsingUser.Properties.DisplayMember = this.lkpParsingUser.Properties.Columns["ParsingUser_Display"].FieldName;
			this.lkpParsingUser.Properties.ValueMember = this.lkpParsingUser.Properties.Columns["ParsingUser"].FieldName;
			lkpParsingUser.EditValue = strTempName;
			if (this.lkpParsingUser.Text == string.Empty)
			{
				lkpParsingUser.EditValue = string.Empty;
			}
			if ((string)lkpParsingUser.EditValue == string.Empty)
			{
				this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
			}
		}
		#endregion

		#region Group Scan Job For File
		/// <summary>
		/// Builds a fresh group on every read, so each access reflects the grids' current rows and
		/// schema choices.
		/// </summary>
		public CommonScanGroup AddGroupJob_SourceCodeFile
		{
			get
			{
				return GetGroupScanJob_SelectedSourceCodeFile();
			}
		}

		//Create the selected folder(s) & file(s) for later Scan Job processing.
		private CommonScanGroup GetGroupScanJob_SelectedSourceCodeFile()
		{
			// File rows become File jobs with ChkSubDir -1, split at the last directory separator:
			// C:\src\a.sql gives Name a.sql and PathORSchema C:\src. Folder rows are also File
			// jobs: C:\src gives Name C:\src\ and PathORSchema C:\src, with ChkSubDir 1 or 0 from
			// the grid's check box. The subtype is chosen by comparing the stored type label with
			// ArrStrSourceCodeType.
			CommonScanGroup groupFile = new CommonScanGroup();
			//add the selected files
			if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"] != null)
			{
				//now add the files that are selected.
				for (int i = 0; i < SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows.Count; i++)
				{
					CommonScanJob c1 = new CommonScanJob();
					c1.JobType = TCommonScanJobType.File;
					//means that this object doesn't have sub items.
					c1.ChkSubDir = -1;
					string temp = SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileName"].ToString();
					c1.Name = temp.Substring(temp.LastIndexOf(Path.DirectorySeparatorChar) + 1);//get the name of the file.
					c1.PathORSchema = temp.Remove(temp.LastIndexOf(Path.DirectorySeparatorChar));

					if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileType"].ToString() == ArrStrSourceCodeType[0])
					{
						c1.JobSubType = TCommonScanJobSubType.Binary;
					}
					else if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileType"].ToString() == ArrStrSourceCodeType[1])
					{
						c1.JobSubType = TCommonScanJobSubType.SQLPlus;
					}
					else if (SourceCodeFileDataSet.Tables["tblSourceCodeFile"].Rows[i]["FileType"].ToString() == ArrStrSourceCodeType[2])
					{
						c1.JobSubType = TCommonScanJobSubType.Cobol;
					}
					c1.JobID = -1;//Integer value -1 to indicate that Job has not been submitted to the TCommonScan object
					// Calls ToString on EditValue, which relies on the Load handler having already
					// set it to an empty string or a schema name.
					c1.ParsingSchema =  this.lkpParsingUser.EditValue.ToString();
					c1.ParsingSchemaEXE = this.lkpParsingUserEXE.EditValue.ToString();
					c1.EliminSQL = 0;// flag YES, NO
					groupFile.CommonScanJobs.Add(c1);
				}
			}
			//add the new folder info
			if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"] != null)
			{
				//now add the folders that are selected.
				for (int i = 0; i < SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows.Count; i++)
				{
					CommonScanJob c1 = new CommonScanJob();
					c1.JobType = TCommonScanJobType.File;
					string folderPath = SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderName"].ToString();
					c1.Name = folderPath + Path.DirectorySeparatorChar;
					if (Convert.ToBoolean(SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["ChkSubDir"]))
					{
						c1.ChkSubDir = 1;
					}
					else
					{
						c1.ChkSubDir = 0;
					}
					c1.PathORSchema = folderPath;
					if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderFileType"].ToString() == ArrStrSourceCodeType[0])
					{
						c1.JobSubType = TCommonScanJobSubType.Binary;
					}
					else if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderFileType"].ToString() == ArrStrSourceCodeType[1])
					{
						c1.JobSubType = TCommonScanJobSubType.SQLPlus;
					}
					else if (SourceCodeFileDataSet.Tables["tblSourceCodeFolder"].Rows[i]["FolderFileType"].ToString() == ArrStrSourceCodeType[2])
					{
						c1.JobSubType = TCommonScanJobSubType.Cobol;
					}
					c1.JobID = -1;//Integer value -1 to indicate that Job has not been submitted to the TCommonScan object
					c1.ParsingSchema = this.lkpParsingUser.EditValue.ToString();
					c1.ParsingSchemaEXE = this.lkpParsingUserEXE.EditValue.ToString();
					c1.EliminSQL = 0;// flag YES, NO
					groupFile.CommonScanJobs.Add(c1);
				}
			}
			return groupFile;
		}
		#endregion

		#region ucAddJobWizardSourceCodeCtrl_Load
		/// <summary>
		/// Sets both lookups to their Default entry, so EditValue is an empty string before any
		/// popup. Queue mode reveals the execution-schema row. The shared popup menu is attached to
		/// the files grid.
		/// </summary>
		private void ucAddJobWizardSourceCodeCtrl_Load(object sender, System.EventArgs e)
		{
			this.InitParsingUserDropDownList_Default();
			this.InitParsingUserEXEDropDownList_Default();
			if (FIsQueueMode == true)
			{
				lblSchemaEXE.Visible = true;
				lkpParsingUserEXE.Visible = true;
				this.vsFlowLayoutPanel2.Visible = true;
			}
			TCommonPopupActions.GridView.AttachMenu(barManager1, pumSourceCodeCtrl, gridViewSelectedSourceCodeFiles);

		}
		#endregion

		#region lkpParsingUser EditValue Changed
		/// <summary>
		/// Gray marks the Default (empty) choice and black marks a named schema. ToString needs a
		/// non-null EditValue, which the Default setup provides.
		/// </summary>
		private void lkpParsingUser_EditValueChanged(object sender, System.EventArgs e)
		{
			if (lkpParsingUser.EditValue.ToString() == string.Empty)
			{
				this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Gray;
			}
			else
			{
				this.lkpParsingUser.Properties.Appearance.ForeColor = Color.Black;
			}
		}
		#endregion

		#region lkpParsingUser_QueryPopUp
		/// <summary>
		/// Rebuilds the schema list each time before the dropdown opens, so it reflects the current
		/// database connection.
		/// </summary>
		private void lkpParsingUser_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			InitParsingUserDropDownList();
		}
		#endregion

		#region method IsLblSelectSchemaVisible
		/// <summary>
		/// Hides and disables the label together.
		/// </summary>
		public void IsLblSelectSchemaVisible(bool aIsVisible)
		{
			this.lblSelectSchema.Visible = aIsVisible;
			this.lblSelectSchema.Enabled = aIsVisible;
		}
		#endregion

		#region Enable method
		public void EnableUserControl(bool aIsEnable)
		{
			this.lkpParsingUser.Enabled = aIsEnable;
		}

		public void EnableUserControlExe(bool aIsEnable)
		{
			this.lkpParsingUserEXE.Enabled = aIsEnable;
		}
		#endregion
		#region lkpParsingUserEXE_QueryPopUp
		private void lkpParsingUserEXE_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			InitParsingUserEXEDropDownList();
		}
		#endregion
		#region lkpParsingUserEXE EditValue Changed
		private void lkpParsingUserEXE_EditValueChanged(object sender, System.EventArgs e)
		{
			if (lkpParsingUserEXE.EditValue.ToString() == string.Empty)
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Gray;
			}
			else
			{
				this.lkpParsingUserEXE.Properties.Appearance.ForeColor = Color.Black;
			}
		}
		#endregion

		#region ModuleType
        /// <summary>
        /// Outside design mode, a module other than None gives each lookup its own layout file
        /// name, module name plus sub-name plus FileDefaultXML (for a module named Scan:
        /// ScanParsingUserSourceCode.xml). Setting None turns layout use off and clears the file
        /// name and resource manager. In design mode the value is only stored.
        /// </summary>
        [Category("Layout")]
        [Description("Save layout by the module name, except the module name is None.")]
		[DefaultValue(typeof(TOracleCommon.Layouts), "None")]
		[Browsable(true)]
		public TOracleCommon.Layouts CurrentModule
		{
			get
			{
				return FCurrentModule;
			}
			set
			{
				FCurrentModule = value;
				if (this.DesignMode == false)
				{
					if (FCurrentModule != TOracleCommon.Layouts.None)
					{
						string ModuleLayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString();
						string ModuleLayoutFileNameEXE = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString();
						lkpParsingUser.LayoutFileName = ModuleLayoutFileName + FileDefaultXML;
						lkpParsingUserEXE.LayoutFileName = ModuleLayoutFileNameEXE + FileDefaultXML;
					}
					else
					{
						lkpParsingUser.UseLayout = false;
						lkpParsingUser.LayoutFileName = string.Empty;
						lkpParsingUser.LayoutResourceManager = null;
						lkpParsingUserEXE.UseLayout = false;
						lkpParsingUserEXE.LayoutFileName = string.Empty;
						lkpParsingUserEXE.LayoutResourceManager = null;
					}
				}
			}
		}

		/// <summary>
		/// Deletes both stored lookup layouts for the module. Only the execution-schema deletion
		/// decides the return value; the first result is discarded.
		/// </summary>
		public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
		{
			SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUser.ToString() + FileDefaultXML);
			return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ParsingUserEXE.ToString() + FileDefaultXML);
		}
		#endregion

		#region IsFolderEmpty
		/// <summary>
		/// With ChkSubDir false, only files directly in the folder count, and no exception is
		/// caught here. With ChkSubDir true, the search goes through HasAnyFile, which also looks
		/// into subfolders.
		/// </summary>
		private bool IsFolderEmpty(string aFolderName, bool ChkSubDir)
		{
			bool IsDirEmpty = false;
			if (!ChkSubDir)
			{
				if (Directory.GetFiles(aFolderName, "*.*", SearchOption.TopDirectoryOnly).Length == 0)
				{
					IsDirEmpty = true;
				}
			}
			else
			{
				if (HasAnyFile(aFolderName) == false)
				{
					IsDirEmpty = true;
				}
			}
			return IsDirEmpty;
		}

		/// <summary>
		/// Depth-first search that returns at the first file it finds. An
		/// UnauthorizedAccessException ends the search of that one folder with false, and the
		/// parent carries on. For example, a root with no files, subfolder A (access denied) and
		/// subfolder B (holds a file) returns true through B.
		/// </summary>
		private static bool HasAnyFile(string aFolderName)
		{
			try
			{
				if (Directory.GetFiles(aFolderName, "*.*", SearchOption.TopDirectoryOnly).Length > 0)
				{
					return true;
				}
				foreach (string subDir in Directory.GetDirectories(aFolderName))
				{
					if (HasAnyFile(subDir))
					{
						return true;
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
			}
			return false;
		}
		#endregion
		#region SourceCodeType_CheckValueChanged
		/// <summary>
		/// The three edits share RadioGroupIndex 0, so checking one unchecks another and both raise
		/// this event. The if chain always reads whichever edit is checked at that moment.
		/// </summary>
		private void SourceCodeType_CheckValueChanged(object sender, System.EventArgs e)
		{
			if (this.chkTypeText.Checked == true)
			{
				SourceCodeTypeIndex = 0;
			}
			else if (this.chkTypeSQL.Checked == true)
			{
				SourceCodeTypeIndex = 1;
			}
			else if (this.chkTypeCOB.Checked == true)
			{
				SourceCodeTypeIndex = 2;
			}
		}
		#endregion

		#region repositoryItemCheckEdit_ChkSubDir_EditValueChanging
		/// <summary>
		/// Acts on the focused folder row. If that folder has no files at its top level, the edit
		/// is refused whichever way the box is being toggled. For example, a folder whose files are
		/// all in subfolders was accepted when added, but its check box cannot be changed.
		/// </summary>
		private void repositoryItemCheckEdit_ChkSubDir_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			DataRow drCurrent = this.gridViewSelectedSourceCodeFolders.GetDataRow(this.gridViewSelectedSourceCodeFolders.FocusedRowHandle);
			if (drCurrent == null || drCurrent.RowState == DataRowState.Deleted || drCurrent.RowState == DataRowState.Detached)
			{
				return;
			}
			if (IsFolderEmpty(drCurrent["FolderName"].ToString(), false))
			{
				ShowMessage.Error(rcAddJobCommon.DescriptionInSubDir, rcAddJobCommon.MsgInSubDir, MessageBoxButtons.OK);
				e.Cancel = true;
			}
		}
		#endregion
		/// <summary>
		/// The grid takes a tab stop only while it has rows, so Tab skips an empty list.
		/// </summary>
		private void gridViewSelectedSourceCodeFiles_RowCountChanged(object sender, EventArgs e)
		{
			((DevExpressGridControl)gridViewSelectedSourceCodeFiles.GridControl).TabStop = gridViewSelectedSourceCodeFiles.RowCount > 0;
		}

		/// <summary>
		/// Same tab-stop rule for the folder grid.
		/// </summary>
		private void gridViewSelectedSourceCodeFolders_RowCountChanged(object sender, EventArgs e)
		{
			((DevExpressGridControl)gridViewSelectedSourceCodeFolders.GridControl).TabStop = gridViewSelectedSourceCodeFolders.RowCount > 0;
		}

		/// <summary>
		/// Both grids show the same pumSourceCodeCtrl menu through the shared popup helper.
		/// </summary>
		private void gridViewSelectedSourceCodeFiles_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSourceCodeCtrl, Control.MousePosition, false, false);
		}

		private void gridViewSelectedSourceCodeFolders_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumSourceCodeCtrl, Control.MousePosition, false, false);
		}
	}
}
