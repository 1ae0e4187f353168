/*
 * Builds a connect dialog in code around three editors and the table of stored profiles from
 * TConnectionManager. The constructor loads the profiles, lists either all of them or only
 * aProfile's rows, and asks RequestLoginInfo for the starting profile's login. Changing the combo
 * box repeats that request for the chosen row. FProfile is the shared state: SelectProfile
 * replaces it, and btnOK_Click logs on with it after putting in the typed password.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Asked when a profile's login can't be used as it is (no password known to this run): the
    /// user gives the password, which is checked by logging on, and may pick another of the stored
    /// profiles when aAllowChangeConnection is set. aResult says whether the dialog has a profile to
    /// ask for; OK means the profile now logs on.
    /// </summary>
    public class frmSelectConnectionSchema : BaseXtraForm
    {
        private readonly ComboBoxEdit cboConnection = new ComboBoxEdit();
        private readonly TextEdit edtUser = new TextEdit();
        private readonly TextEdit edtPassword = new TextEdit();
        private readonly DataTable FProfiles = new DataTable();
        private ConnectionProfile FProfile;

        public frmSelectConnectionSchema(string aProfile, bool aAllowChangeConnection, bool aAllowChangeSchema, out bool aResult, TBaseCommon.ProductModule aCaller)
        {
            Text = "Connect";
            Icon = TCommon.GetProductIcon();
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(380, 150);

            DataTable profiles = FProfiles;
            TConnectionManager.RetrieveConnectionProfile(ref profiles);
            // Without aAllowChangeConnection, only rows whose ProfileString equals aProfile are
            // listed, and the combo box is then disabled.
            foreach (DataRow row in FProfiles.Rows)
                if (aAllowChangeConnection || row["ProfileString"].ToString() == aProfile)
                    cboConnection.Properties.Items.Add(row["LookupDisplay"].ToString());
            cboConnection.Enabled = aAllowChangeConnection;
            // The user name always comes from the chosen profile; only the password can be typed.
            edtUser.Properties.ReadOnly = true;
            edtPassword.Properties.PasswordChar = '*';

            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(layout, 0, "Connection:", cboConnection);
            AddRow(layout, 1, "User:", edtUser);
            AddRow(layout, 2, "Password:", edtPassword);

            DevExpressSimpleButton btnOK = new DevExpressSimpleButton { Text = "OK" };
            DevExpressSimpleButton btnCancel = new DevExpressSimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            // Combo rows are mapped back to profile strings by ProfileOf. If a row's login can't
            // be requested, SelectProfile returns false before assigning, so FProfile and the
            // editors keep their previous contents.
            cboConnection.SelectedIndexChanged += (s, e) => SelectProfile(ProfileOf(cboConnection.SelectedIndex));
            // When this is false, FProfile stays unset and the combo box shows no text.
            aResult = SelectProfile(aProfile);
            if (aResult)
                cboConnection.Text = FProfile.LookupDisplay;
        }

        private static void AddRow(TableLayoutPanel aLayout, int aRow, string aCaption, Control aEditor)
        {
            aLayout.Controls.Add(new LabelControl { Text = aCaption, Anchor = AnchorStyles.Left, AutoSize = true }, 0, aRow);
            aEditor.Dock = DockStyle.Fill;
            aLayout.Controls.Add(aEditor, 1, aRow);
        }

        /// <summary>
        /// Turns a combo index back into a ProfileString by walking the table in the same order the
        /// constructor added items, counting only rows whose LookupDisplay is listed. With rows A,
        /// B and C and only B listed, index 0 returns B's string. An index of -1 matches no row and
        /// returns the empty string, which SelectProfile rejects.
        /// </summary>
        private string ProfileOf(int aIndex)
        {
            int shown = -1;
            foreach (DataRow row in FProfiles.Rows)
                if (cboConnection.Properties.Items.Contains(row["LookupDisplay"].ToString()) && ++shown == aIndex)
                    return row["ProfileString"].ToString();
            return string.Empty;
        }

        private bool SelectProfile(string aProfile)
        {
            ConnectionProfile profile = new ConnectionProfile();
            profile.ProfileString = aProfile;
            // The empty check comes first, so RequestLoginInfo is never called for an empty
            // profile string.
            if (string.IsNullOrEmpty(aProfile) || TConnectionManager.RequestLoginInfo(ref profile) != TConnectionManager.DONE)
                return false;
            FProfile = profile;
            edtUser.Text = profile.LoginName;
            // Pin holds whatever RequestLoginInfo returned, so a password it already knows shows
            // up filled in.
            edtPassword.Text = profile.Pin;
            return true;
        }

        /// <summary>
        /// Logs on with the password given; a refused logon keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ConnectionProfile profile = FProfile;
            profile.Pin = edtPassword.Text;
            profile.OverrideSavePin = true;
            // The local is needed because a readonly field can't be passed by ref outside a
            // constructor.
            DataTable table = FProfiles;
            if (TConnectionManager.NewConnection(ref profile, ref table) != TConnectionManager.DONE)
            {
                ShowMessage.Error(profile.ErrorMessage);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
