/*
 * A user control that shows one baseline DataRow as a read-only tree list with a name column, a
 * value column and a per-execution column. The stat type decides the layout. One layout is a flat
 * list of counters with per-execution averages. The other groups fields under baseline details,
 * default plan and description header nodes. Init blanks the values, rebuilds the nodes and
 * refills them from the remembered row inside one BeginChange/EndChange batch. UpdateStatistics
 * finds each node by matching its name-column text against the DataRow column key, so node names
 * and row keys must stay identical. Set the stat type before Init, because both node creation and
 * filling switch on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
namespace Quest.Tuning.Oracle.Common
{
	public class ucBaselineStatisticsTreeList : BaseXtraUserControl
	{
		#region Fields

		/// <summary>
		/// The last non-null row given to UpdateStatistics, which Init replays after rebuilding the
		/// nodes. It stays null until the first such call, and in that case Init leaves every value
		/// blank.
		/// </summary>
		private DataRow FCurrentBaselineStatistics;

		/// <summary>
		/// Chosen through the typed constructor or the BaselineStatType property, and read by both
		/// InitializeTreeNodes and UpdateStatistics.
		/// </summary>
		private TBaselineStatType FBaselineStatType;

		private IContainer components;

		private DevExpressTreeList BaselineStatisticsTreeList;

		private TreeListColumn StatNameColumn;

		private TreeListColumn StatValueColumn;

		private TreeListColumn StatValuePerExecution;

		private RepositoryItemMemoEdit repmemDescription;

		private PopupMenu popupMenuBaselineStatisticsTreeList;

		private BarManager barManagerBaselineStatisticsTreeList;

		private BarDockControl barDockControlTop;

		private BarDockControl barDockControlBottom;

		private BarDockControl barDockControlLeft;

		private BarDockControl barDockControlRight;

		#endregion

		#region Properties

		/// <summary>
		/// Caption of the root header node that holds the description child in BaselineInformation
		/// mode. It is looked up once per instance.
		/// </summary>
		private string C_DESCRIPTION = rsOracleCommon.Description;

		#endregion

		#region Methods

		/// <summary>
		/// Each node's object array follows the column order: name, value, per-execution. A parent
		/// of -1 makes the node a root. Values start as null and UpdateStatistics fills them later.
		/// A type with no matching case adds no nodes.
		/// </summary>
		private void InitializeTreeNodes()
		{
			TreeListNode treeListNode;
			switch (FBaselineStatType)
			{
				// Nine root-level nodes, one per counter, with no grouping.
				case TBaselineStatType.StatisticsInformation:

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_BUFFER_GETS,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_CPU_TIME,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_DIRECT_WRITES,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_DISK_READS,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ELAPSED_TIME,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_END_OF_FETCH_COUNT,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_EXECUTIONS,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_FETCHES,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ROWS_PROCESSED,
						null,
						null
					}, -1);
					break;

				// This mode has no per-execution figures, so the second column is relabelled and
				// the third is hidden.
				case TBaselineStatType.BaselineInformation:
					StatValueColumn.Caption = rsOracleCommon.Value;
					StatValuePerExecution.Visible = false;
					// The returned header node is kept so that the following appends become its
					// children. The variable is reassigned for the next two groups.
					treeListNode = this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						rsOracleCommon.BaselineDetails,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ACCEPTED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ACTION,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_AUTOPURGE,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_CREATED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_CREATOR,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ENABLED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_FIXED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_LAST_EXECUTED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_LAST_MODIFIED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_LAST_VERIFIED,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_MODULE,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_ORIGIN,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_PLAN_NAME,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_SIGNATURE,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_SQL_HANDLE,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_SQL_TEXT,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_VERSION,
						null,
						null
					}, treeListNode);

					treeListNode = this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						rsOracleCommon.DefaultPlan,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_OPTIMIZER_COST,
						null,
						null
					}, treeListNode);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_PARSING_SCHEMA_NAME,
						null,
						null
					}, treeListNode);

					treeListNode = this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						C_DESCRIPTION,
						null,
						null
					}, -1);

					this.BaselineStatisticsTreeList.AppendNode(new object[]
					{
						BaselineSession.C_DESCRIPTION,
						null,
						null
					}, treeListNode);

					// Expanded so the grouped children are visible without clicking.
					this.BaselineStatisticsTreeList.ExpandAll();
					break;
			}
		}

		/// <summary>
		/// Depth-first search that tests a node, then its whole subtree, before moving on to the
		/// next sibling, and returns the first match or null. For example, finding C_OPTIMIZER_COST
		/// in BaselineInformation mode visits the baseline details header and its 17 children, then
		/// the default plan header, then its first child. If a header's caption equals a data key,
		/// the header is matched instead of the child.
		/// </summary>
		private TreeListNode FindNode(TreeListNodes aNodes, string aNodeName)
		{
			if (aNodes != null)
			{
				foreach (TreeListNode treeListNode in aNodes)
				{
					if (treeListNode.GetValue(this.StatNameColumn).ToString() == aNodeName)
					{
						return treeListNode;
					}
					if (treeListNode.HasChildren)
					{
						TreeListNode foundNode = FindNode(treeListNode.Nodes, aNodeName);
						if (foundNode != null)
						{
							return foundNode;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Recursively sets both value fields to null on every node at every depth. The names and
		/// the nodes themselves are kept. The strings are the FieldNames given to the columns in
		/// InitializeComponent.
		/// </summary>
		private void ClearNode(TreeListNodes aNodes)
		{
			if (aNodes != null)
			{
				foreach (TreeListNode treeListNode in aNodes)
				{
					if (treeListNode.HasChildren)
					{
						this.ClearNode(treeListNode.Nodes);
					}
					treeListNode.SetValue("Value", null);
					treeListNode.SetValue("Per Execution Value", null);
				}
			}
		}

		/// <summary>
		/// An unknown name is ignored silently. Longs are formatted with ToDisplay and strings are
		/// passed through ToTryParseDisplay. Any other value, such as DBNull, a date or null, is
		/// stored unchanged. The two values go to the value and per-execution fields.
		/// </summary>
		private void UpdateTreeListNode(string aNodeName, object aValue1, object aValue2)
		{
			TreeListNode treeListNode = FindNode(BaselineStatisticsTreeList.Nodes, aNodeName);
			if (treeListNode != null)
			{
				if (aValue1 is long)
				{
					aValue1 = Quest.Tuning.Common.DisplayFormat.ToDisplay((long)aValue1);
				}
				else if (aValue1 is string)
				{
					aValue1 = Quest.Tuning.Common.DisplayFormat.ToTryParseDisplay(aValue1);
				}
				if (aValue2 is long)
				{
					aValue2 = Quest.Tuning.Common.DisplayFormat.ToDisplay((long)aValue2);
				}
				else if (aValue2 is string)
				{
					aValue2 = Quest.Tuning.Common.DisplayFormat.ToTryParseDisplay(aValue2);
				}
				treeListNode.SetValue("Value", aValue1);
				treeListNode.SetValue("Per Execution Value", aValue2);
			}
		}

		/// <summary>
		/// Blanks existing values, replaces the nodes with those for the current mode, then refills them from
		/// the last row accepted by UpdateStatistics. All of this runs inside a single
		/// Begin/EndChange batch so the tree redraws once.
		/// </summary>
		public void Init()
		{
			// Blanking comes before ClearNodes, and rebuilding comes before refilling, so the
			// stored row is written into a fresh tree.
			BeginChange();
			ClearStatistics();
			this.BaselineStatisticsTreeList.ClearNodes();
			InitializeTreeNodes();
			UpdateStatistics(FCurrentBaselineStatistics);
			EndChange();
		}

		public ucBaselineStatisticsTreeList()
		{
			// Subscribes the tree to the shared font option and attaches the common tree-list
			// popup actions to this control's menu.
			InitializeComponent();
			CustomFontUtil.Subscribe(CustomFontUserType.BaselineStatisticsGridOption, BaselineStatisticsTreeList);
			TCommonPopupActions.TreeList.AttachMenu(barManagerBaselineStatisticsTreeList, popupMenuBaselineStatisticsTreeList, BaselineStatisticsTreeList);
		}

		public ucBaselineStatisticsTreeList(TBaselineStatType aBaselineStatType)
		{
			InitializeComponent();
			// Only stores the type. Nodes appear once Init is called.
			this.FBaselineStatType = aBaselineStatType;
			CustomFontUtil.Subscribe(CustomFontUserType.BaselineStatisticsGridOption, BaselineStatisticsTreeList);
		}

		/// <summary>
		/// Setting the type does not rebuild the tree, so call Init afterwards.
		/// </summary>
		public TBaselineStatType BaselineStatType
		{
			get
			{
				return this.FBaselineStatType;
			}
			set
			{
				this.FBaselineStatType = value;
			}
		}

		/// <summary>
		/// Blanks the values but leaves the node structure in place.
		/// </summary>
		public void ClearStatistics()
		{
			ClearNode(this.BaselineStatisticsTreeList.Nodes);
		}

		/// <summary>
		/// The per-execution value is a long integer division of the total by exec, for example
		/// 1000 buffer gets over 3 executions gives 333. A non-long value such as DBNull is shown
		/// as is, and the per-execution cell receives an empty string.
		/// </summary>
		private void UpdateStatisticsInformationNode(DataRow aBaselineStatistics, string key, long exec)
		{

			object value = aBaselineStatistics[key];
			if (value != null && value is long)
			{
				UpdateTreeListNode(key, value, (long)value / (long)exec);
			}
			else
			{
				UpdateTreeListNode(key, value, "");
			}
		}

		public void UpdateStatistics(DataRow aBaselineStatistics)
		{
			// A null row changes nothing: the previous row and the displayed values are kept.
			if (aBaselineStatistics == null)
			{
				return;
			}
			this.FCurrentBaselineStatistics = aBaselineStatistics;

			switch (this.FBaselineStatType)
			{
				case TBaselineStatType.StatisticsInformation:
					StatValuePerExecution.OptionsColumn.ShowInCustomizationForm = true;
					// A DBNull or zero executions count becomes a divisor of 1, so the
					// per-execution value equals the total and there is no division by zero. Any
					// other value must be a boxed long, or the cast throws.
					long num = (aBaselineStatistics[BaselineSession.C_EXECUTIONS] is DBNull || (long)aBaselineStatistics[BaselineSession.C_EXECUTIONS] == 0L) ? 1L : (long)aBaselineStatistics[BaselineSession.C_EXECUTIONS];
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_BUFFER_GETS, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_CPU_TIME, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_DIRECT_WRITES, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_DISK_READS, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_ELAPSED_TIME, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_END_OF_FETCH_COUNT, num);
					// Executions divided by itself shows 1 when the count is nonzero, and 0 when
					// the count is 0 (0 / 1).
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_EXECUTIONS, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_FETCHES, num);
					UpdateStatisticsInformationNode(aBaselineStatistics, BaselineSession.C_ROWS_PROCESSED, num);
					break;

				case TBaselineStatType.BaselineInformation:
					StatValuePerExecution.OptionsColumn.ShowInCustomizationForm = false;
					// Booleans are shown as YES or NO. A null second value keeps the hidden
					// per-execution cell blank.
					this.UpdateTreeListNode(BaselineSession.C_ACCEPTED, BoolToString(aBaselineStatistics[BaselineSession.C_ACCEPTED]), null);
					this.UpdateTreeListNode(BaselineSession.C_ACTION, aBaselineStatistics[BaselineSession.C_ACTION], null);
					this.UpdateTreeListNode(BaselineSession.C_AUTOPURGE, BoolToString(aBaselineStatistics[BaselineSession.C_AUTOPURGE]), null);
					this.UpdateTreeListNode(BaselineSession.C_CREATED, aBaselineStatistics[BaselineSession.C_CREATED], null);
					this.UpdateTreeListNode(BaselineSession.C_CREATOR, aBaselineStatistics[BaselineSession.C_CREATOR], null);
					this.UpdateTreeListNode(BaselineSession.C_ENABLED, BoolToString(aBaselineStatistics[BaselineSession.C_ENABLED]), null);
					this.UpdateTreeListNode(BaselineSession.C_FIXED, BoolToString(aBaselineStatistics[BaselineSession.C_FIXED]), null);
					this.UpdateTreeListNode(BaselineSession.C_LAST_EXECUTED, aBaselineStatistics[BaselineSession.C_LAST_EXECUTED], null);
					this.UpdateTreeListNode(BaselineSession.C_LAST_MODIFIED, aBaselineStatistics[BaselineSession.C_LAST_MODIFIED], null);
					this.UpdateTreeListNode(BaselineSession.C_LAST_VERIFIED, aBaselineStatistics[BaselineSession.C_LAST_VERIFIED], null);
					this.UpdateTreeListNode(BaselineSession.C_MODULE, aBaselineStatistics[BaselineSession.C_MODULE], null);
					this.UpdateTreeListNode(BaselineSession.C_ORIGIN, aBaselineStatistics[BaselineSession.C_ORIGIN], null);
					this.UpdateTreeListNode(BaselineSession.C_PLAN_NAME, aBaselineStatistics[BaselineSession.C_PLAN_NAME], null);
					this.UpdateTreeListNode(BaselineSession.C_SIGNATURE, aBaselineStatistics[BaselineSession.C_SIGNATURE], null);
					this.UpdateTreeListNode(BaselineSession.C_SQL_HANDLE, aBaselineStatistics[BaselineSession.C_SQL_HANDLE], null);
					this.UpdateTreeListNode(BaselineSession.C_SQL_TEXT, aBaselineStatistics[BaselineSession.C_SQL_TEXT], null);
					this.UpdateTreeListNode(BaselineSession.C_VERSION, aBaselineStatistics[BaselineSession.C_VERSION], null);

					// These belong to the default plan group. FindNode searches every level, so
					// the parent does not matter here.
					this.UpdateTreeListNode(BaselineSession.C_OPTIMIZER_COST, aBaselineStatistics[BaselineSession.C_OPTIMIZER_COST], null);
					this.UpdateTreeListNode(BaselineSession.C_PARSING_SCHEMA_NAME, aBaselineStatistics[BaselineSession.C_PARSING_SCHEMA_NAME], null);

					this.UpdateTreeListNode(BaselineSession.C_DESCRIPTION, aBaselineStatistics[BaselineSession.C_DESCRIPTION], null);
					break;
			}
		}

		/// <summary>
		/// Anything that is not a bool, including DBNull and null, becomes an empty string.
		/// </summary>
		private string BoolToString(object o)
		{
			if (o is bool)
			{
				if ((bool)o)
				{
					return "YES";
				}
				else
				{
					return "NO";
				}
			}
			return "";
		}

		/// <summary>
		/// Must be paired with EndChange. Both the control's and the tree's layout are suspended,
		/// and BeginUpdate defers redraws until EndUpdate.
		/// </summary>
		public void BeginChange()
		{
			if (this.BaselineStatisticsTreeList != null)
			{
				this.SuspendLayout();

				this.BaselineStatisticsTreeList.SuspendLayout();
				this.BaselineStatisticsTreeList.BeginUpdate();
			}
		}

		public void EndChange()
		{
			if (this.BaselineStatisticsTreeList != null)
			{
				// Resumes in the reverse order of BeginChange, starting with the innermost tree
				// update.
				this.BaselineStatisticsTreeList.EndUpdate();
				this.BaselineStatisticsTreeList.ResumeLayout();

				this.ResumeLayout();
			}
		}

		#endregion

		private void BaselineStatisticsTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{

		}

		/// <summary>
		/// Every mouse press is handed to the shared popup helper together with the cursor's screen
		/// position.
		/// </summary>
		private void BaselineStatisticsTreeList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, popupMenuBaselineStatisticsTreeList, Control.MousePosition);
		}

		private void ucBaselineStatisticsTreeList_KeyDown(object sender, KeyEventArgs e)
		{
			// The Apps keyboard key has no pointer position, so the menu is anchored at the
			// control's top-left corner in screen coordinates.
			if (e.KeyCode == Keys.Apps)
			{
				TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, popupMenuBaselineStatisticsTreeList, this.PointToScreen(new System.Drawing.Point(0, 0)));
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container's components before the base control cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tree, its three columns and the popup bar manager, using appearance values
		/// from resources. The column FieldNames "Statistics Name", "Value" and "Per Execution
		/// Value" are the keys that ClearNode and UpdateTreeListNode write to. The value column
		/// uses the read-only memo repository item as its editor. Mouse, key and custom-draw
		/// handlers are wired here as well.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucBaselineStatisticsTreeList));
			this.BaselineStatisticsTreeList = new DevExpressTreeList();
			this.StatNameColumn = new TreeListColumn();
			this.StatValueColumn = new TreeListColumn();
			this.repmemDescription = new RepositoryItemMemoEdit();
			this.StatValuePerExecution = new TreeListColumn();
			this.popupMenuBaselineStatisticsTreeList = new PopupMenu();
			this.barManagerBaselineStatisticsTreeList = new BarManager();
			this.barDockControlTop = new BarDockControl();
			this.barDockControlBottom = new BarDockControl();
			this.barDockControlLeft = new BarDockControl();
			this.barDockControlRight = new BarDockControl();
			((ISupportInitialize)(this.BaselineStatisticsTreeList)).BeginInit();
			((ISupportInitialize)(this.repmemDescription)).BeginInit();
			((ISupportInitialize)(this.popupMenuBaselineStatisticsTreeList)).BeginInit();
			((ISupportInitialize)(this.barManagerBaselineStatisticsTreeList)).BeginInit();
			this.SuspendLayout();
			// 
			// BaselineStatisticsTreeList
			// 
			this.BaselineStatisticsTreeList.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Empty.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.Empty.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.EvenRow.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.EvenRow.Font = ((System.Drawing.Font)(resources.GetObject("BaselineStatisticsTreeList.Appearance.EvenRow.Font")));
			this.BaselineStatisticsTreeList.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.EvenRow.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.EvenRow.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.EvenRow.Options.UseFont = true;
			this.BaselineStatisticsTreeList.Appearance.EvenRow.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FocusedCell.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FocusedCell.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.FocusedCell.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.FocusedCell.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FocusedRow.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.Font = ((System.Drawing.Font)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FocusedRow.Font")));
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FocusedRow.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.Options.UseFont = true;
			this.BaselineStatisticsTreeList.Appearance.FocusedRow.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FooterPanel.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FooterPanel.BackColor2")));
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FooterPanel.BorderColor")));
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FooterPanel.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BaselineStatisticsTreeList.Appearance.FooterPanel.GradientMode")));
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.Options.UseBorderColor = true;
			this.BaselineStatisticsTreeList.Appearance.FooterPanel.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupButton.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupButton.BorderColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupButton.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupButton.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupButton.Options.UseBorderColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupButton.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupFooter.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupFooter.BorderColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.GroupFooter.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.Options.UseBorderColor = true;
			this.BaselineStatisticsTreeList.Appearance.GroupFooter.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HeaderPanel.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HeaderPanel.BackColor2")));
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HeaderPanel.BorderColor")));
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HeaderPanel.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HeaderPanel.GradientMode")));
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.Options.UseBorderColor = true;
			this.BaselineStatisticsTreeList.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HideSelectionRow.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HideSelectionRow.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.HorzLine.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.HorzLine.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.OddRow.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.OddRow.Font = ((System.Drawing.Font)(resources.GetObject("BaselineStatisticsTreeList.Appearance.OddRow.Font")));
			this.BaselineStatisticsTreeList.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.OddRow.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.OddRow.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.OddRow.Options.UseFont = true;
			this.BaselineStatisticsTreeList.Appearance.OddRow.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Preview.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Preview.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.Preview.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.Preview.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Row.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Row.Font")));
			this.BaselineStatisticsTreeList.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.Row.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.Row.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.Row.Options.UseFont = true;
			this.BaselineStatisticsTreeList.Appearance.Row.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.SelectedRow.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.SelectedRow.ForeColor")));
			this.BaselineStatisticsTreeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.SelectedRow.Options.UseForeColor = true;
			this.BaselineStatisticsTreeList.Appearance.TreeLine.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.TreeLine.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.TreeLine.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("BaselineStatisticsTreeList.Appearance.VertLine.BackColor")));
			this.BaselineStatisticsTreeList.Appearance.VertLine.Options.UseBackColor = true;
			this.BaselineStatisticsTreeList.Columns.AddRange(new TreeListColumn[] {
				this.StatNameColumn,
				this.StatValueColumn,
				this.StatValuePerExecution});
			resources.ApplyResources(this.BaselineStatisticsTreeList, "BaselineStatisticsTreeList");
			this.BaselineStatisticsTreeList.Name = "BaselineStatisticsTreeList";
			this.BaselineStatisticsTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.BaselineStatisticsTreeList.OptionsView.EnableAppearanceEvenRow = true;
			this.BaselineStatisticsTreeList.OptionsView.EnableAppearanceOddRow = true;
			this.BaselineStatisticsTreeList.PopupMenu = this.popupMenuBaselineStatisticsTreeList;
			this.BaselineStatisticsTreeList.RepositoryItems.AddRange(new RepositoryItem[] {
				this.repmemDescription});
			this.BaselineStatisticsTreeList.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.BaselineStatisticsTreeList_CustomDrawNodeCell);
			this.BaselineStatisticsTreeList.MouseDown += new MouseEventHandler(this.BaselineStatisticsTreeList_MouseDown);
			// 
			// StatNameColumn
			// 
			resources.ApplyResources(this.StatNameColumn, "StatNameColumn");
			this.StatNameColumn.FieldName = "Statistics Name";
			this.StatNameColumn.Name = "StatNameColumn";
			this.StatNameColumn.OptionsColumn.AllowEdit = false;
			this.StatNameColumn.OptionsColumn.AllowMove = false;
			this.StatNameColumn.OptionsColumn.AllowSort = false;
			this.StatNameColumn.OptionsColumn.ReadOnly = true;
			// 
			// StatValueColumn
			// 
			this.StatValueColumn.AppearanceCell.Options.UseTextOptions = true;
			this.StatValueColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			resources.ApplyResources(this.StatValueColumn, "StatValueColumn");
			this.StatValueColumn.ColumnEdit = this.repmemDescription;
			this.StatValueColumn.FieldName = "Value";
			this.StatValueColumn.Name = "StatValueColumn";
			this.StatValueColumn.OptionsColumn.AllowEdit = false;
			this.StatValueColumn.OptionsColumn.AllowMove = false;
			this.StatValueColumn.OptionsColumn.AllowSort = false;
			this.StatValueColumn.OptionsColumn.ReadOnly = true;
			// 
			// repmemDescription
			// 
			this.repmemDescription.Appearance.Options.UseTextOptions = true;
			this.repmemDescription.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			this.repmemDescription.Name = "repmemDescription";
			this.repmemDescription.ReadOnly = true;
			// 
			// StatValuePerExecution
			// 
			this.StatValuePerExecution.AppearanceCell.Options.UseTextOptions = true;
			this.StatValuePerExecution.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			resources.ApplyResources(this.StatValuePerExecution, "StatValuePerExecution");
			this.StatValuePerExecution.FieldName = "Per Execution Value";
			this.StatValuePerExecution.Name = "StatValuePerExecution";
			this.StatValuePerExecution.OptionsColumn.AllowEdit = false;
			this.StatValuePerExecution.OptionsColumn.AllowMove = false;
			this.StatValuePerExecution.OptionsColumn.AllowSort = false;
			this.StatValuePerExecution.OptionsColumn.ReadOnly = true;
			// 
			// popupMenuBaselineStatisticsTreeList
			// 
			this.popupMenuBaselineStatisticsTreeList.Manager = this.barManagerBaselineStatisticsTreeList;
			this.popupMenuBaselineStatisticsTreeList.Name = "popupMenuBaselineStatisticsTreeList";
			// 
			// barManagerBaselineStatisticsTreeList
			// 
			this.barManagerBaselineStatisticsTreeList.DockControls.Add(this.barDockControlTop);
			this.barManagerBaselineStatisticsTreeList.DockControls.Add(this.barDockControlBottom);
			this.barManagerBaselineStatisticsTreeList.DockControls.Add(this.barDockControlLeft);
			this.barManagerBaselineStatisticsTreeList.DockControls.Add(this.barDockControlRight);
			this.barManagerBaselineStatisticsTreeList.Form = this;
			this.barManagerBaselineStatisticsTreeList.MaxItemId = 0;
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
			// ucBaselineStatisticsTreeList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.BaselineStatisticsTreeList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "ucBaselineStatisticsTreeList";
			this.KeyDown += new KeyEventHandler(this.ucBaselineStatisticsTreeList_KeyDown);
			((ISupportInitialize)(this.BaselineStatisticsTreeList)).EndInit();
			((ISupportInitialize)(this.repmemDescription)).EndInit();
			((ISupportInitialize)(this.popupMenuBaselineStatisticsTreeList)).EndInit();
			((ISupportInitialize)(this.barManagerBaselineStatisticsTreeList)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
