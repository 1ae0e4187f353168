using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The base of the add-scan-job wizard's pages. A page sits in a frmAddCommonScanJobWizard
    /// and reads the database through the wizard's helpers: DBAccessHelper for the connection
    /// the group is built on, DBAccessHelper_Exec for the connection it is run on. Outside a
    /// wizard both are null.
    /// </summary>
    public class ucBaseAddScanJobWizardCtrl : BaseXtraUserControl
    {
        protected frmAddCommonScanJobWizard Wizard
        {
            get { return this.ParentForm as frmAddCommonScanJobWizard; }
        }

        protected TScanDBAccessHelper DBAccessHelper
        {
            get { return this.Wizard == null ? null : this.Wizard.DBAccessHelper; }
        }

        protected TScanDBAccessHelper DBAccessHelper_Exec
        {
            get { return this.Wizard == null ? null : this.Wizard.DBAccessHelper_Exec; }
        }
    }
}
