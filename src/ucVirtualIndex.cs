/*
 * Holds the public surface and shared state of a user control for defining and editing virtual
 * indexes: events for the host, properties that switch display and edit modes, and the designer's
 * control fields. Most setters compare against the stored value and then re-run a UI refresh such
 * as RefreshDisplayUIStyle, EnDisable or EnDisableConnectLink, so assigning an unchanged value
 * costs nothing. The nullable FIndexCanModify is a shared cache. DisplayOnly, EditorReadOnly and
 * IndexReferences reset it to null, and the IndexCanModify getter rebuilds it from the focused
 * row's entry in FAvailableIndexObjects. CurrentGridView picks the banded or the standard grid
 * from FIsCardView, and the focus and permission checks read rows through it.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.SQLWorkload;


namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {
        /// <summary>
        /// Events through which the host learns of index commands, clicks, option changes and
        /// layout needs; each is a plain multicast event field, so it stays null until a handler is
        /// attached.
        /// </summary>
        public event IndexEventMultipleReturn OnIndexCommand;
        public event voidvoid OnAfterIndexCommand;
        public event voidvoid OnConnectClick;
        public event voidvoid OnGetPlanClick;
        public event voidvoid OnBaselineOptionsChanged;
        public event voidvoid OnRefreshDescDetail;
        public event voidvoid OnComboBoxEditTableListEditValueChanged;
        public event delegate_IndexAction OnUpdateUIAfterIndexAction;
        public event voidIndexObject OnClickIndexName;
        public event voidvoid OnCrossHighlight;
        public event voidvoid OnLayoutBounds;
        public event voidvoid OnClickGoIndexScript;
        public event CheckAllowChangeHandler OnCheckAllowChange;

        /// <summary>
        /// Exposes the designer's split container so a host can reach it. Browsable(false) with
        /// Hidden serialization keeps it out of the Properties grid and out of the
        /// designer-generated code, and the same pair is used on the other runtime-only properties
        /// below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SplitContainerControl SplitContainer { get { return this.splitContainerControl1; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableCrossHighlight
        {
            get { return FEnableCrossHighlight; }
            // Only turning the flag on has side effects. Setting it to false just stores the value
            // and leaves the grids' appearance options as they were.
            set
            {
                FEnableCrossHighlight = value;
                if (FEnableCrossHighlight)
                {
                    // Any previously chosen row handle is dropped, set to -1, each time
                    // cross-highlight is switched on.
                    FChosenIndexHandle = -1;
                    // Turns off the focused-row and hide-selection appearance on both the standard
                    // index grid and the available-index view. The grids then stop painting focus
                    // and selection in their own colors.
                    this.gridViewIndexStandard.OptionsSelection.EnableAppearanceFocusedRow = false;
                    this.gridViewIndexStandard.OptionsSelection.EnableAppearanceHideSelection = false;
                    this.advBandedViewAvailIndex.OptionsSelection.EnableAppearanceFocusedRow = false;
                    this.advBandedViewAvailIndex.OptionsSelection.EnableAppearanceHideSelection = false;
                }
            }
        }

        /// <summary>
        /// Backing field for DisplayMode. The DefaultValue attribute below only tells the designer
        /// what not to serialize; it does not assign this field.
        /// </summary>
        private TIndexControlDisplayMode FDisplayMode;
        private bool FShowPlanUsage;

        [Category("Quest"),
        Description("Gets or sets the Index Control display style."),
        DefaultValue(TIndexControlDisplayMode.Full),
        Bindable(true)]
        public TIndexControlDisplayMode DisplayMode
        {
            get { return FDisplayMode; }
            set
            {
                // RefreshDisplayUIStyle runs only when the mode actually changes, so assigning the
                // current mode again does nothing.
                if (FDisplayMode != value)
                {
                    FDisplayMode = value;
                    RefreshDisplayUIStyle();
                }
            }
        }

        public bool ShowPlanUsage
        {
            get { return FShowPlanUsage; }
            // Same pattern as DisplayMode: a real change to the flag re-runs
            // RefreshDisplayUIStyle, which DisplayMode also uses.
            set
            {
                if (FShowPlanUsage != value)
                {
                    FShowPlanUsage = value;
                    RefreshDisplayUIStyle();
                }
            }
        }

        [Category("Quest"),
        Description("Gets or sets the text of the define index hyper link editor."),
        DefaultValue("Click to define a Virtual Index"),
        Bindable(true)]
        [Localizable(true)]
        public string TextForDefineIndex
        {
            // Has no backing field; the text lives in hplEditAddIndex. Localizable(true) lets
            // resource files supply a translated value at design time.
            get { return this.hplEditAddIndex.Text; }
            set { this.hplEditAddIndex.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraGrid.Views.Grid.GridView CurrentGridView
        {
            // With FIsCardView true this returns advBandedViewRefIndex, which DevExpress derives
            // from GridView; otherwise it returns gridViewIndexStandard. IndexCanModify,
            // IsCurrentIndexUsingByOtherScenarios and the IndexReferences setter all read rows and
            // focus through this view.
            get { return FIsCardView ? (DevExpress.XtraGrid.Views.Grid.GridView)this.advBandedViewRefIndex : (DevExpress.XtraGrid.Views.Grid.GridView)this.gridViewIndexStandard; }
        }

        private bool FEditorReadOnly;
        private TTablelistIndicator FTablelistIndicator;
        /// <summary>
        /// Set true while RelatedTables repopulates comboBoxEditTableList and set false again after
        /// the items are added.
        /// </summary>
        private bool DuringSystemChangeTable;
        private int DuringSystemChangeOption;
        /// <summary>
        /// Backing field for the write-only ScenarioID property.
        /// </summary>
        private int FScenarioID;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ScenarioID
        {
            // Write-only. On a change from a positive previous ID, the previous table index info
            // is cleared before the new ID is stored. For example, 0 to 5 skips the clearing,
            // while 5 to 7 clears and then stores 7. Both cases refresh gridcontrolIndex.
            set
            {
                if (FScenarioID != value)
                {
                    if (FScenarioID > 0)
                    {
                        ClearPreviousTableIndexInfoByTable();
                    }
                    FScenarioID = value;
                    // Makes gridcontrolIndex re-read its current data source after the scenario
                    // changes.
                    this.gridcontrolIndex.RefreshDataSource();
                }
            }
        }
        private string FSessionID;
        private TSessionUIData FSessionData;
        private string FConnectionProfile;
        /// <summary>
        /// Null until a scenario type is assigned.
        /// </summary>
        private TScenarioType? UIMode = default(TScenarioType?);
        private List<TTableObject> FRelatedTables;
        private object ObjectWhoseToolTipIsBeingShown;
        private object ObjectWhoseDetailsIsBeingShown;
        private TIndexObject FCurrentFocusedIndexObject;
        /// <summary>
        /// Tri-state cache for IndexCanModify. Null means the value must be recomputed on the next
        /// read. DisplayOnly, EditorReadOnly and IndexReferences reset it to null.
        /// </summary>
        private bool? FIndexCanModify;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private static frmAddAvailableIndex frmAddAvailableIndex
        {
            // Creates the form on first access through ?? and stores it in a static field, so
            // every ucVirtualIndex instance in the process shares one frmAddAvailableIndex.
            get { return ffrmAddAvailableIndex = ffrmAddAvailableIndex ?? (new frmAddAvailableIndex()); }
        }
        private static frmAddAvailableIndex ffrmAddAvailableIndex;

        private bool FDisplayOnly;
        [Browsable(true)]
        [DefaultValue(false)]
        public bool DisplayOnly
        {
            get { return FDisplayOnly; }
            // Clears the IndexCanModify cache on every assignment, even when the value does not
            // change, because DisplayOnly is part of the modify rule.
            set
            {
                FDisplayOnly = value;
                FIndexCanModify = null;
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool AutoSelectFirstTableWhenAddIndex
        {
            // DefaultValue(true) only affects designer serialization; the runtime value comes from
            // the backing field.
            get { return FAutoSelectFirstTableWhenAddIndex; }
            set { FAutoSelectFirstTableWhenAddIndex = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<string> RefreshDescDetailsFailedList { get { return FRefreshDescDetailsFailedList; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TTableObject> RelatedTables
        {
            // Write-only. The change check compares references, so assigning the same list
            // instance again after changing its contents does not repopulate the combo. Null
            // empties the combo and leaves it empty.
            set
            {
                if (FRelatedTables != value)
                {
                    FRelatedTables = value;

                    //ignore event comboBoxEditTableList_EditValueChanged during populating the table list
                    this.DuringSystemChangeTable = true;
                    // The items are cleared and refilled while DuringSystemChangeTable is true.
                    comboBoxEditTableList.Properties.Items.Clear();
                    if (value != null)
                        comboBoxEditTableList.Properties.Items.AddRange(FRelatedTables);
                    this.DuringSystemChangeTable = false;

                    // After the combo is refilled, the connect link and the add-column controls
                    // are re-enabled or disabled. Reading IndexCanModify here may rebuild its
                    // cache and also updates labelTitle.
                    EnDisableConnectLink();
                    EnDisableAddTableColumn(IndexCanModify);
                }
            }
        }
        bool FIsEditFunctionalColumn;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsFunctionIndexEditorBlank
        {
            // True for a null, empty or whitespace-only SQL text. Reading it goes through the lazy
            // EditorFunctionIndex getter, so the first read creates the editor and adds it to
            // pnlFunctionIndex.
            get { return EditorFunctionIndex.SQLText == null || EditorFunctionIndex.SQLText.Trim().Length == 0; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasIndex
        {
            // False both when no reference list has been set and when the list is empty.
            get { return FIndexReferences != null && FIndexReferences.Count > 0; }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<TIndexReference> IndexReferences
        {
            get { return FIndexReferences; }
            set
            {
                // A null value is replaced with a new empty list, so FIndexReferences is never
                // null after this setter has run.
                FIndexReferences = value != null ? value : new List<TIndexReference>();
                // Both index grids are bound to FAvailableIndexObjectsList, not to the reference
                // list just stored; the reference list is used here only for its Count.
                this.gridcontrolIndex.DataSource = FAvailableIndexObjectsList;
                this.grdAvailableIndexes.DataSource = FAvailableIndexObjectsList;
                this.gridcontrolIndex.RefreshDataSource();
                this.CurrentGridView.RefreshData();
                // The cache is cleared after the grids refresh and before focus moves to the first
                // row. The next IndexCanModify read then recomputes against the new data instead
                // of the old focused index.
                FIndexCanModify = null;

                ChangeFocusRowIndex(CurrentGridView, TFocusRowType.FirstRow);
                // With one or more references, row 0 of the current view is shown in the detail
                // area; a row that is not a TIndexObject becomes null through the as cast. An
                // empty or null assignment passes null, for example IndexReferences = null gives
                // Count 0 and PopulateIndexDetailToUI(null).
                PopulateIndexDetailToUI(FIndexReferences.Count > 0 ? this.CurrentGridView.GetRow(0) as TIndexObject : null);

                EnDisable();
            }
        }

        /// <summary>
        /// The same list object that the IndexReferences setter binds to both grids.
        /// </summary>
        public List<TIndexObject> AvailableIndexObjectsList { get { return FAvailableIndexObjectsList; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SessionID
        {
            get { return FSessionID; }
            set
            {
                if (FSessionID != value)
                {
                    FSessionID = value;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        string ConnectionProfile
        {
            set
            {
                // On a change to a non-blank profile for which TConnectionManager.IsConnected
                // returns 0, CanConnect is called. A null or whitespace profile skips that check,
                // and the connect link state is refreshed in every changed case.
                if (FConnectionProfile != value)
                {
                    FConnectionProfile = value;
                    if (!string.IsNullOrWhiteSpace(FConnectionProfile) && TConnectionManager.IsConnected(FConnectionProfile) == 0)
                        CanConnect();
                    EnDisableConnectLink();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IndexCanModify
        {
            get
            {
                // Recomputes only when the cache is empty, the editor is not read-only and a row
                // is focused. int.MinValue is the handle DevExpress uses for no valid row. When
                // EditorReadOnly is true the getter returns false without filling the cache.
                if (FIndexCanModify == null && !EditorReadOnly && CurrentGridView.FocusedRowHandle != int.MinValue)
                {
                    TIndexObject focusedIndex = GetFocusedIndexOjbect();
                    if (focusedIndex != null)
                    {
                        TIndexObject indexInfo = null;
                        // Looks up the focused index by ID in the available-index dictionary. If
                        // the ID is not there, the cache stays null and the result is false; the
                        // lookup is tried again on the next read.
                        if (this.FAvailableIndexObjects.TryGetValue(focusedIndex.ID, out indexInfo))
                        {
                            // An index can be modified only outside DisplayOnly and while fewer
                            // than two scenarios reference it. For example, IndexReferenceCount 1
                            // gives true and 2 gives false, and the result is cached until
                            // something resets it.
                            FIndexCanModify = !this.DisplayOnly
                                && indexInfo.IndexReferenceCount < 2;  //not used by other scenarios
                        }
                    }
                }
                var flag = FIndexCanModify == true;
                // Every read, cached or not, also rewrites labelTitle's text and hides the label
                // while pnlNotes is visible. Reading this property therefore changes the UI.
                labelTitle.Text = flag ? rcIndex.SelectIndexColumnsAndOptions : rcIndex.SelectedIndexColumnsAndOptions;
                TVirtualIndexCommon.SetVisibleIfDifferent(labelTitle, !pnlNotes.Visible);

                return flag;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        bool IsCurrentIndexUsingByOtherScenarios
        {
            get
            {
                // Not cached and independent of DisplayOnly and EditorReadOnly. It is false when
                // no row is focused or the focused ID is not in the dictionary.
                bool usedByAnotherScenario = false;
                if (CurrentGridView.FocusedRowHandle != int.MinValue)
                {
                    TIndexObject focusedIndex = GetFocusedIndexOjbect();
                    if (focusedIndex != null)
                    {
                        TIndexObject indexInfo = null;
                        if (this.FAvailableIndexObjects.TryGetValue(focusedIndex.ID, out indexInfo))
                        {
                            // Uses the same threshold as IndexCanModify from the other side: a
                            // count of 2 or more means true, so an index with count 3 reports true
                            // here and cannot be modified there.
                            usedByAnotherScenario = indexInfo.IndexReferenceCount >= 2;
                        }
                    }
                }
                return usedByAnotherScenario;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        SQLTextEditorCtrl EditorFunctionIndex
        {
            get
            {
                // The editor is built on first access only, so DocumentTextChanged is attached
                // once per control. The editor becomes a single-line SQL box inside
                // pnlFunctionIndex with its toolbar and the optimize and repository commands
                // hidden.
                if (_EditorFunctionIndex == null)
                {
                    _EditorFunctionIndex = new SQLTextEditorCtrl();
                    _EditorFunctionIndex.AutoSize = false;
                    _EditorFunctionIndex.Dock = DockStyle.Fill;
                    _EditorFunctionIndex.Location = new Point(0, 0);
                    _EditorFunctionIndex.MinimumSize = new Size(194, 24);
                    _EditorFunctionIndex.Modified = false;
                    _EditorFunctionIndex.Name = "EditorFunctionIndex";
                    _EditorFunctionIndex.ReadOnly = false;
                    _EditorFunctionIndex.ShowOpenInSQLInspectorMenuItem = false;
                    _EditorFunctionIndex.ShowOptimizeBatchMenuItem = false;
                    _EditorFunctionIndex.ShowOptimizeGroupMenuItem = false;
                    _EditorFunctionIndex.ShowOptimizeInQueueBtn = false;
                    _EditorFunctionIndex.ShowOptimizeInSQLabBtn = false;
                    _EditorFunctionIndex.ShowSavetoRepositoryBtn = false;
                    _EditorFunctionIndex.Size = new Size(217, 26);
                    _EditorFunctionIndex.SQLText = "";
                    // Turns off multiline on the underlying syntax editor document, so the
                    // function expression is edited on a single line.
                    _EditorFunctionIndex.syeSQLText.Document.Multiline = false;
                    _EditorFunctionIndex.TabIndex = 0;
                    _EditorFunctionIndex.DocumentTextChanged += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(EditorFunctionIndex_DocumentTextChanged);
                    this.pnlFunctionIndex.Controls.Add(_EditorFunctionIndex);
                    _EditorFunctionIndex.ShowToolBar = false;
                }

                return _EditorFunctionIndex;
            }
        }
        private SQLTextEditorCtrl _EditorFunctionIndex;




        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EditorReadOnly
        {
            get { return FEditorReadOnly; }
            set
            {
                // A real change clears the IndexCanModify cache, because read-only mode makes the
                // getter return false, and then re-evaluates enabled states through EnDisable.
                if (FEditorReadOnly != value)
                {
                    FEditorReadOnly = value;
                    FIndexCanModify = null;
                    EnDisable();
                }
            }
        }

        private bool FSingleSourceMode;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SingleSourceMode
        {
            get { return FSingleSourceMode; }
            set
            {
                // A change re-runs EnDisable but leaves the IndexCanModify cache as it is, since
                // this flag is not part of that rule.
                if (FSingleSourceMode != value)
                {
                    FSingleSourceMode = value;
                    EnDisable();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TSessionUIData SessionData
        {
            get { return FSessionData; }
            // Plain storage. Assigning session data triggers no refresh.
            set { FSessionData = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Dictionary<int, TIndexObject> AvailableIndexes
        {
            get
            {
                // Created on first read, so this property never returns null. It is keyed by index
                // ID, the key that IndexCanModify and IsCurrentIndexUsingByOtherScenarios look up.
                if (FAvailableIndexObjects == null)
                {
                    FAvailableIndexObjects = new Dictionary<int, TIndexObject>();
                }

                return FAvailableIndexObjects;
            }
        }

        private bool SkipClearSavedTableColumn;
        private bool SkipHandleRefIndexFocusRowChange;
        private bool IsAdvandedOptionOKClicked;

        private const int RadioIndexNonUnique = 0;
        private const int RadioIndexUnique = 1;
        private const int RadioIndexBitmap = 2;

        #region Designer

        private System.ComponentModel.IContainer components;

        #region Virtual Index UI

        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard2;


        #endregion
        private DevExpress.Utils.ToolTipController toolTipControllerMainlyForTableColumn;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.PanelControl pnlAddAvailableIndex;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAddAvailableIndexes;
        private Tuning.Common.DevExpressGridControl grdAvailableIndexes;
        private Tuning.Common.DevExpressAdvBandedGridView advBandedViewAvailIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandAvailIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColAvailIndexIndexName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColAvailIndexIndexStatus2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxAvailIndexStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColAvailIndexIndexStatus;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl_IndexStatusDetails;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.LinkLabel lnkLblUnlink;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit_IndexStatusDetails;
        private Tuning.Common.DevExpressHyperLinkEdit hplEditAddIndex;
        private Tuning.Common.DevExpressGridControl gridcontrolIndex;
        private Tuning.Common.DevExpressAdvBandedGridView advBandedViewRefIndex;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColRefIndexName;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRefIndexName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColRefIndexStatus2;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxRefIndexStatus;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColRefIndexStatus;
        private DevExpress.XtraEditors.PanelControl pnlIndexButtons;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnIndexAddAvail;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnIndexAdd;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnIndexRemove;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnIndexClear;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnIndexRename;
        private DevExpress.XtraEditors.PanelControl panelColumnControl;
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEditFunctionIndex;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlFunctionIndex;
        private DevExpress.XtraEditors.PanelControl pnlFunctionIndex;
        private Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanelFunctionalIndexEditorButtons;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFunctionIndexCancel;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFunctionIndexModify;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnFunctionIndexAdd;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnColumnRemove;
        private DevExpress.XtraEditors.LabelControl labelIndexedColumn;
        private Tuning.Common.DevExpressGridControl gridControlIndexedColumn;
        private Tuning.Common.DevExpressGridView gridViewIndexedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndexedColumnName;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditIndexedColumnForFunctionalIndex;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditIndexedColumnHiddenForNonFunctionalIndex;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnColumnMoveDown;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnColumnMoveUp;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnColumnAdd;
        private DevExpress.XtraEditors.PanelControl panelAvailableColumn;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.MemoEdit hplConnect;
        private DevExpress.XtraEditors.ListBoxControl listBoxTableColumn;
        private DevExpress.XtraEditors.LabelControl labelTableTitle;
        private DevExpress.XtraEditors.PanelControl panelIndexOption;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl_AdvancedOptions;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOK;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Tuning.Common.DevExpressCtrls.DevExpressGroupControl grpAdvancedOptions;
        private DevExpress.XtraEditors.TextEdit edtInstances;
        private DevExpress.XtraEditors.TextEdit edtDegree;
        private DevExpress.XtraEditors.TextEdit edtCompress;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkCompress;
        private DevExpress.XtraEditors.LabelControl lblInstances;
        private DevExpress.XtraEditors.LabelControl lblDegree;
        private DevExpress.XtraEditors.CheckEdit chkParallel;
        private DevExpress.XtraEditors.CheckEdit chkReverse;
        private Tuning.Common.DevExpressPopupContainerEdit popupContainerEdit_AdvancedOptions;
        private Tuning.Common.DevExpressCtrls.DevExpressGroupControl groupBoxIndexType;
        private Tuning.Common.DevExpressCtrls.DevExpressRadioGroup radioGroupIndexType;
        private DevExpress.XtraEditors.PanelControl panSelectIdxColAndOpt;
        private Tuning.Common.BasePanel pnlNotes;
        private Tuning.Common.DevExpressRichTextEdit devExpressRichTextEdtNotes;
        private System.Windows.Forms.Label lblNotes;
        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTableList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckButton btnClissicView;
        private DevExpress.XtraEditors.CheckButton btnStandardView;
        private Tuning.Common.DevExpressGridControl gridControlIndexStandard;
        private Tuning.Common.DevExpressGridView gridViewIndexStandard;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxName;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxTable;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxColumns;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxType;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxOptions;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditIndexNameStandard;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxLinked;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBoxIdxStatusStandard;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditIndexNameStandard;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditRefIndexName;
        private Tuning.Common.BasePanel panelIndexOptionContent;
        private Tuning.Common.BasePanel pnlIndexButtonsContent;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColRefIndexStatus3;
        private DevExpress.XtraGrid.Columns.GridColumn colIdxUsage;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandRefIndex;
        private Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCloseAvailableIndexes;
        private Tuning.Common.BaseTableLayoutPanel tlpVirtualIndexButtonGroup;
        private Tuning.Common.VSFlowLayoutPanel flpVirtualIndexButtons_Left;
        private Tuning.Common.VSFlowLayoutPanel flpVirtualIndexButtons_Right;
        private Tuning.Common.DevExpressHyperLinkEdit hypGoIndexScript;
        private Tuning.Common.BasePanel basePanel2;
        private Tuning.Common.BasePanel basePanel1;
        private Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Tuning.Common.BaseTableLayoutPanel tlpIndexOption;
        private Tuning.Common.BaseTableLayoutPanel tlpSelectIdxAndOpt;
        private Tuning.Common.BaseTableLayoutPanel tlpAdvancedOptions;
        private Tuning.Common.VSFlowLayoutPanel flpAdvancedOptionsButton;
        private Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel3;
        private Tuning.Common.VSFlowLayoutPanel flpInstance;
        private Tuning.Common.VSFlowLayoutPanel flpColumns;
        private Tuning.Common.VSFlowLayoutPanel flpDegree;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private Tuning.Common.BaseTableLayoutPanel tlpColumnControl;
        private PopupMenu pumVirtualIndex;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        #endregion Designer

        /// <summary>
        /// Row handle used with cross-highlighting; enabling EnableCrossHighlight resets it to -1.
        /// </summary>
        private int FChosenIndexHandle;
        private bool FEnableCrossHighlight;
        /// <summary>
        /// Public fields rather than properties. Assigning them does not clear the IndexCanModify
        /// cache or call EnDisable, so any effect appears only when other code reads them.
        /// </summary>
        public bool IsReadOnly_AlternativeTypeViolated = false;
        public bool IsReadOnly_ConconcurrentViolated = false;
    }
}
