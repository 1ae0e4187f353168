// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The settings of a progress bar shown in a grid cell; kept, not drawn.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
    }
}
