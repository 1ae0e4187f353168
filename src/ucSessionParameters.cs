/*
 * Shows a connection's session parameters in a grid with a read-only current value column and an
 * editable new value column, and reports which parameters a user changed. BuildSessionParameters
 * loads the full list from the helper's parameter table, while DefineSessionParameters shows only
 * a list the caller supplies. Both clear prior state, check two view privileges, then fill
 * FParameters, which InitControl binds to the grid after InitRepositoryItems picks an editor for
 * each parameter: a combo of valid values, a bounded spin edit, or the stored-outlines popup. Grid
 * events choose editors, color and label unchanged cells, normalize edits and raise
 * ParameterChanged. The Get methods and FindDifferent turn FParameters into TSessionParameter
 * lists, and a freeze option stored through TConnectionManager marks changed rows as fixed rows in
 * the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Quest.Tuning.Oracle.Common
{
	public partial class ucSessionParameters : BaseXtraUserControl
	{
		/// <summary>
		/// Editor kind of a parameter row; FindRepoItem falls back on it when no per-parameter
		/// editor was built. StrToTSessParamDataTypes only yields Boolean, Number or String, and
		/// ObjName is given only to use_stored_outlines in BuildSessParamItems, where it is edited
		/// as plain text.
		/// </summary>
		private enum TSessParamDataTypes
		{
			Boolean = 0,
			String = 1,
			Number = 2,
			ObjName = 3
		}

		/// <summary>
		/// One grid row. The inherited Value is the current value and NewValue is the value being
		/// edited. FPreNewValue is a baseline holding the last edit already reported, so an edit is
		/// measured both against the current value and against that baseline. The quote flag passed
		/// to the base constructor is true only for String rows.
		/// </summary>
		private class TSessParam : TSessionParameter, INotifyPropertyChanged
		{
			private string FDisplayName = string.Empty;
			private TSessParamDataTypes FType = TSessParamDataTypes.String;
			private string FNewValue;
			/// <summary>
			/// Baseline that IsChangedWithPreNewValue compares NewValue against. It starts as the
			/// current value and is moved forward by UpdatePreNewValue after merges and after
			/// reported edits.
			/// </summary>
			private string FPreNewValue;
			/// <summary>
			/// Spin edit limits. The full int range means no limit until InitRepositoryItems
			/// narrows them for known numeric parameters.
			/// </summary>
			private int FMinValue = int.MinValue;
			private int FMaxValue = int.MaxValue;

			public string NewValue
			{
				get { return FNewValue; }
				set
				{
					if (FNewValue != value)
					{
						FNewValue = value;
					}
				}
			}

			/// <summary>
			/// Bound to the Parameter column. It starts as the parameter name and is altered only
			/// for db_file_name_convert, where InitRepositoryItems wraps it in an example text;
			/// Name stays unchanged.
			/// </summary>
			public string DisplayName
			{
				get { return FDisplayName; }
				set { FDisplayName = value; }
			}

			public TSessParamDataTypes Type
			{
				get { return FType; }
				set { FType = value; }
			}

			public int MinValue
			{
				get { return FMinValue; }
				set { FMinValue = value; }
			}

			public int MaxValue
			{
				get { return FMaxValue; }
				set { FMaxValue = value; }
			}

			/// <summary>
			/// The new value comes from aNewValue but the baseline comes from the inherited Value,
			/// so a row built with two different values starts with IsChangedWithPreNewValue true.
			/// </summary>
			public TSessParam(string aDisplayName, TSessParamDataTypes aType, string aCurrentValue, string aNewValue)
				: base(aDisplayName, aCurrentValue, (aType == TSessParamDataTypes.String))
			{
				FDisplayName = aDisplayName;
				FType = aType;
				FNewValue = aNewValue;
				FPreNewValue = Value;
			}

			/// <summary>
			/// True when the edit differs from the current value under IsDifferent's rules. It
			/// drives the blue cell text, the fixed rows, and which rows the Get methods report as
			/// changed.
			/// </summary>
			public bool IsChanged
			{
				get { return IsDifferent(Value, NewValue); }
			}

			public bool IsChangedWithPreNewValue
			{
				get { return IsDifferent(FPreNewValue, NewValue); }
			}

			/// <summary>
			/// Compares trimmed text when both strings are non-null, but compares untrimmed text
			/// when either is null, after turning null into an empty string. Examples: "ABC " vs
			/// "ABC" is not different; null vs "" is not different; null vs " " is different.
			/// </summary>
			public static bool IsDifferent(string aStrA, string aStrB)
			{
				bool Result = false;
				if ((aStrA == null) || (aStrB == null))
				{
					aStrA = aStrA ?? "";
					aStrB = aStrB ?? "";

					if (aStrA != aStrB)
					{
						Result = true;
					}
				}
				else if (aStrA.ToString().Trim() != aStrB.ToString().Trim())
				{
					Result = true;
				}

				return Result;
			}

			/// <summary>
			/// Makes the current edit the new baseline, so later IsChangedWithPreNewValue checks
			/// only see edits made after this call.
			/// </summary>
			public void UpdatePreNewValue()
			{
				FPreNewValue = NewValue;
			}

			public event PropertyChangedEventHandler PropertyChanged;

			private void NotifyPropertyChanged(string aPropertyName)
			{
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(aPropertyName));
			}
		}

		/// <summary>
		/// Links a parameter name to the editor built for it. FindRepoItem searches a list of these
		/// by name before falling back to the shared editors.
		/// </summary>
		private struct TSessParam_RepoItem
		{
			public string Parameter;		// the name of the parameter
			public RepositoryItem RepoItem;	// define the repository item that maps this parameter

			public TSessParam_RepoItem(string aParameter, RepositoryItem aRepoItem)
			{
				Parameter = aParameter;
				RepoItem = aRepoItem;
			}
		}

		[Category("Quest")]
		[Description("Fires immediately after a parameter's value has been changed.")]
		public event EventHandler ParameterChanged;

		[Category("Quest")]
		[Description("Fires immediately when request the category list.")]
		public event RequestCategoryListEventHandler RequestCategoryList;

		/// <summary>
		/// Selects which context menu the grid shows (see grdViewSessionParameters_ShowGridMenu).
		/// Turning it on reapplies the stored freeze state through FreezeRow; turning it off leaves
		/// the grid's fixed rows as they are.
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowFreezeAndUnfreeze
		{
			get
			{
				return FShowFreezeAndUnfreeze;
			}

			set
			{
				if (FShowFreezeAndUnfreeze != value)
				{
					FShowFreezeAndUnfreeze = value;
				}

				if (FShowFreezeAndUnfreeze)
				{
					FreezeRow(IsFreezeRow);
				}
			}
		}

		/// <summary>
		/// Backed by a value stored in TConnectionManager under ParaKeyFreeszRow rather than by the
		/// field. The getter rereads it on every call and only "T" counts as true, so any other
		/// stored value, or none, reads as false. The setter writes "T" or "F".
		/// </summary>
		[DefaultValue(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsFreezeRow
		{
			get
			{
				if (TConnectionManager.GetStrParameterValue(ParaKeyFreeszRow) == "T")
				{
					FIsFreezeRow = true;
				}
				else
				{
					FIsFreezeRow = false;
				}

				return FIsFreezeRow;
			}

			set
			{
				FIsFreezeRow = value;

				if (FIsFreezeRow)
				{
					TConnectionManager.SetParameterValue(ParaKeyFreeszRow, "T");
				}
				else
				{
					TConnectionManager.SetParameterValue(ParaKeyFreeszRow, "F");
				}
			}
		}

		/// <summary>
		/// Key under which the freeze state is stored. Changing it makes IsFreezeRow read and write
		/// a different stored value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TParaBase.ParameterKey ParaKeyFreeszRow
		{
			get
			{
				return FParaKeyFreeszRow;
			}

			set
			{
				if (FParaKeyFreeszRow != value)
				{
					FParaKeyFreeszRow = value;
				}
			}
		}

		private TParaBase.ParameterKey FParaKeyFreeszRow = TParaBase.ParameterKey.Session_Fb_FreezeRow;
		/// <summary>
		/// Set only by BuildSessionParameters and DefineSessionParameters and reset by ClearDate.
		/// CanModifySessionParameters also decides whether InitRepositoryItems runs at all.
		/// </summary>
		private bool FCanViewSessionParameters;
		private bool FCanModifySessionParameters;
		private bool FShowFreezeAndUnfreeze = false;
		private bool FIsFreezeRow = false;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanViewSessionParameters
		{
			get { return FCanViewSessionParameters; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool CanModifySessionParameters
		{
			get { return FCanModifySessionParameters; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraGrid.Columns.GridColumn ColumnParameter
		{
			get { return colSessionProperty; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraGrid.Columns.GridColumn ColumnCurrentValue
		{
			get { return colCurrentValue; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraGrid.Columns.GridColumn ColumnNewValue
		{
			get
			{
				return colNewValue;
			}
		}

		/// <summary>
		/// False before any build, when the privilege check left FParameters unset, and when the
		/// built list is empty.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasParameters
		{
			get
			{
				bool Result = false;
				if (FParameters != null && FParameters.Count > 0)
				{
					Result = true;
				}

				return Result;
			}
		}

		/// <summary>
		/// Grid data source. It is null until a build method passes the privilege check and is
		/// rebuilt from scratch on each build.
		/// </summary>
		private BindingList<TSessParam> FParameters;
		/// <summary>
		/// Per-parameter editors from InitRepositoryItems. It is null when modification is not
		/// allowed, and every row then uses the shared editors.
		/// </summary>
		private List<TSessParam_RepoItem> FRepoItems;
		/// <summary>
		/// The same list instance is handed to the category lookup as its data source and is
		/// refilled in place each time categories are requested.
		/// </summary>
		private List<string> FCurrentCategoryList = new List<string>();

		private TDBAccessHelper FDBAccessHelper;
		/// <summary>
		/// Filled only by BuildSessionParameters. DefineSessionParameters leaves it empty after
		/// ClearDate.
		/// </summary>
		private string FConnectionProfile = string.Empty;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ConnectionProfile
		{
			get { return FConnectionProfile; }
		}

		/// <summary>
		/// Sets Editable to the inverse of ReadOnly, so the view both rejects edits and does not
		/// open editors.
		/// </summary>
		[Category("Quest")]
		[Description("Gets or sets whether the current Session Parameters View is read-only.")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return grdViewSessionParameters.OptionsBehavior.ReadOnly; }
			set
			{
				grdViewSessionParameters.OptionsBehavior.ReadOnly = value;
				grdViewSessionParameters.OptionsBehavior.Editable = !value;
			}
		}

		public ucSessionParameters()
		{
			InitializeComponent();

			// Runtime-only setup. The shared spin editor gets a default range of 0 to 32767, used
			// for numeric rows that have no editor of their own. Both context menus get the common
			// grid actions, and the control subscribes to data grid font changes, which Dispose
			// undoes.
			if (!DesignMode)
			{
				// Set Range of Spin Box
				riSpinEdit.MinValue = 0;
				riSpinEdit.MaxValue = 32767;

				TCommonPopupActions.GridView.AttachMenu(barManager1, popupSessionPara, grdViewSessionParameters);
				TCommonPopupActions.GridView.AttachMenu(barManager1, pumCommonPopup, grdViewSessionParameters);

				CustomFontUtil.Subscribe(CustomFontUserType.DataGrid, this);
			}
		}

		/// <summary>
		/// Unsubscribes from font changes on every call, whatever the value of disposing. The
		/// parameter lists are dropped only when disposing is true and components exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			CustomFontUtil.Unsubscribe(this);
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
					FParameters = null;
					FRepoItems = null;
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lower-case parameter names. TSessionParameterPropertiesToStr maps each enum member to
		/// one of them and StrToTSessionParameterProperties maps back, so the text must match the
		/// names held by parameter rows exactly.
		/// </summary>
		private const string SES_PARA_AsmPowerLimit = "asm_power_limit";
		private const string SES_PARA_CellOffloadPlanDisplay = "cell_offload_plan_display";
		private const string SES_PARA_CellOffloadProcessing = "cell_offload_processing";
		private const string SES_PARA_CreateStoredOutlines = "create_stored_outlines";
		private const string SES_PARA_CursorSharing = "cursor_sharing";
		private const string SES_PARA_DbBlockChecking = "db_block_checking";
		private const string SES_PARA_DbCreateFileDest = "db_create_file_dest";
		private const string SES_PARA_DbCreateOnlineLogDest1 = "db_create_online_log_dest_1";
		private const string SES_PARA_DbCreateOnlineLogDest2 = "db_create_online_log_dest_2";
		private const string SES_PARA_DbCreateOnlineLogDest3 = "db_create_online_log_dest_3";
		private const string SES_PARA_DbCreateOnlineLogDest4 = "db_create_online_log_dest_4";
		private const string SES_PARA_DbCreateOnlineLogDest5 = "db_create_online_log_dest_5";
		private const string SES_PARA_DbFileMultiblockReadCount = "db_file_multiblock_read_count";
		private const string SES_PARA_DbFileNameConvert = "db_file_name_convert";
		private const string SES_PARA_DDLWaitForLocks = "ddl_wait_for_locks";
		private const string SES_PARA_FileSystemIOOptions = "filesystemio_options";
		private const string SES_PARA_GlobalName = "global_names";
		private const string SES_PARA_HashAreaSize = "hash_area_size";
		private const string SES_PARA_LogArchiveDest1 = "log_archive_dest_1";
		private const string SES_PARA_LogArchiveDest2 = "log_archive_dest_2";
		private const string SES_PARA_LogArchiveDest3 = "log_archive_dest_3";
		private const string SES_PARA_LogArchiveDest4 = "log_archive_dest_4";
		private const string SES_PARA_LogArchiveDest5 = "log_archive_dest_5";
		private const string SES_PARA_LogArchiveDest6 = "log_archive_dest_6";
		private const string SES_PARA_LogArchiveDest7 = "log_archive_dest_7";
		private const string SES_PARA_LogArchiveDest8 = "log_archive_dest_8";
		private const string SES_PARA_LogArchiveDest9 = "log_archive_dest_9";
		private const string SES_PARA_LogArchiveDest10 = "log_archive_dest_10";
		private const string SES_PARA_LogArchiveDestState1 = "log_archive_dest_state_1";
		private const string SES_PARA_LogArchiveDestState2 = "log_archive_dest_state_2";
		private const string SES_PARA_LogArchiveDestState3 = "log_archive_dest_state_3";
		private const string SES_PARA_LogArchiveDestState4 = "log_archive_dest_state_4";
		private const string SES_PARA_LogArchiveDestState5 = "log_archive_dest_state_5";
		private const string SES_PARA_LogArchiveDestState6 = "log_archive_dest_state_6";
		private const string SES_PARA_LogArchiveDestState7 = "log_archive_dest_state_7";
		private const string SES_PARA_LogArchiveDestState8 = "log_archive_dest_state_8";
		private const string SES_PARA_LogArchiveDestState9 = "log_archive_dest_state_9";
		private const string SES_PARA_LogArchiveDestState10 = "log_archive_dest_state_10";
		private const string SES_PARA_LogArchiveMinSucceedDest = "log_archive_min_succeed_dest";
		private const string SES_PARA_MaxDumpFileSize = "max_dump_file_size";
		private const string SES_PARA_NLSCalendar = "nls_calendar";
		private const string SES_PARA_NLSComp = "nls_comp";
		private const string SES_PARA_NLSCurrency = "nls_currency";
		private const string SES_PARA_NLSDateFormat = "nls_date_format";
		private const string SES_PARA_NLSDateLanguage = "nls_date_language";
		private const string SES_PARA_NLSDualCurrency = "nls_dual_currency";
		private const string SES_PARA_NLSIsoCurrency = "nls_iso_currency";
		private const string SES_PARA_NLSLanguage = "nls_language";
		private const string SES_PARA_NLSLengthSemantics = "nls_length_semantics";
		private const string SES_PARA_NLSNcharConvExcp = "nls_nchar_conv_excp";
		private const string SES_PARA_NLSNumericCharacters = "nls_numeric_characters";
		private const string SES_PARA_NLSSort = "nls_sort";
		private const string SES_PARA_NLSTerritory = "nls_territory";
		private const string SES_PARA_NLSTimeFormat = "nls_time_format";
		private const string SES_PARA_NLSTimeTzFormat = "nls_time_tz_format";
		private const string SES_PARA_NLSTimestampFormat = "nls_timestamp_format";
		private const string SES_PARA_NLSTimestampTzFormat = "nls_timestamp_tz_format";
		private const string SES_PARA_ObjectCacheMaxSizePercent = "object_cache_max_size_percent";
		private const string SES_PARA_ObjectCacheOptimalSize = "object_cache_optimal_size";
		private const string SES_PARA_OLapPagePoolSize = "olap_page_pool_size";
		private const string SES_PARA_OptimizerDynamicSampling = "optimizer_dynamic_sampling";
		private const string SES_PARA_OptimizerFeaturesEnable = "optimizer_features_enable";
		private const string SES_PARA_OptimizerIndexCaching = "optimizer_index_caching";
		private const string SES_PARA_OptimizerIndexCostAdj = "optimizer_index_cost_adj";
		private const string SES_PARA_OptimizerMode = "optimizer_mode";
		private const string SES_PARA_ParallelInstanceGroup = "parallel_instance_group";
		private const string SES_PARA_ParallelMinPercent = "parallel_min_percent";
		private const string SES_PARA_PLSQLCodeType = "plsql_code_type";
		private const string SES_PARA_PLSQLCompilerFlags = "plsql_ccflags";
		private const string SES_PARA_PLSQLDebug = "plsql_debug";
		private const string SES_PARA_PLSQLOptimizerLevel = "plsql_optimize_level";
		private const string SES_PARA_PLSQLV2Compatibility = "plsql_v2_compatibility";
		private const string SES_PARA_PLSQLWarnings = "plsql_warnings";
		private const string SES_PARA_QueryRewriteEnabled = "query_rewrite_enabled";
		private const string SES_PARA_QueryRewriteIntegrity = "query_rewrite_integrity";
		private const string SES_PARA_RemoteDependenciesMode = "remote_dependencies_mode";
		private const string SES_PARA_ResumableTimeout = "resumable_timeout";
		private const string SES_PARA_SessionCachedCursors = "session_cached_cursors";
		private const string SES_PARA_SkipUnusableIndexes = "skip_unusable_indexes";
		private const string SES_PARA_SortAreaRetainedSize = "sort_area_retained_size";
		private const string SES_PARA_SortAreaSize = "sort_area_size";
		private const string SES_PARA_SQLTrace = "sql_trace";
		private const string SES_PARA_SQLVersion = "sql_version";
		private const string SES_PARA_SQLTuneCategory = "sqltune_category";
		private const string SES_PARA_StarTransformationEnabled = "star_transformation_enabled";
		private const string SES_PARA_StatisticsLevel = "statistics_level";
		private const string SES_PARA_TimedOSStatistics = "timed_os_statistics";
		private const string SES_PARA_TimedStatistics = "timed_statistics";
		private const string SES_PARA_TracefileIdentifier = "tracefile_identifier";
		private const string SES_PARA_WorkareaSizePolicy = "workarea_size_policy";

		/// <summary>
		/// BuildSessParamItems adds these as extra rows even when they are absent from the helper's
		/// parameter table. hash_join_enabled and _optimizer_sortmerge_join_enabled are added only
		/// when the server major version is above 9.
		/// </summary>
		private const string SES_PARA_UseStoredOutlines = "use_stored_outlines";
		private const string SES_PARA_HashJoinEnabled = "hash_join_enabled";
		private const string SES_PARA_OptimizerSortmergeJoinEnabled = "_optimizer_sortmerge_join_enabled";
		private const string SES_PARA_UnnestSubquery = "_unnest_subquery";

		/// <summary>
		/// Reverse map built on first use from every enum member and shared by all instances.
		/// </summary>
		private static Dictionary<string, TSessionParameterProperties> DictStrToTSessionParameterProperties;

		/// <summary>
		/// The first call builds the map by running every enum member through
		/// TSessionParameterPropertiesToStr, so a member missing from that switch makes the first
		/// call throw. Unknown text returns None, and so does the empty string, since None maps to
		/// it. Matching is case-sensitive: "CURSOR_SHARING" returns None. A null aStr makes
		/// TryGetValue throw ArgumentNullException.
		/// </summary>
		public static TSessionParameterProperties StrToTSessionParameterProperties(string aStr)
		{
			TSessionParameterProperties Result;

			if (DictStrToTSessionParameterProperties == null)
			{
				DictStrToTSessionParameterProperties = new Dictionary<string, TSessionParameterProperties>();
				foreach (TSessionParameterProperties SParaProp in TCommon.EnumValues<TSessionParameterProperties>())
				{
					string sStr = TSessionParameterPropertiesToStr(SParaProp);
					DictStrToTSessionParameterProperties[sStr] = SParaProp;
				}
			}

			Result = TSessionParameterProperties.None;

			if (DictStrToTSessionParameterProperties.TryGetValue(aStr, out Result))
			{
				return Result;
			}
			else
			{
				return TSessionParameterProperties.None;
			}
		}

		/// <summary>
		/// Any member without a case throws with a localized message naming it. A new enum member
		/// needs a case here, or StrToTSessionParameterProperties fails while building its map.
		/// </summary>
		public static string TSessionParameterPropertiesToStr(TSessionParameterProperties aParaProp)
		{
			switch (aParaProp)
			{
				case TSessionParameterProperties.None:
					return string.Empty;
				case TSessionParameterProperties.AsmPowerLimit:
					return SES_PARA_AsmPowerLimit;
				case TSessionParameterProperties.CellOffloadPlanDisplay:
					return SES_PARA_CellOffloadPlanDisplay;
				case TSessionParameterProperties.CellOffloadProcessing:
					return SES_PARA_CellOffloadProcessing;
				case TSessionParameterProperties.CreateStoredOutlines:
					return SES_PARA_CreateStoredOutlines;
				case TSessionParameterProperties.CursorSharing:
					return SES_PARA_CursorSharing;
				case TSessionParameterProperties.DbBlockChecking:
					return SES_PARA_DbBlockChecking;
				case TSessionParameterProperties.DbCreateFileDest:
					return SES_PARA_DbCreateFileDest;
				case TSessionParameterProperties.DbCreateOnlineLogDest1:
					return SES_PARA_DbCreateOnlineLogDest1;
				case TSessionParameterProperties.DbCreateOnlineLogDest2:
					return SES_PARA_DbCreateOnlineLogDest2;
				case TSessionParameterProperties.DbCreateOnlineLogDest3:
					return SES_PARA_DbCreateOnlineLogDest3;
				case TSessionParameterProperties.DbCreateOnlineLogDest4:
					return SES_PARA_DbCreateOnlineLogDest4;
				case TSessionParameterProperties.DbCreateOnlineLogDest5:
					return SES_PARA_DbCreateOnlineLogDest5;
				case TSessionParameterProperties.DbFileMultiblockReadCount:
					return SES_PARA_DbFileMultiblockReadCount;
				case TSessionParameterProperties.DbFileNameConvert:
					return SES_PARA_DbFileNameConvert;
				case TSessionParameterProperties.DDLWaitForLocks:
					return SES_PARA_DDLWaitForLocks;
				case TSessionParameterProperties.FileSystemIOOptions:
					return SES_PARA_FileSystemIOOptions;
				case TSessionParameterProperties.GlobalName:
					return SES_PARA_GlobalName;
				case TSessionParameterProperties.HashAreaSize:
					return SES_PARA_HashAreaSize;
				case TSessionParameterProperties.LogArchiveDest1:
					return SES_PARA_LogArchiveDest1;
				case TSessionParameterProperties.LogArchiveDest2:
					return SES_PARA_LogArchiveDest2;
				case TSessionParameterProperties.LogArchiveDest3:
					return SES_PARA_LogArchiveDest3;
				case TSessionParameterProperties.LogArchiveDest4:
					return SES_PARA_LogArchiveDest4;
				case TSessionParameterProperties.LogArchiveDest5:
					return SES_PARA_LogArchiveDest5;
				case TSessionParameterProperties.LogArchiveDest6:
					return SES_PARA_LogArchiveDest6;
				case TSessionParameterProperties.LogArchiveDest7:
					return SES_PARA_LogArchiveDest7;
				case TSessionParameterProperties.LogArchiveDest8:
					return SES_PARA_LogArchiveDest8;
				case TSessionParameterProperties.LogArchiveDest9:
					return SES_PARA_LogArchiveDest9;
				case TSessionParameterProperties.LogArchiveDest10:
					return SES_PARA_LogArchiveDest10;
				case TSessionParameterProperties.LogArchiveDestState1:
					return SES_PARA_LogArchiveDestState1;
				case TSessionParameterProperties.LogArchiveDestState2:
					return SES_PARA_LogArchiveDestState2;
				case TSessionParameterProperties.LogArchiveDestState3:
					return SES_PARA_LogArchiveDestState3;
				case TSessionParameterProperties.LogArchiveDestState4:
					return SES_PARA_LogArchiveDestState4;
				case TSessionParameterProperties.LogArchiveDestState5:
					return SES_PARA_LogArchiveDestState5;
				case TSessionParameterProperties.LogArchiveDestState6:
					return SES_PARA_LogArchiveDestState6;
				case TSessionParameterProperties.LogArchiveDestState7:
					return SES_PARA_LogArchiveDestState7;
				case TSessionParameterProperties.LogArchiveDestState8:
					return SES_PARA_LogArchiveDestState8;
				case TSessionParameterProperties.LogArchiveDestState9:
					return SES_PARA_LogArchiveDestState9;
				case TSessionParameterProperties.LogArchiveDestState10:
					return SES_PARA_LogArchiveDestState10;
				case TSessionParameterProperties.LogArchiveMinSucceedDest:
					return SES_PARA_LogArchiveMinSucceedDest;
				case TSessionParameterProperties.MaxDumpFileSize:
					return SES_PARA_MaxDumpFileSize;
				case TSessionParameterProperties.NLSCalendar:
					return SES_PARA_NLSCalendar;
				case TSessionParameterProperties.NLSComp:
					return SES_PARA_NLSComp;
				case TSessionParameterProperties.NLSCurrency:
					return SES_PARA_NLSCurrency;
				case TSessionParameterProperties.NLSDateFormat:
					return SES_PARA_NLSDateFormat;
				case TSessionParameterProperties.NLSDateLanguage:
					return SES_PARA_NLSDateLanguage;
				case TSessionParameterProperties.NLSDualCurrency:
					return SES_PARA_NLSDualCurrency;
				case TSessionParameterProperties.NLSIsoCurrency:
					return SES_PARA_NLSIsoCurrency;
				case TSessionParameterProperties.NLSLanguage:
					return SES_PARA_NLSLanguage;
				case TSessionParameterProperties.NLSLengthSemantics:
					return SES_PARA_NLSLengthSemantics;
				case TSessionParameterProperties.NLSNcharConvExcp:
					return SES_PARA_NLSNcharConvExcp;
				case TSessionParameterProperties.NLSNumericCharacters:
					return SES_PARA_NLSNumericCharacters;
				case TSessionParameterProperties.NLSSort:
					return SES_PARA_NLSSort;
				case TSessionParameterProperties.NLSTerritory:
					return SES_PARA_NLSTerritory;
				case TSessionParameterProperties.NLSTimeFormat:
					return SES_PARA_NLSTimeFormat;
				case TSessionParameterProperties.NLSTimeTzFormat:
					return SES_PARA_NLSTimeTzFormat;
				case TSessionParameterProperties.NLSTimestampFormat:
					return SES_PARA_NLSTimestampFormat;
				case TSessionParameterProperties.NLSTimestampTzFormat:
					return SES_PARA_NLSTimestampTzFormat;
				case TSessionParameterProperties.ObjectCacheMaxSizePercent:
					return SES_PARA_ObjectCacheMaxSizePercent;
				case TSessionParameterProperties.ObjectCacheOptimalSize:
					return SES_PARA_ObjectCacheOptimalSize;
				case TSessionParameterProperties.OLapPagePoolSize:
					return SES_PARA_OLapPagePoolSize;
				case TSessionParameterProperties.OptimizerDynamicSampling:
					return SES_PARA_OptimizerDynamicSampling;
				case TSessionParameterProperties.OptimizerFeaturesEnable:
					return SES_PARA_OptimizerFeaturesEnable;
				case TSessionParameterProperties.OptimizerIndexCaching:
					return SES_PARA_OptimizerIndexCaching;
				case TSessionParameterProperties.OptimizerIndexCostAdj:
					return SES_PARA_OptimizerIndexCostAdj;
				case TSessionParameterProperties.OptimizerMode:
					return SES_PARA_OptimizerMode;
				case TSessionParameterProperties.ParallelInstanceGroup:
					return SES_PARA_ParallelInstanceGroup;
				case TSessionParameterProperties.ParallelMinPercent:
					return SES_PARA_ParallelMinPercent;
				case TSessionParameterProperties.PLSQLCodeType:
					return SES_PARA_PLSQLCodeType;
				case TSessionParameterProperties.PLSQLCompilerFlags:
					return SES_PARA_PLSQLCompilerFlags;
				case TSessionParameterProperties.PLSQLDebug:
					return SES_PARA_PLSQLDebug;
				case TSessionParameterProperties.PLSQLOptimizerLevel:
					return SES_PARA_PLSQLOptimizerLevel;
				case TSessionParameterProperties.PLSQLV2Compatibility:
					return SES_PARA_PLSQLV2Compatibility;
				case TSessionParameterProperties.PLSQLWarnings:
					return SES_PARA_PLSQLWarnings;
				case TSessionParameterProperties.QueryRewriteEnabled:
					return SES_PARA_QueryRewriteEnabled;
				case TSessionParameterProperties.QueryRewriteIntegrity:
					return SES_PARA_QueryRewriteIntegrity;
				case TSessionParameterProperties.RemoteDependenciesMode:
					return SES_PARA_RemoteDependenciesMode;
				case TSessionParameterProperties.ResumableTimeout:
					return SES_PARA_ResumableTimeout;
				case TSessionParameterProperties.SessionCachedCursors:
					return SES_PARA_SessionCachedCursors;
				case TSessionParameterProperties.SkipUnusableIndexes:
					return SES_PARA_SkipUnusableIndexes;
				case TSessionParameterProperties.SortAreaRetainedSize:
					return SES_PARA_SortAreaRetainedSize;
				case TSessionParameterProperties.SortAreaSize:
					return SES_PARA_SortAreaSize;
				case TSessionParameterProperties.SQLTrace:
					return SES_PARA_SQLTrace;
				case TSessionParameterProperties.SQLVersion:
					return SES_PARA_SQLVersion;
				case TSessionParameterProperties.SQLTuneCategory:
					return SES_PARA_SQLTuneCategory;
				case TSessionParameterProperties.StarTransformationEnabled:
					return SES_PARA_StarTransformationEnabled;
				case TSessionParameterProperties.StatisticsLevel:
					return SES_PARA_StatisticsLevel;
				case TSessionParameterProperties.TimedOSStatistics:
					return SES_PARA_TimedOSStatistics;
				case TSessionParameterProperties.TimedStatistics:
					return SES_PARA_TimedStatistics;
				case TSessionParameterProperties.TracefileIdentifier:
					return SES_PARA_TracefileIdentifier;
				case TSessionParameterProperties.WorkareaSizePolicy:
					return SES_PARA_WorkareaSizePolicy;
				case TSessionParameterProperties.UseStoredOutlines:
					return SES_PARA_UseStoredOutlines;
				case TSessionParameterProperties.HashJoinEnabled:
					return SES_PARA_HashJoinEnabled;
				case TSessionParameterProperties._OptimizerSortmergeJoinEnabled:
					return SES_PARA_OptimizerSortmergeJoinEnabled;
				case TSessionParameterProperties._UnnestSubquery:
					return SES_PARA_UnnestSubquery;
				default:
					throw new Exception(String.Format(rcMessageDialog.ErrorAtTSessionParameterPropertiesToStrHasAUnhandleParameter0, aParaProp));
			}
		}

		// Convert a string (in Integer numbers) to TSessParamDataTypes
		private TSessParamDataTypes StrToTSessParamDataTypes(string aString)
		{
			// Anything other than "1" or "3", including null, becomes String, which also makes the
			// row quoted through the base constructor.
			TSessParamDataTypes Result = TSessParamDataTypes.String;

			if (aString != null)
			{
				switch (aString)
				{
					case "1":
						Result = TSessParamDataTypes.Boolean;
						break;
					case "3":       // Integer
						Result = TSessParamDataTypes.Number;
						break;
				}
			}

			return Result;
		}

		/// <summary>
		/// Reads the name, type and value columns. A DBNull value gives null for both current and
		/// new value; otherwise the new value starts equal to the current one, so the row starts
		/// unchanged. A name column that is not a string makes the cast throw.
		/// </summary>
		private ucSessionParameters.TSessParam ParametersDataRowToTSessParam(DataRow dr)
		{
			TSessParamDataTypes iType = StrToTSessParamDataTypes(dr["type"].ToString());

			string iTryNewValue = null;
			string iValue = null;

			object oValue = dr["value"];

			if (oValue != null && oValue != DBNull.Value)
			{
				iValue = oValue.ToString();
				iTryNewValue = iValue;
			}

			ucSessionParameters.TSessParam Result = new ucSessionParameters.TSessParam((string)dr["name"], iType, iValue, iTryNewValue);
			return Result;
		}

		/// <summary>
		/// Property names of TSessParam that InitControl binds the three columns to. They must
		/// match those property names for the binding to find them.
		/// </summary>
		private const string C_ParameterName = "DisplayName";
		private const string C_CurrentValue = "Value";
		private const string C_NewValue = "NewValue";

		/// <summary>
		/// Collects every row of the helper's parameter table, appends the extra parameters with
		/// null values, and sorts the whole list with the ordering the parameter types provide.
		/// </summary>
		private List<TSessParam> BuildSessParamItems()
		{
			List<TSessParam> Result = new List<ucSessionParameters.TSessParam>();

			// Build the list of Session Parameters
			foreach (DataRow dr in FDBAccessHelper.Parameters.Rows)
			{
				Result.Add(ParametersDataRowToTSessParam(dr));
			}

			// This one doesn't appear in the list of Session Parameters, but we can still set it
			Result.Add(new TSessParam(SES_PARA_UseStoredOutlines, TSessParamDataTypes.ObjName, null, null));
			Result.Add(new TSessParam(SES_PARA_UnnestSubquery, TSessParamDataTypes.Boolean, null, null));

			// Add two more Session Parameters for Oracle 10g and later
			if (FDBAccessHelper.OraSvrMajorVersion > 9)
			{
				Result.Add(new TSessParam(SES_PARA_HashJoinEnabled, TSessParamDataTypes.Boolean, null, null));
				Result.Add(new TSessParam(SES_PARA_OptimizerSortmergeJoinEnabled, TSessParamDataTypes.Boolean, null, null));
			}

			Result.Sort();

			return Result;
		}

		/// <summary>
		/// Rows whose DisplayName is empty are dropped. When a row is found in aParameterNewValue
		/// by the inherited equality and its value differs, that value becomes both the new value
		/// and the baseline. The merged edit therefore shows as changed but does not count as a
		/// fresh edit. Example: current ALL_ROWS, supplied FIRST_ROWS gives NewValue FIRST_ROWS,
		/// IsChanged true, IsChangedWithPreNewValue false.
		/// </summary>
		private void InitParameters(List<TSessionParameter> aParameterNewValue)
		{
			FParameters = new BindingList<TSessParam>();

			foreach (TSessParam Para in BuildSessParamItems())
			{
				if ((Para != null) && (Para.DisplayName != ""))
				{
					if (aParameterNewValue != null)
					{
						int i = aParameterNewValue.IndexOf(Para);
						if (i != -1 && Para.Value != aParameterNewValue[i].Value)
						{
							Para.NewValue = aParameterNewValue[i].Value;
							Para.UpdatePreNewValue();
						}
					}

					FParameters.Add(Para);
				}
			}

			InitControl();
		}

		/// <summary>
		/// Shows only the parameters in aParameterCurrentValue, in its order, rather than the full
		/// built list; that list must not be null. A name found in the built list keeps its data
		/// type and therefore its editor, while an unknown name becomes a String row. Current and
		/// new value are both set from the supplied value before the optional merge from
		/// aParameterNewValue, which works as in InitParameters.
		/// </summary>
		private void InitParametersWithCurrentValue(List<TSessionParameter> aParameterCurrentValue, List<TSessionParameter> aParameterNewValue)
		{
			FParameters = new BindingList<TSessParam>();

			List<TSessParam> ListOfItems = BuildSessParamItems();

			foreach (TSessionParameter para in aParameterCurrentValue)
			{
				TSessParam iTargetPara = null;

				// Probe row built from the name alone. A match depends on the inherited equality
				// treating it as equal to the listed row of that name.
				int i = ListOfItems.IndexOf(new TSessParam(para.Name, TSessParamDataTypes.String, null, null));
				if (i != -1)
				{
					iTargetPara = ListOfItems[i];
				}

				if (iTargetPara == null)
				{
					iTargetPara = new TSessParam(para.Name, TSessParamDataTypes.String, string.Empty, string.Empty);
				}

				// Value is overwritten before NewValue and the baseline are reset, so the row
				// starts unchanged against the supplied current value.
				iTargetPara.Value = para.Value;
				iTargetPara.NewValue = para.Value;
				iTargetPara.UpdatePreNewValue();

				// Merge new Session Parameter value to SessionParameterList
				if (aParameterNewValue != null)
				{
					i = aParameterNewValue.IndexOf(para);
					if (i != -1 && iTargetPara.Value != aParameterNewValue[i].Value)
					{
						iTargetPara.NewValue = aParameterNewValue[i].Value;
						iTargetPara.UpdatePreNewValue();
					}
				}

				FParameters.Add(iTargetPara);
			}

			InitControl();
		}

		/// <summary>
		/// InitRepositoryItems runs first, while FParameters is set but not yet bound, and only
		/// with the modify privilege; without it FRepoItems stays null and every row uses a shared
		/// editor. FreezeRow runs last so the fixed rows are recomputed for the newly bound list.
		/// </summary>
		private void InitControl()
		{
			if (CanModifySessionParameters)
			{
				InitRepositoryItems();
			}

			grdSessionParameters.DataSource = FParameters;
			colSessionProperty.FieldName = C_ParameterName;
			colCurrentValue.FieldName = C_CurrentValue;
			colNewValue.FieldName = C_NewValue;
			FreezeRow(IsFreezeRow);
		}

		/// <summary>
		/// Builds per-parameter editors only when the helper has valid-values data; otherwise
		/// FRepoItems stays empty and the shared editors apply. Order of choice:
		/// create_stored_outlines gets the stored-outlines popup; a parameter with valid values
		/// gets a combo listing them; a remaining Number parameter gets a spin edit with its own
		/// range; all other parameters get nothing here.
		/// </summary>
		private void InitRepositoryItems()
		{
			FRepoItems = new List<TSessParam_RepoItem>();

			if (FDBAccessHelper.ParameterValidValues != null)
			{
				foreach (TSessParam Para in FParameters)
				{
					if (Para.Properties == TSessionParameterProperties.CreateStoredOutlines)
					{
						// A clone bound to pccStoredOutlines, so the panel with the TRUE/FALSE
						// radios and the category lookup opens from this row's cell.
						RepositoryItemPopupContainerEdit iTempRepoItem = (RepositoryItemPopupContainerEdit)this.riCustomValues.Clone();
						iTempRepoItem.PopupControl = pccStoredOutlines;
						FRepoItems.Add(new TSessParam_RepoItem(Para.Name, iTempRepoItem));
						continue;
					}

					// Filters on DisplayName with single quotes doubled for the DataTable
					// expression, so o'x becomes NAME='o''x'. The matching rows come back sorted
					// by ORDINAL, which sets the combo's item order.
					DataRow[] ValidValues = FDBAccessHelper.ParameterValidValues.Select(String.Format("NAME='{0}'", (Para.DisplayName ?? string.Empty).Replace("'", "''")), "ORDINAL");
					if (ValidValues.Length > 0)
					{
						RepositoryItemComboBox iTempRepoItem = (RepositoryItemComboBox)this.riListValues.Clone();
						foreach (DataRow dr in ValidValues)
						{
							iTempRepoItem.Items.Add(dr["VALUE"].ToString());
						}
						FRepoItems.Add(new TSessParam_RepoItem(Para.Name, iTempRepoItem));
					}
					else if (Para.Type == TSessParamDataTypes.Number)
					{
						// Narrows the limits for known numeric parameters. Where only MinValue is
						// set, the maximum stays int.MaxValue. Example: asm_power_limit ends with
						// a spin range of 1 to 11.
						switch (Para.Properties)
						{
							case TSessionParameterProperties.AsmPowerLimit:
								Para.MinValue = 1;
								Para.MaxValue = 11;
								break;
							case TSessionParameterProperties.DbFileMultiblockReadCount:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.HashAreaSize:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.LogArchiveMinSucceedDest:
								Para.MinValue = 1;
								Para.MaxValue = 10;
								break;
							case TSessionParameterProperties.ObjectCacheMaxSizePercent:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.ObjectCacheOptimalSize:
								Para.MinValue = 10240;
								break;
							case TSessionParameterProperties.OptimizerDynamicSampling:
								Para.MinValue = 0;
								Para.MaxValue = 10;
								break;
							case TSessionParameterProperties.OptimizerIndexCaching:
								Para.MinValue = 0;
								Para.MaxValue = 100;
								break;
							case TSessionParameterProperties.OptimizerIndexCostAdj:
								Para.MinValue = 1;
								Para.MaxValue = 10000;
								break;
							case TSessionParameterProperties.ParallelMinPercent:
								Para.MinValue = 0;
								Para.MaxValue = 100;
								break;
							case TSessionParameterProperties.PLSQLOptimizerLevel:
								Para.MinValue = 0;
								Para.MaxValue = 2;
								break;
							// Math.Pow(2, 31) - 1 is 2147483647, the same as int.MaxValue, so the
							// cast below keeps the default upper limit.
							case TSessionParameterProperties.ResumableTimeout:
								Para.MinValue = 0;
								//     double value can not be convert to int32. Avoid a OverFlow
								Para.MaxValue = (int)(Math.Pow(2, 31) - 1);
								break;
							case TSessionParameterProperties.SessionCachedCursors:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.SortAreaRetainedSize:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.SortAreaSize:
								Para.MinValue = 0;
								break;
							case TSessionParameterProperties.TimedOSStatistics:
								Para.MinValue = 0;
								break;
							// Numeric parameters without a listed range are logged but still get a
							// spin edit covering the full int range.
							default:
								string sMsg = string.Format("Error at InitRepositoryItems function. Integer type Parameter {0} did not define the range of values.", Para.Name);
								TLogMessage.SendError(LogCategory.PLAN_794, sMsg);
								break;
						}

						// Cloned so each numeric parameter keeps its own limits, while the shared
						// riSpinEdit keeps 0 to 32767.
						RepositoryItemSpinEdit iTempRepoItem = (RepositoryItemSpinEdit)this.riSpinEdit.Clone();
						iTempRepoItem.MinValue = Para.MinValue;
						iTempRepoItem.MaxValue = Para.MaxValue;
						FRepoItems.Add(new TSessParam_RepoItem(Para.Name, iTempRepoItem));
					}

					// Runs after the valid-values lookup because that lookup matches on
					// DisplayName. It changes only the text shown in the Parameter column; Name,
					// used for editors and results, stays the same. It also happens only when
					// valid-values data exists.
					if (Para.DisplayName == SES_PARA_DbFileNameConvert)
					{
						Para.DisplayName = String.Format(rsOracleCommon._0ForExampleAB, Para.DisplayName);
					}
				}
			}
		}

		/// <summary>
		/// Searches the per-parameter editors by Name first. If none matches, it returns a shared
		/// editor by data type: Boolean gets the two-item drop-down, String and ObjName get the
		/// plain text box, and Number gets the shared spin edit limited to 0 to 32767.
		/// </summary>
		private RepositoryItem FindRepoItem(ucSessionParameters.TSessParam aParameter)
		{
			if (FRepoItems != null)
			{
				foreach (TSessParam_RepoItem RepoItem in FRepoItems)
				{
					if (RepoItem.Parameter == aParameter.Name)
					{
						return RepoItem.RepoItem;
					}
				}
			}


			switch (aParameter.Type)
			{
				case TSessParamDataTypes.Boolean:
					return riBolValues;
				case TSessParamDataTypes.String:
				case TSessParamDataTypes.ObjName:
					return riTextValues;
				case TSessParamDataTypes.Number:
					return riSpinEdit;
				default:
					return null;
			}
		}

		#region Session Parameters Management
		/// <summary>
		/// Resets everything through ClearDate first, so a connection without SYS.V_$PARAMETER
		/// access leaves the grid empty with both Can flags false. SYS.V_$PARAMETER_VALID_VALUES
		/// access is needed on top for per-parameter editors. aDBAccessHelper must not be null,
		/// since its ConnProfileStr is read right away. Does nothing in design mode.
		/// </summary>
		public void BuildSessionParameters(TDBAccessHelper aDBAccessHelper, List<TSessionParameter> aParametesOfNewValue)
		{
			if (!DesignMode)
			{
				ClearDate();

				FDBAccessHelper = aDBAccessHelper;
				FConnectionProfile = FDBAccessHelper.ConnProfileStr;

				if (FDBAccessHelper.HasPrivilege("SYS.V_$PARAMETER"))
				{
					FCanViewSessionParameters = true;

					if (FDBAccessHelper.HasPrivilege("SYS.V_$PARAMETER_VALID_VALUES"))
					{
						FCanModifySessionParameters = true;
					}

					InitParameters(aParametesOfNewValue);
				}
			}
		}

		/// <summary>
		/// Like BuildSessionParameters, but the rows come from aParametesOfCurrentValue. A null
		/// helper throws a localized exception before any state is cleared, and ConnectionProfile
		/// is left empty.
		/// </summary>
		public void DefineSessionParameters(TDBAccessHelper aDBAccessHelper, List<TSessionParameter> aParametesOfCurrentValue, List<TSessionParameter> aParametesOfNewValue)
		{
			if (!DesignMode)
			{
				if (aDBAccessHelper == null)
				{
					throw new Exception(rcMessageDialog.ErrorAtUcSessionParametersDefineSessionParametersADBAccessHelperParamaterCannotBeNull);
				}

				ClearDate();

				FDBAccessHelper = aDBAccessHelper;

				if (FDBAccessHelper.HasPrivilege("SYS.V_$PARAMETER"))
				{
					FCanViewSessionParameters = true;

					if (FDBAccessHelper.HasPrivilege("SYS.V_$PARAMETER_VALID_VALUES"))
					{
						FCanModifySessionParameters = true;
					}

					InitParametersWithCurrentValue(aParametesOfCurrentValue, aParametesOfNewValue);
				}
			}
		}
		#endregion

		/// <summary>
		/// Returns an empty list, never null, when nothing is loaded. Entries carry NewValue for
		/// rows whose IsChanged is true.
		/// </summary>
		public List<TSessionParameter> GetCurrentChangedParametersValue()
		{
			List<TSessionParameter> Result = new List<TSessionParameter>();

			if (FParameters != null)
			{
				foreach (TSessParam Para in FParameters)
				{
					if (Para.IsChanged)
					{
						Result.Add(new TSessionParameter(Para.Name, Para.NewValue, Para.Quote));
					}
				}
			}

			return Result;
		}

		/// <summary>
		/// Returns null, not an empty list, when nothing is loaded, so callers must tell the two
		/// cases apart.
		/// </summary>
		public List<TSessionParameter> GetParametersCurrentValueList()
		{
			List<TSessionParameter> Result = null;

			if (FParameters != null)
			{
				Result = new List<TSessionParameter>();

				foreach (TSessParam Para in FParameters)
				{
					Result.Add(new TSessionParameter(Para.Name, Para.Value, Para.Quote));
				}
			}

			return Result;
		}

		/// <summary>
		/// One entry per row: NewValue when the row is changed, otherwise Value. Also returns null
		/// when nothing is loaded.
		/// </summary>
		public List<TSessionParameter> GetParametersFullListWithChanged()
		{
			List<TSessionParameter> Result = null;

			if (FParameters != null)
			{
				Result = new List<TSessionParameter>();

				foreach (TSessParam Para in FParameters)
				{
					if (Para.IsChanged)
					{
						Result.Add(new TSessionParameter(Para.Name, Para.NewValue, Para.Quote));
					}
					else
					{
						Result.Add(new TSessionParameter(Para.Name, Para.Value, Para.Quote));
					}
				}
			}

			return Result;
		}

		/// <summary>
		/// aNewValueList holds rows whose NewValue differs from the current value. aModifiedList
		/// also holds rows whose NewValue differs from the baseline. Example: value A, NewValue B
		/// lands in both lists; value A, NewValue A, baseline B lands only in aModifiedList. Both
		/// outputs are null when nothing is loaded.
		/// </summary>
		public void GetParametersNewValueList(out List<TSessionParameter> aNewValueList, out List<TSessionParameter> aModifiedList)
		{
			aNewValueList = null;
			aModifiedList = null;

			if (FParameters != null)
			{
				aNewValueList = new List<TSessionParameter>();
				aModifiedList = new List<TSessionParameter>();

				foreach (TSessParam Para in FParameters)
				{
					if (Para.IsChangedWithPreNewValue || Para.IsChanged)
					{
						aModifiedList.Add(new TSessionParameter(Para.Name, Para.NewValue, Para.Quote));
					}

					if (Para.IsChanged)
					{
						aNewValueList.Add(new TSessionParameter(Para.Name, Para.NewValue, Para.Quote));
					}
				}
			}
		}

		/// <summary>
		/// Walks aChanged and keeps copies of entries that also appear in aOriginal, matched by the
		/// inherited equality, whose values IsDifferent finds different. Entries missing from
		/// aOriginal are skipped, and neither list may be null. Example: original cursor_sharing
		/// EXACT vs changed "EXACT " gives nothing, while FORCE gives one entry.
		/// </summary>
		public List<TSessionParameter> FindDifferent(List<TSessionParameter> aOriginal, List<TSessionParameter> aChanged)
		{
			List<TSessionParameter> Result = new List<TSessionParameter>();

			foreach (TSessionParameter Para in aChanged)
			{
				int i = aOriginal.IndexOf(Para);
				if ((i >= 0) && (TSessParam.IsDifferent(Para.Value, aOriginal[i].Value)))
				{
					Result.Add(new TSessionParameter(Para.Name, Para.Value, Para.Quote));
				}
			}

			return Result;
		}

		/// <summary>
		/// Only the New Value column gets a per-row editor. Other columns get null, which leaves
		/// the column's own editor in place.
		/// </summary>
		private void grdViewSessionParameters_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			object iRow = grdViewSessionParameters.GetRow(e.RowHandle);

			if (iRow != null)
			{
				ucSessionParameters.TSessParam iTParam = (ucSessionParameters.TSessParam)iRow;

				if (e.Column == colNewValue)
				{
					e.RepositoryItem = FindRepoItem(iTParam);
				}
				else
				{
					e.RepositoryItem = null;
				}
			}
		}

		/// <summary>
		/// Unchanged rows show the localized use-current-value text in gray instead of their
		/// NewValue, which for them equals the current value. Changed rows keep their own text,
		/// drawn in blue.
		/// </summary>
		private void grdViewSessionParameters_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			object iRow = grdViewSessionParameters.GetRow(e.RowHandle);
			if (iRow != null)
			{
				ucSessionParameters.TSessParam iTParam = (ucSessionParameters.TSessParam)iRow;

				if (e.Column == colNewValue)
				{
					if (iTParam.IsChanged)
					{
						e.Appearance.ForeColor = System.Drawing.Color.Blue;
					}
					else
					{
						e.DisplayText = rsOracleCommon.UseCurrentValue;
						e.Appearance.ForeColor = System.Drawing.Color.Gray;
					}
				}
			}
		}

		/// <summary>
		/// Applies to every column, including the current and new value columns.
		/// </summary>
		private void grdViewSessionParameters_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			e.DisplayText = Quest.Tuning.Common.DisplayFormat.ToTryParseDisplay(e.Value);
		}

		/// <summary>
		/// All three columns use the custom sort mode set in the designer, so sorting is a
		/// culture-aware text comparison with null treated as empty text. Numbers therefore sort as
		/// text: "100" comes before "20".
		/// </summary>
		private void grdViewSessionParameters_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			if (e.Column != null)
			{
				e.Handled = true;
				e.Result = Comparer<string>.Default.Compare((e.Value1 == null) ? "" : e.Value1.ToString(), (e.Value2 == null) ? "" : e.Value2.ToString());
			}
		}

		/// <summary>
		/// With the freeze option on, the menu holding Freeze and Unfreeze is shown; otherwise the
		/// common menu is shown. The constructor gave both menus the common grid actions.
		/// </summary>
		private void grdViewSessionParameters_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
		{
			if (FShowFreezeAndUnfreeze)
			{
				TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupSessionPara, Control.MousePosition, false, false);
			}
			else
			{
				TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumCommonPopup, Control.MousePosition, false, false);
			}
		}

		#region variables of grdViewSessionParameters_CellValueChanged
		/// <summary>
		/// True only while btnSetStoredOutlines_Click forces the row update.
		/// riCustomValues_QueryResultValue then writes the popup's choice only for Set, and leaves
		/// the cell value as it is for Cancel or any other close.
		/// </summary>
		private bool FFireUpdateStoredOutlines = false;
		#endregion variables of grdViewSessionParameters_CellValueChanged

		/// <summary>
		/// Handles edits in the New Value column. An edit equal to the current value after trimming
		/// is replaced by the exact current value, so "TRUE " on a row whose value is TRUE becomes
		/// TRUE. ParameterChanged fires only when the result differs from the baseline, and the
		/// baseline then moves to it, so entering the same value again does not fire.
		/// </summary>
		private void grdViewSessionParameters_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if (e.Column == colNewValue)
			{
				object iRow = grdViewSessionParameters.GetRow(e.RowHandle);
				if (iRow != null)
				{
					TSessParam iTParam = (TSessParam)iRow;
					if (iTParam.IsChanged == false)
					{
						iTParam.NewValue = iTParam.Value;
					}

					if (iTParam.IsChangedWithPreNewValue)
						DoParameterChanged();

					iTParam.UpdatePreNewValue();
				}
			}

			// With fixed rows enabled, the fixed list is rebuilt when the edited row is now
			// changed or when any rows are already fixed, so a row set back to its current value
			// is released.
			if (grdViewSessionParameters.EnableFixedRows)
			{
				if (e.Column == colNewValue)
				{
					object iRow = grdViewSessionParameters.GetRow(e.RowHandle);
					if (iRow != null)
					{
						if (((ucSessionParameters.TSessParam)iRow).IsChanged || grdViewSessionParameters.FixedRowsList.Count > 0)
						{
							RefreshFreezeRowList();
							grdViewSessionParameters.RefreshData();
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns the stored-outlines popup into a value. The FALSE radio gives "FALSE"; TRUE with a
		/// chosen category gives the category text; TRUE without a category gives "TRUE"; neither
		/// radio checked gives null.
		/// </summary>
		private void riCustomValues_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			if (FFireUpdateStoredOutlines)
			{
				if (btnStoredOutlinesFalse.Checked)
				{
					e.Value = "FALSE";
				}
				else if (btnStoredOutlinesTrue.Checked && lookUpEdit_Category.EditValue != null)
				{
					e.Value = lookUpEdit_Category.Text;
				}
				else if (btnStoredOutlinesTrue.Checked)
				{
					e.Value = "TRUE";
				}
				else
				{
					e.Value = null;
				}
			}
		}

		/// <summary>
		/// Each opening starts from a blank state: both radios unchecked, the category lookup
		/// cleared and disabled, and focus on Cancel.
		/// </summary>
		private void riCustomValues_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			btnStoredOutlinesTrue.CheckState = CheckState.Unchecked;
			btnStoredOutlinesFalse.CheckState = CheckState.Unchecked;
			lookUpEdit_Category.Enabled = false;
			lookUpEdit_Category.EditValue = null;

			btnCancelStoredOutlines.Focus();
		}

		#region <<Custom PopupContainerControl>>
		/// <summary>
		/// Sets the flag around UpdateCurrentRow so riCustomValues_QueryResultValue applies the
		/// popup's choice, and clears it right after.
		/// </summary>
		private void btnSetStoredOutlines_Click(object sender, EventArgs e)
		{
			FFireUpdateStoredOutlines = true;
			grdViewSessionParameters.UpdateCurrentRow();
			FFireUpdateStoredOutlines = false;
		}

		/// <summary>
		/// Commits the row without the flag, so the result query keeps the existing cell value.
		/// </summary>
		private void btnCancelStoredOutlines_Click(object sender, EventArgs e)
		{
			grdViewSessionParameters.UpdateCurrentRow();
		}

		/// <summary>
		/// Runs on both check and uncheck within the radio group. It enables Set, and enables the
		/// category lookup only while TRUE is checked. If a handler is attached, it then fetches
		/// the category list synchronously under a wait cursor, which the finally block restores
		/// even if the handler throws. With several handlers attached, only the last one's list is
		/// used.
		/// </summary>
		private void btnStoredOutlinesTrue_CheckedChanged(object sender, EventArgs e)
		{
			btnSetStoredOutlines.Enabled = true;
			lookUpEdit_Category.Enabled = btnStoredOutlinesTrue.Checked;
			if (lookUpEdit_Category.Enabled && RequestCategoryList != null)
			{
				Cursor = Cursors.WaitCursor;

				try
				{
					this.FCurrentCategoryList.Clear();
					List<string> iCategoryList = this.RequestCategoryList.Invoke();
					if (iCategoryList != null && iCategoryList.Count > 0)
						this.FCurrentCategoryList.AddRange(iCategoryList);

					lookUpEdit_Category.Properties.DataSource = this.FCurrentCategoryList;
					lookUpEdit_Category.Properties.NullText = rsOracleCommon.SelectACategory;
					lookUpEdit_Category.EditValue = null;
				}
				finally
				{
					Cursor = Cursors.Default;
				}

			}
		}

		private void btnStoredOutlinesFalse_CheckedChanged(object sender, EventArgs e)
		{
			btnSetStoredOutlines.Enabled = true;
		}
		#endregion <<Custom PopupContainerControl>>

		/// <summary>
		/// Writes the state through IsFreezeRow only when it differs from the stored one. It then
		/// always applies the state to the view, swaps the Freeze/Unfreeze menu items, and rebuilds
		/// the fixed rows before refreshing.
		/// </summary>
		private void FreezeRow(bool aFreeze)
		{
			if (IsFreezeRow != aFreeze)
			{
				IsFreezeRow = aFreeze;
			}

			grdViewSessionParameters.EnableFixedRows = aFreeze;
			RefreshFreezeRowBtn();
			RefreshFreezeRowList();
			grdViewSessionParameters.RefreshData();
		}

		private void RefreshFreezeRowBtn()
		{
			if (grdViewSessionParameters.EnableFixedRows)
			{
				btnFreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				btnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
			}
			else
			{
				btnFreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				btnUnfreeze.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}
		/// <summary>
		/// Clears the fixed rows, then, when fixed rows are enabled, adds each changed row's
		/// position in FParameters as its row handle.
		/// </summary>
		private void RefreshFreezeRowList()
		{
			grdViewSessionParameters.FixedRowsList.Clear();

			if (grdViewSessionParameters.EnableFixedRows && FParameters != null && FParameters.Count > 0)
			{
				foreach (TSessParam SessionParameter in FParameters)
				{
					if (SessionParameter.IsChanged)
					{
						int iRowHandle = FParameters.IndexOf(SessionParameter);
						if (iRowHandle >= 0)
						{
							grdViewSessionParameters.FixedRowsList.Add(iRowHandle);
						}
					}
				}
			}
		}

		/// <summary>
		/// Raised from grdViewSessionParameters_CellValueChanged only when an edit differs from the
		/// baseline.
		/// </summary>
		protected void DoParameterChanged()
		{
			if (ParameterChanged != null)
				ParameterChanged(this, EventArgs.Empty);
		}

		private void btnFreeze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FreezeRow(true);
		}

		private void btnUnfreeze_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FreezeRow(false);
		}

		/// <summary>
		/// Apply changed font to control.
		/// </summary>
		/// <param name="type">Changed font type.</param>
		/// <param name="font">Changed font. You can use it or get new font from CustomFontManager</param>
		public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
		{
			this.grdViewSessionParameters.UseCustomFont(type, font);
			this.lookUpEdit_Category.UseCustomFont(type, font);
		}

		/// <summary>
		/// Called at the start of both build methods. Afterwards HasParameters is false, the Get
		/// methods return null or empty lists, and the grid has no data source and no fixed rows.
		/// </summary>
		public void ClearDate()
		{
			FParameters = null;
			FRepoItems = null;
			FDBAccessHelper = null;
			FCanViewSessionParameters = false;
			FCanModifySessionParameters = false;
			FConnectionProfile = string.Empty;

			if (grdViewSessionParameters.FixedRowsList != null)
			{
				grdViewSessionParameters.FixedRowsList.Clear();
			}

			grdSessionParameters.DataSource = null;
		}
	}
}
