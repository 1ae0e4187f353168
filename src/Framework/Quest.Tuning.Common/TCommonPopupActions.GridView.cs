using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using XtraGridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Quest.Tuning.Common
{
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// The popup menu of the product's grids: the form's own entries and Copy (the selected
        /// rows' shown values, tab-separated).
        /// </summary>
        public static class GridView
        {
            private static readonly Dictionary<PopupMenu, XtraGridView> FViews = new Dictionary<PopupMenu, XtraGridView>();

            /// <summary>
            /// Adds Copy to aMenu, acting on aView; attaching the same menu again only points it
            /// at aView.
            /// </summary>
            public static void AttachMenu(BarManager aManager, PopupMenu aMenu, XtraGridView aView)
            {
                if (aMenu == null || aView == null)
                    return;
                lock (FViews)
                {
                    bool known = FViews.ContainsKey(aMenu);
                    FViews[aMenu] = aView;
                    if (known)
                        return;
                }
                BarButtonItem copy = new BarButtonItem(aManager, "Copy");
                copy.ItemClick += (sender, e) => CopyRows(aMenu);
                aMenu.AddItem(copy).BeginGroup = aMenu.ItemLinks.Count > 0;
                GetGridFunctionsMenuItem(aMenu);
            }

            private static void CopyRows(PopupMenu aMenu)
            {
                XtraGridView view;
                lock (FViews)
                    if (!FViews.TryGetValue(aMenu, out view))
                        return;
                StringBuilder text = new StringBuilder();
                foreach (int row in view.GetSelectedRows())
                {
                    List<string> cells = new List<string>();
                    foreach (DevExpress.XtraGrid.Columns.GridColumn column in view.VisibleColumns)
                        cells.Add(view.GetRowCellDisplayText(row, column));
                    text.AppendLine(string.Join("\t", cells));
                }
                if (text.Length > 0)
                    Clipboard.SetText(text.ToString());
            }

            /// <summary>
            /// Shows aMenu at aScreenPoint when the click was on a row (or anywhere, when
            /// aOnEmptyArea is set); aOnColumn also allows the column headers.
            /// </summary>
            public static void ShowGridMenu(object aSender, PopupMenuShowingEventArgs aArgs, PopupMenu aMenu, Point aScreenPoint, bool aOnEmptyArea, bool aOnColumn)
            {
                if (aMenu == null)
                    return;
                bool show = aArgs.HitInfo == null || aArgs.HitInfo.InRow || aOnEmptyArea || (aOnColumn && aArgs.HitInfo.InColumn);
                if (show)
                    aMenu.ShowPopup(aScreenPoint);
            }

            /// <summary>
            /// The "Grid Functions" submenu of aMenu (made on first use): sorts the grid attached to
            /// aMenu by its focused column, or clears the sorting.
            /// </summary>
            public static BarItem GetGridFunctionsMenuItem(PopupMenu aMenu)
            {
                foreach (BarItemLink link in aMenu.ItemLinks)
                    if (link.Item is BarSubItem sub && sub.Caption == GridFunctions)
                        return sub;
                BarSubItem functions = new BarSubItem(aMenu.Manager, GridFunctions);
                AddSortItem(aMenu, functions, GridStringId.MenuColumnSortAscending, ColumnSortOrder.Ascending);
                AddSortItem(aMenu, functions, GridStringId.MenuColumnSortDescending, ColumnSortOrder.Descending);
                AddSortItem(aMenu, functions, GridStringId.MenuColumnClearSorting, ColumnSortOrder.None);
                aMenu.AddItem(functions).BeginGroup = aMenu.ItemLinks.Count > 0;
                return functions;
            }

            private const string GridFunctions = "Grid Functions";

            private static void AddSortItem(PopupMenu aMenu, BarSubItem aFunctions, GridStringId aCaption, ColumnSortOrder aOrder)
            {
                BarButtonItem item = new BarButtonItem(aMenu.Manager, GridLocalizer.Active.GetLocalizedString(aCaption));
                item.ItemClick += (sender, e) =>
                {
                    XtraGridView view;
                    lock (FViews)
                        if (!FViews.TryGetValue(aMenu, out view))
                            return;
                    if (aOrder == ColumnSortOrder.None)
                        view.ClearSorting();
                    else if (view.FocusedColumn != null)
                        view.FocusedColumn.SortOrder = aOrder;
                };
                aFunctions.AddItem(item);
            }
        }
    }
}
