/*
 * An otherwise empty DevExpress dialog form whose setup comes entirely from InitializeComponent.
 */
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmAddAvailableIndex : XtraForm
    {
        public frmAddAvailableIndex()
        {
            InitializeComponent();
        }
    }
}
