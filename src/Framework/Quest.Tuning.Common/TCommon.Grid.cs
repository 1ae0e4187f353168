using System;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    public static partial class TCommon
    {
        /// <summary>
        /// Makes the view's date columns show the time as well as the date ("G", the culture's
        /// general date and long time).
        /// </summary>
        public static void ShowTimeForDateColumnInGridTable(GridControl aGrid, GridView aView)
        {
            foreach (GridColumn column in aView.Columns)
            {
                if (column.ColumnType == typeof(DateTime))
                {
                    column.DisplayFormat.FormatType = FormatType.DateTime;
                    column.DisplayFormat.FormatString = "G";
                }
            }
        }
    }
}
