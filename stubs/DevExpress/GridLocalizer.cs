// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.XtraGrid.Localization.GridLocalizer: the texts of the grid's own menus (English).
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Only three of the grid's string ids exist in this stub, while DevExpress's GridStringId has
    /// many more.
    /// </summary>
    public enum GridStringId
    {
        MenuColumnSortAscending,
        MenuColumnSortDescending,
        MenuColumnClearSorting,
    }

    public class GridLocalizer
    {
        private static readonly Dictionary<GridStringId, string> Texts = new Dictionary<GridStringId, string>
        {
            { GridStringId.MenuColumnSortAscending, "Sort Ascending" },
            { GridStringId.MenuColumnSortDescending, "Sort Descending" },
            { GridStringId.MenuColumnClearSorting, "Clear Sorting" },
        };

        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id) => Texts.TryGetValue(id, out string text) ? text : id.ToString();
    }
}
