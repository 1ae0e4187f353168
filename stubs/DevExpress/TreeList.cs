// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The tree list of DevExpress.XtraTreeList, shown by a DataGridView whose rows are the visible
// nodes: nodes with one value per column (GetValue/SetValue), the focused node and column,
// in-place editing of cells through the columns' repository items (check box, combo box, text),
// and the events FocusedNodeChanged, BeforeFocusNode, BeforeExpand, CellValueChanging, CellValueChanged,
// CustomDrawNodeCell and PopupMenuShowing. Child nodes are indented under their parent and
// expand on a double click. Appearance settings are kept as plain values and change nothing on
// screen. Also ImageLocation (DevExpress.XtraEditors), RepositoryItemCollection
// (DevExpress.XtraEditors.Repository) and the tree list's base EditorContainer
// (DevExpress.XtraEditors.Container), which the tree list and its callers name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The repository items a control keeps for its in-place editors.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];

        public int Add(RepositoryItem item) => List.Contains(item) ? List.IndexOf(item) : List.Add(item);

        /// <summary>Makes, adds and returns an item of the editor named ("TextEdit", "CheckEdit").</summary>
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item;
            switch (editorName)
            {
                case "TextEdit": item = new RepositoryItemTextEdit(); break;
                case "CheckEdit": item = new RepositoryItemCheckEdit(); break;
                default: throw new ArgumentException("No repository item for the editor " + editorName + ".", nameof(editorName));
            }
            Add(item);
            return item;
        }

        public void AddRange(RepositoryItem[] items)
        {
            if (items == null) return;
            foreach (RepositoryItem item in items) Add(item);
        }

        public void Remove(RepositoryItem item) => List.Remove(item);

        public bool Contains(RepositoryItem item) => List.Contains(item);

        public int IndexOf(RepositoryItem item) => List.IndexOf(item);
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>A control whose cells are edited in place by repository items (the tree list).</summary>
    public class EditorContainer : Control
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node of a tree list: one value per column (by the column's AbsoluteIndex), the child
    /// nodes, and whether they are shown. The part with Tag is in Utils.cs.
    /// </summary>
    public partial class TreeListNode
    {
        private object[] values = new object[0];
        private bool expanded;

        internal TreeListNode(int id, TreeList treeList, TreeListNode parentNode)
        {
            Id = id;
            TreeList = treeList;
            ParentNode = parentNode;
            Nodes = new TreeListNodes(treeList, this);
        }

        /// <summary>Unique within the tree list, given in the order the nodes were made.</summary>
        public int Id { get; }

        /// <summary>The tree list that holds the node; null once the node has been deleted.</summary>
        public TreeList TreeList { get; internal set; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        private bool hasChildren;

        /// <summary>Whether the node shows an expand button: it has child nodes, or was told it has (set before they are loaded).</summary>
        public bool HasChildren
        {
            get => Nodes.Count > 0 || hasChildren;
            set => hasChildren = value;
        }

        /// <summary>0 for a node at the root.</summary>
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        /// <summary>The position among its parent's (or the root's) nodes.</summary>
        public int Index
        {
            get
            {
                if (TreeList == null) return -1;
                TreeListNodes owner = ParentNode != null ? ParentNode.Nodes : TreeList.Nodes;
                return owner.IndexOf(this);
            }
        }

        /// <summary>Whether the child nodes are shown; false for a new node.</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                if (value && TreeList != null && !TreeList.RaiseBeforeExpand(this)) return;
                expanded = value;
                TreeList?.OnNodeExpandedChanged(this);
            }
        }

        /// <summary>Whether this is the focused node; setting it true focuses the node.</summary>
        public bool Focused
        {
            get => TreeList != null && TreeList.FocusedNode == this;
            set
            {
                if (value && TreeList != null) TreeList.FocusedNode = this;
            }
        }

        public object this[object columnID]
        {
            get => GetValue(columnID);
            set => SetValue(columnID, value);
        }

        /// <summary>
        /// The value of a column given as a TreeListColumn, its absolute index, or its field name
        /// (or name); null for a column the tree list does not have.
        /// </summary>
        public object GetValue(object columnID)
        {
            int index = TreeList != null ? TreeList.ColumnIndexOf(columnID) : (columnID is int i ? i : -1);
            return index >= 0 && index < values.Length ? values[index] : null;
        }

        /// <summary>Sets a column's value (see GetValue) and shows it; no event is raised.</summary>
        public void SetValue(object columnID, object value)
        {
            int index = TreeList != null ? TreeList.ColumnIndexOf(columnID) : (columnID is int i ? i : -1);
            if (index < 0) return;
            SetValueCore(index, value);
            TreeList?.ShowNodeValue(this, index);
        }

        /// <summary>The text the column shows for the node's value.</summary>
        public string GetDisplayText(object columnID)
        {
            if (TreeList == null) return Convert.ToString(GetValue(columnID), CultureInfo.CurrentCulture);
            TreeListColumn column = TreeList.ColumnOf(columnID);
            return column != null ? TreeList.GetDisplayText(this, column) : "";
        }

        internal void SetValueCore(int index, object value)
        {
            if (index >= values.Length) Array.Resize(ref values, index + 1);
            values[index] = value;
        }

        internal void SetValues(object nodeData)
        {
            if (nodeData is object[] array)
            {
                values = (object[])array.Clone();
            }
            else if (nodeData is IList list)
            {
                values = new object[list.Count];
                list.CopyTo(values, 0);
            }
            else if (nodeData != null)
            {
                values = new object[] { nodeData };
            }
        }

        // Expands without telling the tree list (it rebuilds its rows itself).
        internal void SetExpandedSilently() => expanded = true;

        /// <summary>The row of the DataGridView that shows the node, -1 while it is hidden.</summary>
        internal int RowIndex = -1;

        public int ImageIndex { get; set; } = -1;
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;

        /// <summary>Whether the node lies (at any depth) under aParent.</summary>
        public bool HasAsParent(TreeListNode aParent)
        {
            for (TreeListNode parent = ParentNode; parent != null; parent = parent.ParentNode)
                if (parent == aParent) return true;
            return false;
        }
    }

    /// <summary>The child nodes of a node, or the root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public int Count => list.Count;

        public TreeListNode this[int index] => list[index];

        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;

        public TreeListNode LastNode => list.Count > 0 ? list[list.Count - 1] : null;

        public int IndexOf(TreeListNode node) => list.IndexOf(node);

        public bool Contains(TreeListNode node) => list.Contains(node);

        /// <summary>Adds a node with the given values (an object array in column order).</summary>
        public TreeListNode Add(object nodeData) => TreeList.AppendNode(nodeData, ParentNode);

        public void Remove(TreeListNode node)
        {
            if (list.Contains(node)) TreeList.DeleteNode(node);
        }

        public void Clear()
        {
            if (ParentNode == null)
            {
                TreeList.ClearNodes();
                return;
            }
            TreeList.BeginUpdate();
            try
            {
                while (list.Count > 0) TreeList.DeleteNode(list[list.Count - 1]);
            }
            finally
            {
                TreeList.EndUpdate();
            }
        }

        internal void AddCore(TreeListNode node) => list.Add(node);

        internal void RemoveCore(TreeListNode node) => list.Remove(node);

        internal void ClearCore() => list.Clear();

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>What the user may do with a column.</summary>
    public class TreeListOptionsColumn
    {
        private readonly Action changed;
        private bool allowEdit = true;
        private bool readOnly;

        internal TreeListOptionsColumn(Action changed) { this.changed = changed; }

        /// <summary>False keeps the column's cells from being edited.</summary>
        public bool AllowEdit
        {
            get => allowEdit;
            set { if (allowEdit != value) { allowEdit = value; changed(); } }
        }

        /// <summary>True lets the editor open but refuses every change.</summary>
        public bool ReadOnly
        {
            get => readOnly;
            set { if (readOnly != value) { readOnly = value; changed(); } }
        }

        public bool AllowSort { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>
    /// A column of a tree list: its caption, the position among the shown columns (VisibleIndex;
    /// -1 hides it, as for a new column), its width and the repository item that shows and edits
    /// its cells (ColumnEdit; none means text).
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class TreeListColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private RepositoryItem columnEdit;
        private int visibleIndex = -1;
        private int width = 75;
        private int minWidth = 20;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn(OnChanged);
        }

        public string Name { get; set; } = "";

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? ""; }
        }

        public string Caption
        {
            get => caption;
            set { value = value ?? ""; if (caption != value) { caption = value; OnChanged(); } }
        }

        /// <summary>The in-place editor of the column's cells; null edits them as text.</summary>
        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { if (!ReferenceEquals(columnEdit, value)) { columnEdit = value; OnChanged(); } }
        }

        /// <summary>The position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (value < -1) value = -1;
                if (visibleIndex != value) { visibleIndex = value; OnChanged(); }
            }
        }

        /// <summary>Setting true shows a hidden column after the shown ones.</summary>
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (TreeList != null ? TreeList.Columns.VisibleCount : 0) : -1;
            }
        }

        public int Width
        {
            get => width;
            set { value = Math.Max(value, 1); if (width != value) { width = value; OnChanged(); } }
        }

        public int MinWidth
        {
            get => minWidth;
            set { value = Math.Max(value, 1); if (minWidth != value) { minWidth = value; OnChanged(); } }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsColumn OptionsColumn { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FormatInfo Format { get; } = new FormatInfo();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        /// <summary>The position in the tree list's Columns; a node's values are kept in this order.</summary>
        public int AbsoluteIndex => TreeList != null ? TreeList.Columns.IndexOf(this) : -1;

        public TreeList TreeList { get; internal set; }

        public object Tag { get; set; }

        /// <summary>The caption, or the field name when there is none.</summary>
        public string GetCaption() => caption.Length > 0 ? caption : fieldName;

        public override string ToString() => GetCaption();

        private void OnChanged() => TreeList?.OnColumnChanged(this);
    }

    public class TreeListColumnCollection : CollectionBase
    {
        internal TreeListColumnCollection(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }

        public TreeListColumn this[int index] => (TreeListColumn)List[index];

        /// <summary>The column with this field name (or else this name); null if none.</summary>
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public int VisibleCount
        {
            get
            {
                int count = 0;
                foreach (TreeListColumn column in List) if (column.VisibleIndex >= 0) count++;
                return count;
            }
        }

        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }

        public int Add(TreeListColumn column) => List.Contains(column) ? List.IndexOf(column) : List.Add(column);

        public void AddRange(TreeListColumn[] columns)
        {
            if (columns == null) return;
            TreeList.BeginUpdate();
            try
            {
                foreach (TreeListColumn column in columns) Add(column);
            }
            finally
            {
                TreeList.EndUpdate();
            }
        }

        /// <summary>Adds a shown column for the field, captioned with its name.</summary>
        public TreeListColumn AddField(string fieldName)
        {
            var column = new TreeListColumn { FieldName = fieldName, Caption = fieldName };
            Add(column);
            column.VisibleIndex = VisibleCount;
            return column;
        }

        public TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn column in List) if (column.FieldName == fieldName) return column;
            return null;
        }

        public TreeListColumn ColumnByName(string name)
        {
            foreach (TreeListColumn column in List) if (column.Name == name) return column;
            return null;
        }

        public void Remove(TreeListColumn column) => List.Remove(column);

        public int IndexOf(TreeListColumn column) => List.IndexOf(column);

        public bool Contains(TreeListColumn column) => List.Contains(column);

        protected override void OnInsertComplete(int index, object value)
        {
            ((TreeListColumn)value).TreeList = TreeList;
            TreeList.OnColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TreeListColumn)value).TreeList = null;
            TreeList.OnColumnsChanged();
        }

        protected override void OnClear()
        {
            foreach (TreeListColumn column in List) column.TreeList = null;
        }

        protected override void OnClearComplete() => TreeList.OnColumnsChanged();
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>The looks of the parts of a tree list (kept, not drawn).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeListAppearanceCollection
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject Empty { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject EvenRow { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject GroupButton { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject HorzLine { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject OddRow { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject Preview { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject Row { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject TreeLine { get; } = new AppearanceObject();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>What the tree list shows. ShowIndicator, ShowColumns, ShowHorzLines, ShowVertLines and AutoWidth apply.</summary>
    public class TreeListOptionsView
    {
        private readonly Action changed;
        private bool showIndicator = true;
        private bool showColumns = true;
        private bool showHorzLines = true;
        private bool showVertLines = true;
        private bool showRoot = true;
        private bool autoWidth = true;

        internal TreeListOptionsView(Action changed) { this.changed = changed; }

        /// <summary>The row header column at the left.</summary>
        public bool ShowIndicator { get => showIndicator; set { if (showIndicator != value) { showIndicator = value; changed(); } } }

        /// <summary>The column headers.</summary>
        public bool ShowColumns { get => showColumns; set { if (showColumns != value) { showColumns = value; changed(); } } }

        public bool ShowHorzLines { get => showHorzLines; set { if (showHorzLines != value) { showHorzLines = value; changed(); } } }

        public bool ShowVertLines { get => showVertLines; set { if (showVertLines != value) { showVertLines = value; changed(); } } }

        /// <summary>Whether root nodes get room for an expand button; child nodes always do.</summary>
        public bool ShowRoot { get => showRoot; set { if (showRoot != value) { showRoot = value; changed(); } } }

        /// <summary>True stretches the columns over the width, in proportion to their Width.</summary>
        public bool AutoWidth { get => autoWidth; set { if (autoWidth != value) { autoWidth = value; changed(); } } }

        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowButtons { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowSummaryFooter { get; set; }

        public bool ShowPreview { get; set; }
    }

    public class TreeListOptionsBehavior
    {
        private readonly Action changed;
        private bool editable = true;

        internal TreeListOptionsBehavior(Action changed) { this.changed = changed; }

        /// <summary>False makes every cell read-only.</summary>
        public bool Editable { get => editable; set { if (editable != value) { editable = value; changed(); } } }

        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;

        // Kept without effect.
        public bool AutoChangeParent { get; set; } = true;
        public bool AutoMoveRowFocus { get; set; }
        public bool AutoNodeHeight { get; set; } = true;
        public bool ExpandNodeOnDrag { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
        public bool InvertSelection { get; set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; }
    }

    /// <summary>Raised after the focus moved from OldNode to Node (either may be null).</summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }

        public TreeListNode OldNode { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Raised before the focus moves to Node; CanFocus false keeps it on OldNode.</summary>
    public class BeforeFocusNodeEventArgs : NodeEventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
            CanFocus = true;
        }

        public TreeListNode OldNode { get; }
        public bool CanFocus { get; set; }
    }

    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);

    /// <summary>Raised before Node's children are shown; CanExpand false keeps it collapsed.</summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node) { CanExpand = true; }

        public bool CanExpand { get; set; }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>A cell's value that the user set: before (CellValueChanging) and after (CellValueChanged) it is stored.</summary>
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListColumn column, TreeListNode node, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>
    /// Raised before a cell is drawn. A handler may change CellText or the Appearance colours, or
    /// draw the cell itself on Graphics within Bounds and set Handled.
    /// </summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object cellValue, string cellText)
        {
            Graphics = graphics;
            Bounds = bounds;
            Appearance = appearance;
            Node = node;
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public enum HitInfoType { None, Empty, Cell, Column, RowIndicator, Button }

    /// <summary>What lies at a point of the tree list.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(HitInfoType hitInfoType, TreeListNode node, TreeListColumn column, Point mousePoint)
        {
            HitInfoType = hitInfoType;
            Node = node;
            Column = column;
            MousePoint = mousePoint;
        }

        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public Point MousePoint { get; }
        public bool InRow => Node != null;
        public bool InRowCell => HitInfoType == HitInfoType.Cell && Node != null && Column != null;
    }

    /// <summary>
    /// Raised on a right click before the tree list's own menu would open; the stand-in has none,
    /// so Allow only tells the handler's wish.
    /// </summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(Point point, TreeListHitInfo hitInfo)
        {
            Point = point;
            HitInfo = hitInfo;
        }

        public Point Point { get; }
        public TreeListHitInfo HitInfo { get; }
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>
    /// A list of nodes in columns. Nodes are added with AppendNode (values in column order) and
    /// their values read and set with GetValue/SetValue. A click or the arrow keys move the focused
    /// node (BeforeFocusNode may refuse, FocusedNodeChanged follows). A cell whose column and tree
    /// list are editable is edited in place: a check box column (ColumnEdit a
    /// RepositoryItemCheckEdit) toggles on a click or Space; a combo box column shows the item's
    /// Items; other columns are edited as text, after a click on the focused cell, F2 or typing.
    /// Each change the user makes raises the column's ColumnEdit.EditValueChanging first (Cancel
    /// takes it back), and the stored value raises CellValueChanging and CellValueChanged. The
    /// same can be done from code: FocusedNode, FocusedColumn, ShowEditor, EditingValue,
    /// PostEditor, CloseEditor and HideEditor.
    /// </summary>
    public class TreeList : DevExpress.XtraEditors.Container.EditorContainer, ISupportInitialize
    {
        private const int Indent = 16;

        private readonly TreeListGrid grid;
        private readonly List<TreeListNode> visibleNodes = new List<TreeListNode>();
        private TreeListNode focusedNode;
        private TreeListColumn focusedColumn;
        private int nextNodeId;
        private int updateCount;
        private bool rowsDirty;
        private bool columnsDirty;
        private int syncing;
        private BorderStyles borderStyle = BorderStyles.Default;

        // The cell being edited in place, and the value its editor holds.
        private TreeListNode editorNode;
        private TreeListColumn editorColumn;
        private object editorValue;
        private Control editorControl;
        private bool editorUpdating;
        private bool editorActive;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            OptionsView = new TreeListOptionsView(ApplyOptions);
            OptionsBehavior = new TreeListOptionsBehavior(ApplyOptions);
            grid = new TreeListGrid(this) { Dock = DockStyle.Fill };
            // The grid binds to nothing. With a binding context of its own it is not rebound (an
            // end of the edit and a jump to the first cell, under Mono) when the form creates its
            // context, which happens the first time a combo box cell lists its items.
            grid.BindingContext = new BindingContext();
            Controls.Add(grid);
            HookGrid();
            Size = new Size(200, 150);
            ApplyOptions();
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListColumnCollection Columns { get; }

        /// <summary>The root nodes.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNodes Nodes { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsView OptionsView { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsBehavior OptionsBehavior { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        /// <summary>NoBorder removes the frame; every other style shows a single line.</summary>
        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                grid.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        /// <summary>The name of the field holding a node's image index (kept; no images are shown).</summary>
        public string ImageIndexFieldName { get; set; } = "";

        /// <summary>
        /// The node that has the focus; null when there are no nodes. Setting it raises
        /// BeforeFocusNode (which may refuse) and FocusedNodeChanged.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (value != null && value.TreeList != this) return;
                MoveFocus(value, true);
            }
        }

        /// <summary>The column of the focused cell: the first shown column until another is chosen.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListColumn FocusedColumn
        {
            get
            {
                if (focusedColumn != null && focusedColumn.TreeList == this && focusedColumn.VisibleIndex >= 0) return focusedColumn;
                List<TreeListColumn> shown = ShownColumns();
                return shown.Count > 0 ? shown[0] : null;
            }
            set
            {
                if (value != null && value.TreeList != this) return;
                if (editorActive && value != focusedColumn) CloseEditor();
                focusedColumn = value;
                SyncGridFocus();
            }
        }

        /// <summary>The control editing the focused cell, or null when no editor is open.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control ActiveEditor => editorActive ? editorControl : null;

        /// <summary>
        /// The value of the open in-place editor. Setting it is what the user's change would be:
        /// the column's ColumnEdit.EditValueChanging is raised and may refuse it. A check box
        /// editor stores the value at once; other editors store it on PostEditor or CloseEditor.
        /// Setting it while no editor is open opens one on the focused cell.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditingValue
        {
            get => editorActive ? editorValue : (focusedNode != null && FocusedColumn != null ? focusedNode.GetValue(FocusedColumn) : null);
            set
            {
                if (!editorActive && !ShowEditorCore()) return;
                if (editorControl == null)
                {
                    if (TryEditorChange(value)) StoreUserValue(editorNode, editorColumn, ToNodeValue(editorColumn, value));
                    return;
                }
                editorUpdating = true;
                try
                {
                    if (!TryEditorChange(value)) return;
                    ShowInEditor(value);
                }
                finally
                {
                    editorUpdating = false;
                }
                if (editorColumn.ColumnEdit is RepositoryItemComboBox) PostEditor();
            }
        }

        [Browsable(false)]
        public bool IsLoading => updateCount > 0;

        #endregion

        #region Nodes

        /// <summary>
        /// Adds a node under the node with Id parentNodeId (-1 or an unknown Id: at the root) with
        /// the given values, an object array in column order. The first node of an empty list
        /// becomes the focused node.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId < 0 ? null : FindNodeByID(parentNodeId));

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            if (parentNode != null && parentNode.TreeList != this) parentNode = null;
            var node = new TreeListNode(nextNodeId++, this, parentNode);
            node.SetValues(nodeData);
            (parentNode != null ? parentNode.Nodes : Nodes).AddCore(node);
            InvalidateRows();
            if (focusedNode == null) MoveFocus(node, true);
            return node;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = AppendNode(nodeData, parentNode);
            node.Tag = tag;
            return node;
        }

        /// <summary>
        /// Removes the node and its children. When it held the focus, the focus moves to the next
        /// node shown, else the previous one, else the parent (no BeforeFocusNode).
        /// </summary>
        public void DeleteNode(TreeListNode node)
        {
            if (node == null || node.TreeList != this) return;
            if (editorActive && (editorNode == node || IsAncestor(node, editorNode))) HideEditor();
            TreeListNode newFocus = focusedNode;
            if (focusedNode == node || IsAncestor(node, focusedNode))
            {
                EnsureRows();
                int index = visibleNodes.IndexOf(node);
                newFocus = null;
                for (int i = index + 1; i < visibleNodes.Count && newFocus == null; i++)
                    if (!IsAncestor(node, visibleNodes[i])) newFocus = visibleNodes[i];
                if (newFocus == null && index > 0) newFocus = visibleNodes[index - 1];
                if (newFocus == null) newFocus = node.ParentNode;
            }
            (node.ParentNode != null ? node.ParentNode.Nodes : Nodes).RemoveCore(node);
            Detach(node);
            InvalidateRows();
            if (newFocus != focusedNode) MoveFocus(newFocus, false);
        }

        /// <summary>Removes every node; the focused node becomes null.</summary>
        public void ClearNodes()
        {
            if (editorActive) HideEditor();
            foreach (TreeListNode node in Nodes) Detach(node);
            Nodes.ClearCore();
            InvalidateRows();
            if (focusedNode != null) MoveFocus(null, false);
        }

        public TreeListNode FindNodeByID(int nodeID)
        {
            foreach (TreeListNode node in AllNodes(Nodes)) if (node.Id == nodeID) return node;
            return null;
        }

        /// <summary>The node with the value in the column (see TreeListNode.GetValue), or null.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            foreach (TreeListNode node in AllNodes(Nodes)) if (Equals(node.GetValue(fieldName), cellValue)) return node;
            return null;
        }

        public void ExpandAll() => SetExpandedAll(true);

        public void CollapseAll() => SetExpandedAll(false);

        public string GetDisplayText(TreeListNode node, TreeListColumn column)
        {
            object value = node.GetValue(column);
            if (column.ColumnEdit is RepositoryItemCheckEdit check)
            {
                // The item's display texts, or else the value's own ("True", "False").
                bool isChecked = Equals(value, check.ValueChecked) || (value is bool b && b);
                string text = isChecked ? check.DisplayValueChecked : check.DisplayValueUnchecked;
                return !string.IsNullOrEmpty(text) ? text : Convert.ToString(isChecked ? check.ValueChecked : check.ValueUnchecked, CultureInfo.CurrentCulture);
            }
            if (!string.IsNullOrEmpty(column.Format.FormatString)) return column.Format.GetDisplayText(value);
            if (column.ColumnEdit != null) return column.ColumnEdit.DisplayFormat.GetDisplayText(value);
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>What lies at a point given in the tree list's client coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            Point inGrid = new Point(point.X - grid.Left, point.Y - grid.Top);
            DataGridView.HitTestInfo hit = grid.HitTest(inGrid.X, inGrid.Y);
            TreeListNode node = hit.RowIndex >= 0 ? NodeOfRow(hit.RowIndex) : null;
            TreeListColumn column = hit.ColumnIndex >= 0 ? grid.Columns[hit.ColumnIndex].Tag as TreeListColumn : null;
            HitInfoType type;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: type = IsOnButton(node, hit.ColumnIndex, inGrid) ? HitInfoType.Button : HitInfoType.Cell; break;
                case DataGridViewHitTestType.ColumnHeader: type = HitInfoType.Column; break;
                case DataGridViewHitTestType.RowHeader: type = HitInfoType.RowIndicator; break;
                case DataGridViewHitTestType.None: type = ClientRectangle.Contains(point) ? HitInfoType.Empty : HitInfoType.None; break;
                default: type = HitInfoType.None; break;
            }
            return new TreeListHitInfo(type, node, column, point);
        }

        #endregion

        #region Export

        /// <summary>Writes the shown columns of every node as tab-separated lines, headed by the captions.</summary>
        public void ExportToText(string fileName)
        {
            List<TreeListColumn> shown = ShownColumns();
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", shown.ConvertAll(c => c.GetCaption())));
            foreach (TreeListNode node in AllNodes(Nodes))
                text.AppendLine(new string(' ', node.Level * 2) + string.Join("\t", shown.ConvertAll(c => GetDisplayText(node, c))));
            File.WriteAllText(fileName, text.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the shown columns of every node as an HTML table.</summary>
        public void ExportToHtml(string fileName)
        {
            List<TreeListColumn> shown = ShownColumns();
            var html = new StringBuilder();
            html.AppendLine("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
            html.Append("<tr>");
            foreach (TreeListColumn column in shown) html.Append("<th>").Append(WebUtility.HtmlEncode(column.GetCaption())).Append("</th>");
            html.AppendLine("</tr>");
            foreach (TreeListNode node in AllNodes(Nodes))
            {
                html.Append("<tr>");
                for (int i = 0; i < shown.Count; i++)
                {
                    html.Append(i == 0 && node.Level > 0 ? "<td style=\"padding-left:" + (node.Level * Indent) + "px\">" : "<td>");
                    html.Append(WebUtility.HtmlEncode(GetDisplayText(node, shown[i]))).Append("</td>");
                }
                html.AppendLine("</tr>");
            }
            html.AppendLine("</table></body></html>");
            File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the nodes as nested Node elements, each with one element per shown column.</summary>
        public void ExportToXml(string fileName)
        {
            List<TreeListColumn> shown = ShownColumns();
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("TreeList");
                foreach (TreeListNode node in Nodes) WriteNodeXml(writer, node, shown);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private void WriteNodeXml(XmlWriter writer, TreeListNode node, List<TreeListColumn> shown)
        {
            writer.WriteStartElement("Node");
            foreach (TreeListColumn column in shown)
            {
                writer.WriteStartElement("Column");
                writer.WriteAttributeString("Name", column.FieldName.Length > 0 ? column.FieldName : column.Name);
                writer.WriteString(GetDisplayText(node, column));
                writer.WriteEndElement();
            }
            foreach (TreeListNode child in node.Nodes) WriteNodeXml(writer, child, shown);
            writer.WriteEndElement();
        }

        #endregion

        #region Update batches

        public void BeginUpdate() => updateCount++;

        /// <summary>Shows what changed since BeginUpdate.</summary>
        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) Refresh();
        }

        /// <summary>Starts adding many nodes; the list is shown again at EndUnboundLoad.</summary>
        public void BeginUnboundLoad() => BeginUpdate();

        public void EndUnboundLoad() => EndUpdate();

        public void BeginInit() => BeginUpdate();

        public void EndInit() => EndUpdate();

        /// <summary>Builds the shown columns and rows again where they changed.</summary>
        public override void Refresh()
        {
            if (updateCount == 0)
            {
                EnsureRows();
                SyncGridFocus();
            }
            base.Refresh();
        }

        #endregion

        #region Editor

        /// <summary>Opens the in-place editor on the focused cell; nothing when it cannot be edited.</summary>
        public void ShowEditor() => ShowEditorCore();

        /// <summary>Stores the open editor's value in the node; the editor stays open.</summary>
        public void PostEditor()
        {
            if (!editorActive) return;
            if (editorControl != null && grid.IsCurrentCellInEditMode)
            {
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                StoreUserValue(editorNode, editorColumn, ToNodeValue(editorColumn, editorValue));
            }
        }

        /// <summary>Stores the open editor's value and closes it.</summary>
        public void CloseEditor()
        {
            if (!editorActive) return;
            PostEditor();
            if (grid.IsCurrentCellInEditMode) grid.EndEdit();
            EndEditorState();
        }

        /// <summary>Closes the open editor without storing its value.</summary>
        public void HideEditor()
        {
            if (!editorActive) return;
            if (grid.IsCurrentCellInEditMode)
            {
                grid.CancelEdit();
                grid.EndEdit();
            }
            EndEditorState();
            if (editorNode != null) ShowNodeValues(editorNode);
        }

        /// <summary>
        /// Escape: the column's handlers hear the editor's value go back to the node's, as they
        /// heard it change, and the editor closes without storing.
        /// </summary>
        private void CancelEditor()
        {
            if (editorActive && editorNode != null && !Equals(editorValue, editorNode.GetValue(editorColumn)))
                editorColumn.ColumnEdit?.RaiseEditValueChanging(new ChangingEventArgs(editorValue, editorNode.GetValue(editorColumn)));
            HideEditor();
        }

        private bool ShowEditorCore()
        {
            if (editorActive) return true;
            TreeListNode node = focusedNode;
            TreeListColumn column = FocusedColumn;
            if (node == null || column == null || !CanEdit(column)) return false;
            EnsureRows();
            SyncGridFocus();
            if (column.ColumnEdit is RepositoryItemCheckEdit)
            {
                // The check box has no editor control: its value changes as the box toggles.
                editorNode = node;
                editorColumn = column;
                editorValue = node.GetValue(column);
                editorControl = null;
                editorActive = true;
                return true;
            }
            if (grid.CurrentCell == null) return false;
            return grid.BeginEdit(true) && editorActive;
        }

        private void EndEditorState()
        {
            if (editorControl != null)
            {
                editorControl.KeyDown -= Editor_KeyDown;
                editorControl.TextChanged -= Editor_TextChanged;
                if (editorControl is ComboBox combo)
                {
                    combo.SelectedIndexChanged -= Editor_TextChanged;
                    combo.DropDownClosed -= Editor_ListClosed;
                }
            }
            editorActive = false;
            editorControl = null;
        }

        /// <summary>Asks the column's ColumnEdit whether the editor may take newValue.</summary>
        private bool TryEditorChange(object newValue)
        {
            if (Equals(editorValue, newValue)) return true;
            if (editorColumn.OptionsColumn.ReadOnly || (editorColumn.ColumnEdit != null && editorColumn.ColumnEdit.ReadOnly)) return false;
            var args = new ChangingEventArgs(editorValue, newValue);
            editorColumn.ColumnEdit?.RaiseEditValueChanging(args);
            if (args.Cancel) return false;
            editorValue = args.NewValue;
            return true;
        }

        private void ShowInEditor(object value)
        {
            if (editorControl is ComboBox combo)
            {
                int index = combo.Items.IndexOf(value);
                if (index < 0 && value != null)
                {
                    combo.Items.Add(value);
                    index = combo.Items.Count - 1;
                }
                combo.SelectedIndex = index;
            }
            else if (editorControl != null)
            {
                string text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
                editorControl.Text = text;
                if (editorControl is TextBox box) box.SelectionStart = text.Length;
            }
            if (grid.IsCurrentCellInEditMode) grid.NotifyCurrentCellDirty(true);
        }

        // The user typed or picked in the editor control: ask first, take it back when refused. An
        // item highlighted in an open list is picked as the list closes.
        private void Editor_TextChanged(object sender, EventArgs e)
        {
            if (editorUpdating || !editorActive || (sender is ComboBox open && open.DroppedDown)) return;
            object newValue = sender is ComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList ? combo.SelectedItem : ((Control)sender).Text;
            if (Equals(newValue, editorValue) || (newValue is string s && s == DisplayOf(editorColumn, editorValue))) return;
            editorUpdating = true;
            try
            {
                if (!TryEditorChange(newValue))
                {
                    int caret = sender is TextBox box ? Math.Max(0, box.SelectionStart - 1) : 0;
                    ShowInEditor(editorValue);
                    if (sender is TextBox back) back.SelectionStart = Math.Min(caret, back.TextLength);
                    // A handler's message box took the keys: they go back to the editor (or to the tree
                    // list where the edit ended) as the window's active control, which Mono selects as
                    // the window is active again; the page that holds the tree list would end the edit.
                    BeginInvokeIfCreated(() =>
                    {
                        Control target = editorActive && editorControl != null ? editorControl : grid;
                        Form form = FindForm();
                        if (form != null) form.ActiveControl = target;
                        else target.Focus();
                    });
                }
            }
            finally
            {
                editorUpdating = false;
            }
        }

        // A pick in an open list is a finished choice: it is stored as the list closes. Keys in a
        // closed list change only the editor's value, which Enter stores and Escape drops.
        private void Editor_ListClosed(object sender, EventArgs e)
        {
            object before = editorValue;
            Editor_TextChanged(sender, e);
            if (editorActive && !Equals(before, editorValue)) BeginInvokeIfCreated(PostEditor);
        }

        private bool CanEdit(TreeListColumn column) =>
            OptionsBehavior.Editable && column.OptionsColumn.AllowEdit && column.VisibleIndex >= 0;

        /// <summary>Stores a value the user chose: CellValueChanging, the value, CellValueChanged.</summary>
        private void StoreUserValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node == null || column == null || node.TreeList != this) return;
            object old = node.GetValue(column);
            if (Equals(old, value)) return;
            var args = new CellValueChangedEventArgs(column, node, value);
            CellValueChanging?.Invoke(this, args);
            node.SetValueCore(column.AbsoluteIndex, value);
            ShowNodeValue(node, column.AbsoluteIndex);
            CellValueChanged?.Invoke(this, args);
        }

        /// <summary>The node's form of an editor value: a check box stores ValueChecked or ValueUnchecked.</summary>
        private static object ToNodeValue(TreeListColumn column, object value)
        {
            if (column.ColumnEdit is RepositoryItemCheckEdit check && value is bool b) return b ? check.ValueChecked : check.ValueUnchecked;
            return value;
        }

        private void ToggleCheck(TreeListNode node, TreeListColumn column)
        {
            if (node == null || !(column.ColumnEdit is RepositoryItemCheckEdit check) || !CanEdit(column)) return;
            object old = node.GetValue(column);
            bool isChecked = Equals(old, check.ValueChecked) || (old is bool b && b);
            object newValue = isChecked ? check.ValueUnchecked : check.ValueChecked;
            if (editorActive && editorColumn != column) CloseEditor();
            editorNode = node;
            editorColumn = column;
            editorValue = old;
            editorControl = null;
            if (TryEditorChange(newValue)) StoreUserValue(node, column, editorValue);
            editorActive = false;
        }

        #endregion

        #region Focus

        /// <summary>
        /// Moves the focus to node. With askFirst, BeforeFocusNode may refuse the move (then false).
        /// FocusedNodeChanged follows every move.
        /// </summary>
        private bool MoveFocus(TreeListNode node, bool askFirst)
        {
            if (node == focusedNode) return true;
            if (askFirst && !AllowFocus(node)) return false;
            if (editorActive) CloseEditor();
            TreeListNode old = focusedNode;
            focusedNode = node;
            if (node != null) ExpandParents(node);
            SyncGridFocus();
            Selection.FocusMoved(node, OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            return true;
        }

        private bool AllowFocus(TreeListNode node)
        {
            if (node == null) return true;
            var args = new BeforeFocusNodeEventArgs(focusedNode, node);
            BeforeFocusNode?.Invoke(this, args);
            return args.CanFocus;
        }

        private void ExpandParents(TreeListNode node)
        {
            bool changed = false;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (!parent.Expanded)
                {
                    parent.SetExpandedSilently();
                    changed = true;
                }
            }
            if (changed) InvalidateRows();
        }

        /// <summary>Puts the grid's current cell on the focused node and column.</summary>
        private void SyncGridFocus()
        {
            if (updateCount > 0) return;
            EnsureRows();
            syncing++;
            try
            {
                if (focusedNode == null || focusedNode.RowIndex < 0 || grid.Columns.Count == 0)
                {
                    if (grid.CurrentCell != null) grid.CurrentCell = null;
                    return;
                }
                int columnIndex = 0;
                TreeListColumn column = FocusedColumn;
                for (int i = 0; i < grid.Columns.Count; i++) if (grid.Columns[i].Tag == column) columnIndex = i;
                DataGridViewCell cell = grid.Rows[focusedNode.RowIndex].Cells[columnIndex];
                if (grid.CurrentCell != cell) grid.CurrentCell = cell;
                if (!grid.Rows[focusedNode.RowIndex].Selected) grid.Rows[focusedNode.RowIndex].Selected = true;
            }
            catch (InvalidOperationException)
            {
                // The grid cannot move its current cell now (e.g. while it commits an edit); the
                // focused node is kept all the same and shown at the next refresh.
            }
            finally
            {
                syncing--;
            }
        }

        #endregion

        #region Rows and columns

        internal void OnColumnsChanged()
        {
            columnsDirty = true;
            InvalidateRows();
        }

        internal void OnColumnChanged(TreeListColumn column) => OnColumnsChanged();

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            if (!node.Expanded && focusedNode != null && IsAncestor(node, focusedNode)) MoveFocus(node, false);
            InvalidateRows();
            (node.Expanded ? AfterExpand : AfterCollapse)?.Invoke(this, new NodeEventArgs(node));
        }

        /// <summary>The absolute index of a column given as a column, an index or a field name (or name); -1 if none.</summary>
        internal int ColumnIndexOf(object columnID)
        {
            switch (columnID)
            {
                case TreeListColumn column:
                    return column.TreeList == this ? Columns.IndexOf(column) : -1;
                case int index:
                    return index;
                case string name:
                    TreeListColumn byName = Columns[name];
                    return byName != null ? Columns.IndexOf(byName) : -1;
                default:
                    return -1;
            }
        }

        internal TreeListColumn ColumnOf(object columnID)
        {
            int index = ColumnIndexOf(columnID);
            return index >= 0 && index < Columns.Count ? Columns[index] : null;
        }

        /// <summary>Shows one value of a node in its row, if it is shown.</summary>
        internal void ShowNodeValue(TreeListNode node, int columnIndex)
        {
            if (rowsDirty || updateCount > 0 || node.RowIndex < 0 || columnIndex < 0 || columnIndex >= Columns.Count) return;
            TreeListColumn column = Columns[columnIndex];
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Tag != column) continue;
                DataGridViewCell cell = grid.Rows[node.RowIndex].Cells[i];
                syncing++;
                try
                {
                    cell.Value = CellValueOf(node, column, cell);
                }
                finally
                {
                    syncing--;
                }
            }
        }

        private void ShowNodeValues(TreeListNode node)
        {
            for (int i = 0; i < Columns.Count; i++) ShowNodeValue(node, i);
        }

        private void InvalidateRows()
        {
            rowsDirty = true;
            if (updateCount == 0)
            {
                EnsureRows();
                SyncGridFocus();
            }
        }

        private void EnsureRows()
        {
            if (columnsDirty) BuildColumns();
            if (rowsDirty) BuildRows();
        }

        private List<TreeListColumn> ShownColumns()
        {
            var shown = new List<TreeListColumn>();
            foreach (TreeListColumn column in Columns) if (column.VisibleIndex >= 0) shown.Add(column);
            // A stable sort: equal VisibleIndex values keep the order of Columns.
            var ordered = new List<KeyValuePair<int, TreeListColumn>>();
            for (int i = 0; i < shown.Count; i++) ordered.Add(new KeyValuePair<int, TreeListColumn>(i, shown[i]));
            ordered.Sort((a, b) => a.Value.VisibleIndex != b.Value.VisibleIndex ? a.Value.VisibleIndex.CompareTo(b.Value.VisibleIndex) : a.Key.CompareTo(b.Key));
            return ordered.ConvertAll(p => p.Value);
        }

        private void BuildColumns()
        {
            columnsDirty = false;
            rowsDirty = true;
            if (editorActive) HideEditor();
            syncing++;
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                foreach (TreeListColumn column in ShownColumns())
                {
                    DataGridViewColumn gridColumn;
                    if (column.ColumnEdit is RepositoryItemCheckEdit)
                    {
                        gridColumn = new DataGridViewCheckBoxColumn { ReadOnly = true };
                    }
                    else if (column.ColumnEdit is RepositoryItemComboBox comboItem)
                    {
                        var combo = new DataGridViewComboBoxColumn
                        {
                            DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
                            DisplayStyleForCurrentCellOnly = true,
                            FlatStyle = FlatStyle.Flat,
                        };
                        foreach (object item in comboItem.Items) combo.Items.Add(item);
                        gridColumn = combo;
                    }
                    else
                    {
                        var text = new DataGridViewTextBoxColumn { ValueType = typeof(string) };
                        if (column.ColumnEdit is RepositoryItemTextEdit textItem && textItem.MaxLength > 0) text.MaxInputLength = textItem.MaxLength;
                        gridColumn = text;
                    }
                    gridColumn.Tag = column;
                    gridColumn.Name = column.Name;
                    gridColumn.HeaderText = column.GetCaption();
                    gridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                    gridColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                    gridColumn.Width = Math.Max(column.Width, gridColumn.MinimumWidth);
                    gridColumn.FillWeight = Math.Max(1, column.Width);
                    if (!(gridColumn is DataGridViewCheckBoxColumn)) gridColumn.ReadOnly = !CanEdit(column);
                    grid.Columns.Add(gridColumn);
                }
                ApplyOptions();
            }
            finally
            {
                syncing--;
            }
        }

        private void BuildRows()
        {
            rowsDirty = false;
            if (editorActive) HideEditor();
            foreach (TreeListNode node in visibleNodes) node.RowIndex = -1;
            visibleNodes.Clear();
            CollectVisible(Nodes);
            syncing++;
            try
            {
                grid.Rows.Clear();
                if (grid.Columns.Count == 0) return;
                var rows = new DataGridViewRow[visibleNodes.Count];
                for (int r = 0; r < visibleNodes.Count; r++)
                {
                    TreeListNode node = visibleNodes[r];
                    node.RowIndex = r;
                    var row = new DataGridViewRow();
                    row.CreateCells(grid);
                    row.Tag = node;
                    for (int c = 0; c < grid.Columns.Count; c++)
                        row.Cells[c].Value = CellValueOf(node, (TreeListColumn)grid.Columns[c].Tag, row.Cells[c]);
                    int padding = IndentOf(node);
                    if (padding > 0) row.Cells[0].Style.Padding = new Padding(padding, 0, 0, 0);
                    rows[r] = row;
                }
                grid.Rows.AddRange(rows);
            }
            finally
            {
                syncing--;
            }
        }

        /// <summary>The value a grid cell shows: a bool for a check box, the item for a combo box, else the display text.</summary>
        private object CellValueOf(TreeListNode node, TreeListColumn column, DataGridViewCell cell)
        {
            object value = node.GetValue(column);
            if (column.ColumnEdit is RepositoryItemCheckEdit check)
                return Equals(value, check.ValueChecked) || (value is bool b && b);
            if (cell is DataGridViewComboBoxCell combo)
            {
                if (value == null || value is DBNull) return null;
                // A value that is not among the items is still shown.
                if (!combo.Items.Contains(value)) combo.Items.Add(value);
                return value;
            }
            return GetDisplayText(node, column);
        }

        private string DisplayOf(TreeListColumn column, object value)
        {
            if (column == null) return "";
            if (!string.IsNullOrEmpty(column.Format.FormatString)) return column.Format.GetDisplayText(value);
            if (column.ColumnEdit != null) return column.ColumnEdit.DisplayFormat.GetDisplayText(value);
            return value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private bool HasTree()
        {
            foreach (TreeListNode node in Nodes) if (node.HasChildren) return true;
            return false;
        }

        private int IndentOf(TreeListNode node)
        {
            if (!HasTree()) return 0;
            return node.Level * Indent + (OptionsView.ShowRoot ? Indent : 0);
        }

        private void CollectVisible(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                visibleNodes.Add(node);
                if (node.Expanded) CollectVisible(node.Nodes);
            }
        }

        private TreeListNode NodeOfRow(int rowIndex) => rowIndex >= 0 && rowIndex < visibleNodes.Count ? visibleNodes[rowIndex] : null;

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes)) yield return child;
            }
        }

        private static bool IsAncestor(TreeListNode ancestor, TreeListNode node)
        {
            for (TreeListNode parent = node?.ParentNode; parent != null; parent = parent.ParentNode)
                if (parent == ancestor) return true;
            return false;
        }

        private void Detach(TreeListNode node)
        {
            node.TreeList = null;
            node.RowIndex = -1;
            foreach (TreeListNode child in node.Nodes) Detach(child);
        }

        private void SetExpandedAll(bool expanded)
        {
            BeginUpdate();
            try
            {
                foreach (TreeListNode node in AllNodes(Nodes)) if (node.HasChildren) node.Expanded = expanded;
            }
            finally
            {
                EndUpdate();
            }
        }

        private void ApplyOptions()
        {
            if (grid == null) return;
            grid.RowHeadersVisible = OptionsView.ShowIndicator;
            grid.ColumnHeadersVisible = OptionsView.ShowColumns;
            // Columns stretched over the width (FitColumns) never need a horizontal scroll bar.
            grid.ScrollBars = OptionsView.AutoWidth ? ScrollBars.Vertical : ScrollBars.Both;
            grid.FitColumns();
            grid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical
                : DataGridViewCellBorderStyle.None;
            foreach (DataGridViewColumn gridColumn in grid.Columns)
                if (!(gridColumn is DataGridViewCheckBoxColumn) && gridColumn.Tag is TreeListColumn column) gridColumn.ReadOnly = !CanEdit(column);
        }

        private bool IsOnButton(TreeListNode node, int gridColumnIndex, Point inGrid)
        {
            if (node == null || !node.HasChildren || gridColumnIndex != 0 || node.RowIndex < 0) return false;
            Rectangle cell = grid.GetCellDisplayRectangle(0, node.RowIndex, false);
            return ButtonBounds(node, cell).Contains(inGrid);
        }

        private Rectangle ButtonBounds(TreeListNode node, Rectangle cell)
        {
            int left = cell.Left + IndentOf(node) - Indent + 3;
            return new Rectangle(left, cell.Top + (cell.Height - 9) / 2, 9, 9);
        }

        private void BeginInvokeIfCreated(Action action)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke(action);
            else action();
        }

        #endregion

        #region Grid events

        private void HookGrid()
        {
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.CellEndEdit += (s, e) => EndEditorState();
            grid.CellValueChanged += Grid_CellValueChanged;
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.CellDoubleClick += Grid_CellDoubleClick;
            grid.CellPainting += Grid_CellPainting;
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.KeyDown += Grid_KeyDown;
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.KeyPress += (s, e) => OnKeyPress(e);
            grid.MouseDown += (s, e) => OnMouseDown(ToOwner(e));
            grid.MouseUp += Grid_MouseUp;
            grid.MouseMove += (s, e) => OnMouseMove(ToOwner(e));
            grid.MouseClick += (s, e) => OnMouseClick(ToOwner(e));
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToOwner(e));
            grid.Click += (s, e) => OnClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
        }

        private MouseEventArgs ToOwner(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + grid.Left, e.Y + grid.Top, e.Delta);

        // Called by the grid before its current cell moves to another row.
        internal bool AllowGridRow(int rowIndex)
        {
            if (syncing > 0 || rowIndex == approvedRow) return true;
            TreeListNode node = NodeOfRow(rowIndex);
            return node == null || node == focusedNode || AllowFocus(node);
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (syncing > 0 || grid.CurrentCell == null) return;
            if (grid.Columns[grid.CurrentCell.ColumnIndex].Tag is TreeListColumn column) focusedColumn = column;
            TreeListNode node = NodeOfRow(grid.CurrentCell.RowIndex);
            if (node == null || node == focusedNode) return;
            // BeforeFocusNode was asked in AllowGridRow.
            if (editorActive) CloseEditor();
            TreeListNode old = focusedNode;
            focusedNode = node;
            // As in DevExpress, a click selects the node it focuses.
            Selection.FocusMoved(node, OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0);
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            TreeListNode node = NodeOfRow(e.RowIndex);
            var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node == null || column == null || !CanEdit(column) || column.ColumnEdit is RepositoryItemCheckEdit)
            {
                e.Cancel = true;
                return;
            }
            editorNode = node;
            editorColumn = column;
            editorValue = node.GetValue(column);
            editorControl = null;
            editorActive = true;
        }

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!editorActive) return;
            editorControl = e.Control;
            e.Control.KeyDown -= Editor_KeyDown;
            e.Control.KeyDown += Editor_KeyDown;
            if (e.Control is ComboBox combo)
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.SelectedIndexChanged -= Editor_TextChanged;
                combo.SelectedIndexChanged += Editor_TextChanged;
                combo.DropDownClosed -= Editor_ListClosed;
                combo.DropDownClosed += Editor_ListClosed;
            }
            else
            {
                e.Control.TextChanged -= Editor_TextChanged;
                e.Control.TextChanged += Editor_TextChanged;
            }
        }

        // Enter stores the value and closes the editor, Escape closes it without storing; an open
        // list of a combo box takes these keys itself.
        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (!editorActive || (sender is ComboBox combo && combo.DroppedDown)) return;
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = e.SuppressKeyPress = true;
                BeginInvokeIfCreated(() => { CloseEditor(); if (grid.CanFocus) grid.Focus(); });
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = e.SuppressKeyPress = true;
                BeginInvokeIfCreated(() => { CancelEditor(); if (grid.CanFocus) grid.Focus(); });
            }
        }

        // An edit the grid committed (Enter, leaving the cell): store it like PostEditor.
        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (syncing > 0 || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            TreeListNode node = NodeOfRow(e.RowIndex);
            var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node == null || column == null || column.ColumnEdit is RepositoryItemCheckEdit) return;
            object cellValue = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            object stored = node.GetValue(column);
            if (Equals(cellValue, stored) || (cellValue is string s && s == GetDisplayText(node, column))) return;
            // The editor's value is the one EditValueChanging accepted.
            object value = editorActive && editorNode == node && editorColumn == column ? editorValue : cellValue;
            StoreUserValue(node, column, ToNodeValue(column, value));
        }

        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click focuses the node under the mouse, as a left click does.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                TreeListNode node = NodeOfRow(e.RowIndex);
                if (node != null && node != focusedNode && MoveFocus(node, true) && grid.Columns[e.ColumnIndex].Tag is TreeListColumn column)
                    FocusedColumn = column;
            }
        }

        private bool clickOnCurrent;

        // The row a mouse click was already allowed to focus (BeforeFocusNode asked once).
        private int approvedRow = -1;

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            TreeListNode node = NodeOfRow(e.RowIndex);
            var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node == null || column == null) return;
            if (e.ColumnIndex == 0 && node.HasChildren)
            {
                Rectangle cell = grid.GetCellDisplayRectangle(0, e.RowIndex, false);
                if (ButtonBounds(node, cell).Contains(new Point(cell.Left + e.X, cell.Top + e.Y)))
                {
                    node.Expanded = !node.Expanded;
                    return;
                }
            }
            // Only a click on the row that holds (or just took) the focus changes a value.
            if (node != focusedNode) return;
            if (column.ColumnEdit is RepositoryItemCheckEdit)
            {
                ToggleCheck(node, column);
            }
            else if (clickOnCurrent && CanEdit(column) && !grid.IsCurrentCellInEditMode)
            {
                grid.BeginEdit(true);
                // The editor (which BeginEdit gives the keys) opens its list.
                if (editorControl is ComboBox combo && combo.IsHandleCreated) combo.DroppedDown = true;
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            TreeListNode node = NodeOfRow(e.RowIndex);
            var column = e.ColumnIndex >= 0 ? grid.Columns[e.ColumnIndex].Tag as TreeListColumn : null;
            if (node != null && node.HasChildren && OptionsBehavior.AllowExpandOnDblClick && (column == null || !CanEdit(column)))
                node.Expanded = !node.Expanded;
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled) return;
            TreeListNode node = focusedNode;
            if (node == null || grid.IsCurrentCellInEditMode) return;
            if (e.KeyCode == Keys.Space && FocusedColumn?.ColumnEdit is RepositoryItemCheckEdit)
            {
                ToggleCheck(node, FocusedColumn);
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract) && node.HasChildren)
            {
                node.Expanded = e.KeyCode == Keys.Add;
                e.Handled = true;
            }
        }

        private void Grid_MouseUp(object sender, MouseEventArgs e)
        {
            MouseEventArgs owner = ToOwner(e);
            OnMouseUp(owner);
            if (e.Button == MouseButtons.Right)
                PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(owner.Location, CalcHitInfo(owner.Location)));
        }

        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            TreeListNode node = NodeOfRow(e.RowIndex);
            var column = grid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node == null || column == null) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            bool button = e.ColumnIndex == 0 && node.HasChildren;
            if (CustomDrawNodeCell != null)
            {
                var appearance = new AppearanceObject
                {
                    Font = e.CellStyle.Font,
                    BackColor = selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor,
                    ForeColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                };
                string text = GetDisplayText(node, column);
                var args = new CustomDrawNodeCellEventArgs(e.Graphics, e.CellBounds, appearance, node, column, node.GetValue(column), text);
                CustomDrawNodeCell(this, args);
                if (args.Handled)
                {
                    e.Handled = true;
                    return;
                }
                bool recolored = appearance.BackColor != (selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)
                    || appearance.ForeColor != (selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor);
                if ((args.CellText != text || recolored) && !(column.ColumnEdit is RepositoryItemCheckEdit))
                {
                    using (var back = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(back, e.CellBounds);
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                    Rectangle textBounds = Rectangle.Inflate(e.CellBounds, -2, 0);
                    textBounds.X += e.CellStyle.Padding.Left;
                    textBounds.Width -= e.CellStyle.Padding.Left;
                    TextRenderer.DrawText(e.Graphics, args.CellText ?? "", appearance.Font ?? Font, textBounds, appearance.ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    if (button) PaintButton(e.Graphics, node, e.CellBounds);
                    e.Handled = true;
                    return;
                }
            }
            if (button)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                PaintButton(e.Graphics, node, e.CellBounds);
                e.Handled = true;
            }
        }

        private void PaintButton(Graphics graphics, TreeListNode node, Rectangle cellBounds)
        {
            Rectangle box = ButtonBounds(node, cellBounds);
            graphics.FillRectangle(SystemBrushes.Window, box);
            graphics.DrawRectangle(SystemPens.ControlDark, box);
            int middle = box.Top + box.Height / 2;
            graphics.DrawLine(SystemPens.ControlText, box.Left + 2, middle, box.Right - 2, middle);
            if (!node.Expanded)
            {
                int center = box.Left + box.Width / 2;
                graphics.DrawLine(SystemPens.ControlText, center, box.Top + 2, center, box.Bottom - 2);
            }
        }

        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (grid.CanFocus) grid.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            grid.Font = Font;
        }

        /// <summary>The DataGridView that shows the nodes; it asks before its current row moves.</summary>
        private sealed class TreeListGrid : DataGridView
        {
            private readonly TreeList owner;

            public TreeListGrid(TreeList owner)
            {
                this.owner = owner;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                AllowUserToOrderColumns = false;
                MultiSelect = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
                BackgroundColor = SystemColors.Window;
                BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                RowHeadersWidth = 24;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                StandardTab = true;
            }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                if (rowIndex >= 0 && rowIndex != CurrentCellAddress.Y && !owner.AllowGridRow(rowIndex))
                {
                    // The grid may already have moved its selection (a key): select the row that
                    // keeps the focus again once it is done.
                    if (IsHandleCreated) BeginInvoke(new Action(() => { if (CurrentRow != null) CurrentRow.Selected = true; }));
                    return false;
                }
                bool moved = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                KeepColumnsInView();
                return moved;
            }

            // However the edit starts (F2, typing, a click), its editor takes the keys: the DataGridView
            // would hand each key on to the editor and act on it as well (a list's Down would change
            // the value and move the row).
            public override bool BeginEdit(bool selectAll)
            {
                if (!base.BeginEdit(selectAll)) return false;
                if (EditingControl != null && !EditingControl.Focused) EditingControl.Focus();
                return true;
            }

            // Enter that ends a cell's edit, also in an open list, stores the value and keeps the
            // node (the DataGridView would move down); Escape drops the edit, and an open list
            // closes without picking the item it highlighted. The tree list keeps the keys.
            protected override bool ProcessDialogKey(Keys keyData)
            {
                if ((keyData != Keys.Enter && keyData != Keys.Escape) || !IsCurrentCellInEditMode) return base.ProcessDialogKey(keyData);
                if (EditingControl is ComboBox combo)
                {
                    owner.editorUpdating = keyData == Keys.Escape;
                    combo.DroppedDown = false;
                    owner.editorUpdating = false;
                }
                if (keyData == Keys.Enter) owner.CloseEditor();
                else owner.CancelEditor();
                if (CanFocus) Focus();
                return true;
            }

            protected override void OnScroll(ScrollEventArgs e)
            {
                base.OnScroll(e);
                if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll) KeepColumnsInView();
            }

            // Columns stretched over the width are all in view; a scroll to a cell must not hide
            // the first ones.
            private void KeepColumnsInView()
            {
                if (owner != null && owner.OptionsView.AutoWidth && HorizontalScrollingOffset != 0) HorizontalScrollingOffset = 0;
            }

            private bool fitting;

            /// <summary>
            /// With OptionsView.AutoWidth, shares the width left of the vertical scroll bar among
            /// the columns in proportion to their TreeListColumn.Width, none below its MinWidth.
            /// </summary>
            internal void FitColumns()
            {
                if (fitting || owner == null || !owner.OptionsView.AutoWidth || Columns.Count == 0) return;
                fitting = true;
                try
                {
                    int width = ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - 2;
                    if (VerticalScrollBar != null && VerticalScrollBar.Visible) width -= VerticalScrollBar.Width;
                    float total = 0;
                    foreach (DataGridViewColumn column in Columns) total += column.FillWeight;
                    int left = width;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        DataGridViewColumn column = Columns[i];
                        int share = i == Columns.Count - 1 ? left : (int)(width * column.FillWeight / total);
                        share = Math.Max(column.MinimumWidth, share);
                        if (column.Width != share) column.Width = share;
                        left -= share;
                    }
                }
                finally
                {
                    fitting = false;
                }
                KeepColumnsInView();
            }

            protected override void OnLayout(LayoutEventArgs e)
            {
                base.OnLayout(e);
                FitColumns();
            }

            protected override void OnSizeChanged(EventArgs e)
            {
                base.OnSizeChanged(e);
                FitColumns();
            }

            protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
            {
                base.OnRowsAdded(e);
                FitColumns();
            }

            protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
            {
                base.OnRowsRemoved(e);
                FitColumns();
            }

            protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
            {
                // Whether this click lands on the cell that already is current: then it opens the editor.
                owner.clickOnCurrent = e.Button == MouseButtons.Left && CurrentCell != null
                    && CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex;
                base.OnCellMouseDown(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                HitTestInfo hit = HitTest(e.X, e.Y);
                if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex != CurrentCellAddress.Y)
                {
                    // Asked once here; a refused node takes neither the focus nor the selection.
                    if (!owner.AllowGridRow(hit.RowIndex)) return;
                    owner.approvedRow = hit.RowIndex;
                }
                try
                {
                    base.OnMouseDown(e);
                }
                finally
                {
                    owner.approvedRow = -1;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();

        /// <summary>The images of focused nodes (kept, not drawn).</summary>
        public object SelectImageList { get; set; }

        /// <summary>The indent of a level in pixels (kept; levels are indented by a fixed width).</summary>
        public int TreeLevelWidth { get; set; } = 18;

        /// <summary>Raised before a node is expanded (by the user or in code); the handler may load its children.</summary>
        public event BeforeExpandEventHandler BeforeExpand;

        internal bool RaiseBeforeExpand(TreeListNode node)
        {
            var e = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, e);
            return e.CanExpand;
        }

        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;

        /// <summary>The selected nodes: the focused one, and with MultiSelect those Ctrl-clicked.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();

        public object StateImageList { get; set; }
        public LineStyle TreeLineStyle { get; set; }

        /// <summary>As AppendNode(nodeData, parentNodeId); the image indexes are kept on the node.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode node = AppendNode(nodeData, parentNodeId);
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            node.StateImageIndex = stateImageIndex;
            return node;
        }

        public void SetFocusedNode(TreeListNode node) => FocusedNode = node;
    }
}
