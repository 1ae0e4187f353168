// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// A grid column's filter settings; kept as plain values (the stand-in grid does not filter).
namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }
}
