/*
 * Runs a dialog that lists saved Oracle connection profiles in a grid, lets the user create and
 * remove profiles, and explains per profile which database privileges are missing and how secure
 * the chosen network route looks. Load fills the Oracle client home list and restores the grid
 * layout; Shown then reads the profiles into dtProfile and binds the grid, so profile rows appear
 * only after both events. Focusing a profile row copies its fields into the editors and, when the
 * row has a privilege level, rebuilds dtPrivilege through the Show*Priv helpers, all of which end
 * in NewRow. The home combo and HomeInfo are parallel arrays, and the alias list, LDAP list,
 * settings file paths and security indicator are refreshed from the selected home. Callers read
 * the chosen profile back through SelectProfileString and CurrentLookup once the Select button has
 * set them.
 */
using System;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using rcConnection = Quest.Tuning.Oracle.Common.Properties.Resources;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using DebugLog = Quest.Tuning.Common.Business.DebugLog;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.SQLWorkload;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System.IO;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmConnectionManager : Quest.Tuning.Common.BaseXtraForm
    {
        /// <summary>
        /// Tells the dialog how it is being used; the constructor that takes it shows the Select
        /// button only for cfChooseConnection and hides it for cfMain and cfTuningLab, where the
        /// form is used to manage profiles without returning a choice.
        /// </summary>
        public enum CallingFrom
        {
            cfMain,
            cfTuningLab,
            cfChooseConnection
        }

        // Save the DataTable containing Connection information
        private DataTable dtProfile = new DataTable(); 
        // The following constants are used as return flags -1 Failed; 0 Done; 2 Cancel
        public const int FAILED = -1;
        /// <summary>
        /// NewConnection and RemoveConnection count as successful only when they return DONE (0);
        /// any other value is treated as a failure and the profile's ErrorMessage is shown to the
        /// user.
        /// </summary>
        public const int DONE = 0;
        public const int CANCEL = 2;

        // Privilege Icon
        public const int icoNotConnect = 0;
        /// <summary>
        /// Indexes into iglPriv, whose designer code registers the not-connected, power-user and
        /// limited-user images at positions 0, 1 and 2, so these numbers must follow that image
        /// order. gridViewConnection_CustomDrawCell draws icoPower and icoLimited; a not-connected
        /// row gets no image there.
        /// </summary>
        public const int icoPower = 1;
        public const int icoLimited = 2;

        /// <summary>
        /// Paths of the SQLNet settings file and the TNS names file, written as out parameters by
        /// every GetOracleAlias call (in the CallingFrom constructor and in UpdateOracleHome) and
        /// read by SetWarnLabel; with the parameterless constructor they stay null until a home is
        /// selected, and File.Exists then returns false so the checks give ssNA.
        /// </summary>
        private string strSQLNetFile;
        private string strTNSNamesFile;
        private CallingFrom FCallingFrom;
        /// <summary>
        /// Lookup text and profile string of the focused row, set on every focus change and again
        /// by btnOK_Click, and handed to callers through CurrentLookup and SelectProfileString.
        /// </summary>
        private string FCurrentLookup;
        private string FSelectProfileString;
        /// <summary>
        /// HomeWindow is built from the same array in DisplayOracleHomeInfo and stays null when no
        /// client home is found, in which case cmbHome_ButtonClick does nothing. HomeInfo parallels
        /// cmbHome's items, entry i describing item i, so every HomeInfo[cmbHome.SelectedIndex]
        /// lookup depends on both being filled in one pass and on SelectedIndex being zero or more.
        /// </summary>
        private frmOracleHome HomeWindow;
        private OracleHome[] HomeInfo;

        // Datatable columns for Privilege 
        private const string DTCN_MODULE = "Module";
        private const string DTCN_FUNCTION = "Function";
        private const string DTCN_PRIVILEGES = "Privileges";
        private const string DTCN_RTF = "RTF";
        /// <summary>
        /// Holds one row per missing privilege for the focused profile; its columns are created in
        /// frmConnectionManager_Load. Module, Function and Privileges are bound by FieldName to the
        /// grdPriv columns, while RTF holds the explanation copied into edtPrivilege and has no
        /// grid column. DTCN_PRIVILEGES also names the privilege-level column of the connection
        /// table.
        /// </summary>
        private DataTable dtPrivilege = new DataTable();
        /// <summary>
        /// File name under which the connection grid layout is saved on closing and restored on
        /// load; both calls use this one field, so they always refer to the same file.
        /// </summary>
        private string filegridViewConnection = "ConnectionManagerGrid.xml";
        /// <summary>
        /// Set whenever the Oracle home changes; PopulateLDAP reloads the LDAP list only while this
        /// is true and clears it after a load, so switching back to the LDAP tab under the same
        /// home does not query again.
        /// </summary>
        private bool needCheckLDAP = true;

        /// <summary>
        /// Easy-connect host strings; CreateConnection picks one by which of port and service name
        /// are empty. For host "db1", port "1521" and service "orcl" the last template gives
        /// "//db1:1521/orcl"; with both empty the first gives "//db1"; with only the port it gives
        /// "//db1:1521".
        /// </summary>
        private const string SN_HOSTNAME = "//{0}";
        private const string SN_HOSTSERVICENAME = "//{0}/{1}";
        private const string SN_HOSTPORT = "//{0}:{1}";
        private const string SN_HOSTPORTSERVICENAME = "//{0}:{1}/{2}";
        /// <summary>
        /// Descriptor-form templates with a TCP address, an optional PORT and an optional SID
        /// inside CONNECT_DATA; arguments fill host, port and SID in that order, e.g. host "db1"
        /// and SID "orcl" through SID_HOSTSERVICENAME put HOST=db1 and SID=orcl into the
        /// descriptor.
        /// </summary>
        private const string SID_HOSTNAME = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0}))(CONNECT_DATA=))";
        private const string SID_HOSTSERVICENAME = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0}))(CONNECT_DATA=(SID={1})))";
        private const string SID_HOSTPORT = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=))";
        private const string SID_HOSTPORTSERVICENAME = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=(SID={2})))";
        // Setting variable
        private string Curr_DefaultHome = "";
        /// <summary>
        /// Set by cmbHome_SelectedIndexChanged just before it changes chkDefaultHome, so the
        /// CheckedChanged handler that follows leaves Curr_DefaultHome alone; that handler clears
        /// the flag again. Curr_DefaultHome keeps the display text of the default home, including
        /// the default suffix, so it can be compared directly with cmbHome.Text.
        /// </summary>
        private bool bolSelectedOracleHomeChanged = false;
        /// <summary>
        /// Token returned by the feature-enter statistics event in ConnectionManager_Shown and
        /// passed back with the matching exit event when the form closes.
        /// </summary>
        private Guid FFeatureToken;

        /// <summary>
        /// Outcome of the security checks: ssTCPS comes from the TNS entry, ssAccepted, ssRejected,
        /// ssRequested and ssRequired from the SQLNET.ENCRYPTION_CLIENT line, and ssNA when neither
        /// source applies; SetWarnLabel maps each value to an image, a label and a tooltip.
        /// </summary>
        private enum SecureSetting
        { ssTCPS, ssAccepted, ssRejected, ssRequested, ssRequired, ssNA }

        /// <summary>
        /// Builds the controls, registers the form for the custom font service and fills the
        /// connect-mode list. It leaves the alias and LDAP lists empty; only the CallingFrom
        /// overload loads them.
        /// </summary>
        public frmConnectionManager()
        {
            InitializeComponent();
           
            //Using CustomFont Utility
            CustomFontUtil.Subscribe(CustomFontUserType.SpecialConnectionDialog, this);

            // These three texts are compared literally in CreateConnection to choose
            // OraConnectMode, so renaming or translating them would leave ConnectAs at its
            // default.
            cboConnectAs.Properties.Items.AddRange(new object[] { "NORMAL", "SYSDBA", "SYSOPER" });
        }

        /// <summary>
        /// Runs the parameterless constructor first, then sets the Select button's visibility and
        /// preloads the alias and LDAP lists using an empty home name. GetOracleAlias also fills
        /// the two settings file paths, so SetWarnLabel has files to read before any home is
        /// chosen; a null array from either lookup simply leaves that list empty.
        /// </summary>
        public frmConnectionManager(CallingFrom From)
            : this()
        {
            FCallingFrom = From;
            switch (From)
            {
                case CallingFrom.cfMain:
                case CallingFrom.cfTuningLab:
                    btnSelect.Visible = false;
                    break;
                case CallingFrom.cfChooseConnection:
                    btnSelect.Visible = true;
                    break;
            }

            cboDatabaseName.Properties.Items.Clear();
            cboLDAP.Properties.Items.Clear();
            string[] sa = TConnectionManager.GetOracleAlias("", out strSQLNetFile, out strTNSNamesFile);
            if (sa != null)
                cboDatabaseName.Properties.Items.AddRange(sa);

            string[] eBSLDAP = TConnectionManager.GetOracleLDAP("");
            if (eBSLDAP != null)
                cboLDAP.Properties.Items.AddRange(eBSLDAP);
        }

        /// <summary>
        /// Disposes the components container, which owns the bar managers, popup menus, image list
        /// and tooltip that InitializeComponent created with it, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs after Load, so the home list and saved layout are already in place. Saved profiles
        /// are read into dtProfile and bound; the designer groups rows by the Host column and sorts
        /// the newest LastConnectionTime first inside each group, so ExpandAllGroups is needed for
        /// rows to be visible and SelectRow(0) highlights the first one.
        /// </summary>
        private void ConnectionManager_Shown(object sender, EventArgs e)
        {
            FFeatureToken = UserStatisticsCollector.Instance.SendFeatureEnterEvent(UserStatisticsCollector.FeatureAreaName.Connection, UserStatisticsCollector.FeatureName.ConnectionManager); 

            // Retrieve Connection information from registry and build the connection
            TConnectionManager.RetrieveConnectionProfile(ref dtProfile);
            grdConnection.DataSource = dtProfile;

            // Select showing first row
            gridViewConnection.SelectRow(0);
            gridViewConnection.ExpandAllGroups();

            // Help
            initHelp();
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            CreateConnection();
        }

        /// <summary>
        /// Strips the default-home suffix from a combo item so it can be compared with a profile's
        /// OraHome or saved into a new profile. LastIndexOf finds the last occurrence and the cut
        /// happens only at an index above 0, so "Home1" plus the suffix becomes "Home1", a name
        /// without the suffix is returned unchanged, and a text that is only the suffix is kept as
        /// it is.
        /// </summary>
        private string GetOracleHome(string aHomeName)
        {
            int iter = aHomeName.LastIndexOf(rcConnection.OracleDefault);
            if ( iter > 0)
                aHomeName = aHomeName.Remove(iter);
            return aHomeName;
        }
        /// <summary>
        /// Copies the focused profile into the editors on the right. RequestLoginInfo expands the
        /// profile string into connection details, and the connect method decides which tab is
        /// selected and which fields are filled; changing the tab also runs SetButton and
        /// PopulateLDAP through SelectedPageChanged. Any exception, such as one raised when the
        /// focused handle has no data row, is logged rather than shown.
        /// </summary>
        private void gridViewConnection_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                DataRow dr = gridViewConnection.GetDataRow(e.FocusedRowHandle);
                if ( dr["Host"] != null)
                {
                    // varialbes used locally
                    edtUser.Text = dr["LoginName"].ToString();
                    cboConnectAs.Text = ConnectionProfile.ConnectModeStringToDisplayString(dr["ConnectAs"].ToString());
                    chkSavePassword.Checked = (Boolean)dr["SavePassword"];
                    FCurrentLookup = dr["LookupDisplay"].ToString();
                    FSelectProfileString = dr["ProfileString"].ToString();


                    // Variable stored in TConnectionManager
                    ConnectionProfile theProfile = new ConnectionProfile();
                    theProfile.ProfileString = FSelectProfileString;
                    // RequestLoginInfo fills theProfile from its ProfileString; its Pin ends up in
                    // the password box further down and its OraHome is matched against the home
                    // list.
                    TConnectionManager.RequestLoginInfo(ref theProfile);
                    if (theProfile.ConnectMethod == OraConnectMethod.cmTNSNames)
                    {
                        tabConnectionControl.SelectedTabPage = tabPageTNS;
                        cboDatabaseName.Text = theProfile.Host;
                    }
                    else if (theProfile.ConnectMethod == OraConnectMethod.cmServiceName || theProfile.ConnectMethod == OraConnectMethod.cmSID)
                    {
                        tabConnectionControl.SelectedTabPage = tabPageDirect;
                        edtHostName.Text = theProfile.DirectHost;
                        edtPortNumber.Text = theProfile.Port;
                        // The one edtServiceName box holds either a service name or an SID, and
                        // the radio buttons record which one the profile used; CreateConnection
                        // reads them back in the same way.
                        if (theProfile.ConnectMethod == OraConnectMethod.cmServiceName)
                        {
                            radServiceName.Checked = true;
                            edtServiceName.Text = theProfile.ServiceName;
                        }
                        else if (theProfile.ConnectMethod == OraConnectMethod.cmSID)
                        {
                            radSID.Checked = true;
                            edtServiceName.Text = theProfile.SID;
                        }
                    }
                    else if (theProfile.ConnectMethod == OraConnectMethod.cmLDAP)
                    {
                        tabConnectionControl.SelectedTabPage = tabPageLDAP;
                        cboLDAP.Text = theProfile.LDAPDesc;
                    }

                    edtPassword.Text = theProfile.Pin;
                    // The privilege grid is rebuilt only when the row has a privilege level; for
                    // rows without one, dtPrivilege keeps whatever the previous profile produced.
                    if (dr[DTCN_PRIVILEGES].ToString() != "")
                        ShowPrivileges(FSelectProfileString);

                    if (cmbHome.Enabled)
                    {
                        // Each item is compared with its default suffix removed, so a profile
                        // saved with "Home1" matches the display item "Home1" plus suffix; the
                        // first match is selected and, if none matches, the selection stays as it
                        // was. This runs only while cmbHome is enabled.
                        for (int i = 0; i < cmbHome.Properties.Items.Count; i++)
                        {
                            string itemName = cmbHome.Properties.Items[i].ToString();
                            itemName = GetOracleHome(itemName);
                            if (itemName == theProfile.OraHome)
                            {
                                cmbHome.SelectedIndex = i;
                                break;
                            }
                        }
                        chkDefaultHome.Checked = theProfile.SaveHome;
                    }
                }
                // Select stays usable only while the grid has rows, the same rule applied after
                // every create, remove and cell change.
                btnSelect.Enabled = this.gridViewConnection.RowCount > 0;
            }
            catch (Exception theEx)
            {
                TLogMessage.SendException(DebugLog.LogCategory.General, theEx);
            }
        }

        /// <summary>
        /// Only the save-password and privilege columns are editable, and only the save-password
        /// change is handled. The new value, not yet committed, is mirrored into chkSavePassword
        /// and written through SavePasswordChanged against dtProfile; a false return shows the
        /// message it produced.
        /// </summary>
        private void gridViewConnection_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (!gridViewConnection.IsValidRowHandle(e.RowHandle))
                return;
            if (e.Column == gcolSavePass)
            {
                chkSavePassword.Checked = (bool)e.Value;
                string strMsg;
                if (!TConnectionManager.SavePasswordChanged(gridViewConnection.GetDataRow(e.RowHandle), (bool)e.Value, ref dtProfile, out strMsg))
                {
                    MessageBox.ShowMessage.Error(strMsg);
                }
            }
            btnSelect.Enabled = this.gridViewConnection.RowCount > 0;
        }

        /// <summary>
        /// Fills the home combo from the client homes found on the machine and picks the selection:
        /// the home flagged CurrentHome wins, with the check box taken from its DefaultHome flag;
        /// otherwise the DefaultHome entry is selected and checked; otherwise item 0 is selected
        /// unchecked. For homes A (default) and B (current), B is selected; with no current home, A
        /// is selected and checked.
        /// </summary>
        private void DisplayOracleHomeInfo()
        {
            try
            {
                TLogMessage.SendLog(DebugLog.LogCategory.General, "Start displaying Oracle Home Info");
                // Display oracle home information
                bool enabled;
                int i_Match = -1;
                int i_Default = -1;
                // The returned enabled flag decides whether the user may switch homes at all;
                // HomeInfo is assigned here, before any SelectedIndex change below can run
                // handlers that index into it.
                TConnectionManager.GetOracleHome(out enabled, out HomeInfo);
                // No valid Oracle Client Home found.
                if (HomeInfo == null)
                {
                    chkDefaultHome.Enabled = false;
                    if (!TConnectionManager.bolShowOracleClientMsg)
                    {
                        // The static flag makes the missing-client message appear only once for
                        // all instances of this dialog, not every time it opens.
                        TConnectionManager.bolShowOracleClientMsg = true;
                        MessageBox.ShowMessage.Error(string.Format(rcConnection.NoValidOracleClientFound0PleaseNoteThatSQLOptimizerForOracle64BitOnlySupports64BitOracleClientInstallationsPleaseViewTheReleaseNotesForAdditionalSystemRequirements, Environment.NewLine + Environment.NewLine));
                    }
                    return;
                }

                cmbHome.Enabled = enabled;

                CreateOraleHomeWindow(HomeInfo);

                // Selecting an item inside the loop fires SelectedIndexChanged and possibly
                // CheckedChanged, so ModifyOracleHome and UpdateOracleHome can run during Load
                // while the list is still being filled.
                cmbHome.Properties.Items.Clear();
                cmbHome.SelectedIndex = -1;
                for (int i = 0; i < HomeInfo.Length; i++)
                {
                    if (HomeInfo[i].OracleDefault)
                        cmbHome.Properties.Items.Add(HomeInfo[i].HomeName + rcConnection.OracleDefault);
                    else
                        cmbHome.Properties.Items.Add(HomeInfo[i].HomeName);
                    // One item is added per HomeInfo entry, so i_Match always equals i and the
                    // combo index lines up with the array index.
                    i_Match++;

                    if (HomeInfo[i].CurrentHome)
                    {
                        cmbHome.SelectedIndex = i_Match;
                        chkDefaultHome.Checked = HomeInfo[i].DefaultHome;
                    }

                    // The suffix is appended when the default home is also the Oracle default, so
                    // Curr_DefaultHome matches the combo text exactly in
                    // cmbHome_SelectedIndexChanged.
                    if (HomeInfo[i].DefaultHome)
                    {
                        i_Default = i_Match;
                        Curr_DefaultHome = HomeInfo[i].HomeName;
                        if (HomeInfo[i].OracleDefault)
                            Curr_DefaultHome += rcConnection.OracleDefault;
                    }
                }
                chkDefaultHome.Enabled = true;
                if (cmbHome.SelectedIndex < 0 && cmbHome.Properties.Items.Count > 0)
                {
                    if (i_Default > -1)
                    {
                        cmbHome.SelectedIndex = i_Default;
                        chkDefaultHome.Checked = true;
                    }
                    else
                    {
                        cmbHome.SelectedIndex = 0;
                        chkDefaultHome.Checked = false;
                    }
                }
                else if (cmbHome.Properties.Items.Count <= 0)
                {
                    // Reached when the lookup returned an array with no entries; the check box is
                    // disabled and the same once-only message is shown.
                    chkDefaultHome.Enabled = false;
                    if (!TConnectionManager.bolShowOracleClientMsg)
                    {
                        TConnectionManager.bolShowOracleClientMsg = true;
                        MessageBox.ShowMessage.Error(string.Format(rcConnection.NoValidOracleClientFound0PleaseNoteThatSQLOptimizerForOracle64BitOnlySupports64BitOracleClientInstallationsPleaseViewTheReleaseNotesForAdditionalSystemRequirements, Environment.NewLine + Environment.NewLine));
                    }
                }
            }
            finally
            {
                TLogMessage.SendLog(DebugLog.LogCategory.General, "End displaying Oracle Home Info");
            }
        }

        private void CreateOraleHomeWindow(OracleHome[] aHomes)
        {
            HomeWindow = new frmOracleHome(aHomes);
        }

        /// <summary>
        /// Creates or updates a profile from the editors. A selected home is required because
        /// HomeInfo is indexed by it below. The active tab decides how the host string and connect
        /// method are built; NewConnection then updates dtProfile in place. On DONE the grid is
        /// rebound, the new row focused, the change timestamp set only if the row count grew, and
        /// the home combo locked.
        /// </summary>
        private void CreateConnection()
        {
            if (cmbHome.Properties.Items.Count == 0 || cmbHome.SelectedIndex < 0)
            {
                MessageBox.ShowMessage.Error(rcConnection.AtLeastOneOracleClientShouldBeInstalledAndSelectedBeforeYouCanMakeConnection, rcConnection.MissingOracleClient);
                return;
            }

            // Used in order to refresh left panel
            int rowCount = gridViewConnection.RowCount; 

            String strUser;
            String strHost;
            String strConnectAs;
            ConnectionProfile vConnection = new ConnectionProfile();
            strHost = "";
            if (tabConnectionControl.SelectedTabPage == tabPageTNS)
            {
                tabConnectionControl.Refresh();
                vConnection.Host = cboDatabaseName.Text.ToString();
                strHost = cboDatabaseName.Text.ToString();
                vConnection.ConnectMethod = OraConnectMethod.cmTNSNames; 
            }
            else if (tabConnectionControl.SelectedTabPage == tabPageDirect)
            {
                this.tabConnectionControl.Refresh();

                // Get connection method
                bool snIsEmpty = string.IsNullOrEmpty(edtServiceName.Text);
                bool prtIsEmpty = string.IsNullOrEmpty(edtPortNumber.Text);
                if (snIsEmpty && prtIsEmpty)
                {
                    vConnection.Host = string.Format(SN_HOSTNAME, edtHostName.Text);
                }
                else if (!snIsEmpty && prtIsEmpty)
                {
                    vConnection.Host = string.Format(SN_HOSTSERVICENAME, edtHostName.Text, edtServiceName.Text);
                }
                else if (snIsEmpty && !prtIsEmpty)
                {
                    vConnection.Host = string.Format(SN_HOSTPORT, edtHostName.Text, edtPortNumber.Text);
                }
                else
                {
                    vConnection.Host = string.Format(SN_HOSTPORTSERVICENAME, edtHostName.Text, edtPortNumber.Text, edtServiceName.Text);
                }

                // The separate fields are stored so that gridViewConnection_FocusedRowChanged can
                // refill the direct tab later; ServiceName and SID both receive the same text and
                // the connect method alone says which one counts.
                vConnection.DirectHost = edtHostName.Text.ToString();
                vConnection.ServiceName = edtServiceName.Text.ToString();
                vConnection.SID = edtServiceName.Text.ToString();
                vConnection.Port = edtPortNumber.Text.ToString();
                if (radServiceName.Checked)
                    vConnection.ConnectMethod = OraConnectMethod.cmServiceName;
                else
                    vConnection.ConnectMethod = OraConnectMethod.cmSID;
                strHost = vConnection.Host;
            }
            else if (tabConnectionControl.SelectedTabPage == tabPageLDAP)
            {
                this.tabConnectionControl.Refresh();
                vConnection.LDAPDesc = this.cboLDAP.Text;
                vConnection.Host = this.cboLDAP.Text;
                strHost = this.cboLDAP.Text;
                vConnection.ConnectMethod = OraConnectMethod.cmLDAP;
            }

            vConnection.LoginName = edtUser.Text.ToString();
            vConnection.Pin = edtPassword.Text.ToString();
            // A connect-mode text other than these three leaves ConnectAs at the profile's
            // default; the combo's text editor is disabled, so the user can only pick a listed
            // value or leave it as it is.
            if (this.cboConnectAs.Text == "NORMAL")
                vConnection.ConnectAs = OraConnectMode.cmNormal;
            else if (this.cboConnectAs.Text == "SYSDBA")
                vConnection.ConnectAs = OraConnectMode.cmSYSDBA;
            else if (this.cboConnectAs.Text == "SYSOPER")
                vConnection.ConnectAs = OraConnectMode.cmSYSOPER;
            vConnection.SavePin = this.chkSavePassword.Checked;
            vConnection.OverrideSavePin = true;

            string OraHome = cmbHome.Text.ToString();
            OraHome = GetOracleHome(OraHome);      
            vConnection.OraHome = OraHome;         
            vConnection.SaveHome = chkDefaultHome.Checked;
            // Instant-client details come from HomeInfo at the combo's index, which is correct
            // only because DisplayOracleHomeInfo adds combo items in array order.
            vConnection.InstantClient = HomeInfo[cmbHome.SelectedIndex].InstantClient;
            vConnection.InstantClientPath = HomeInfo[cmbHome.SelectedIndex].Home;

            strUser = edtUser.Text.ToString();
            // This is the enum name, e.g. "cmSYSDBA"; SelectNewCreatedRow compares it with the
            // ConnectAs column, so the new row is found only when the table stores the same enum
            // name.
            strConnectAs = vConnection.ConnectAs.ToString();

            // new connection
            int retCode = TConnectionManager.NewConnection (ref vConnection, ref dtProfile);
            if (retCode == DONE)
            {
                // display dtProfile on the wizard
                grdConnection.DataSource = dtProfile;
                SelectNewCreatedRow(strHost, strUser, strConnectAs);

                //refresh left panel.
                int rowsnew = gridViewConnection.RowCount;
                // Example: 5 rows before and 6 after means a new profile was added and the
                // timestamp is set; 5 and 5 means an existing profile was updated and nothing is
                // signalled.
                if (rowCount != rowsnew) 
                {
                    // Check if the connection was actually inserted and not, for example, updated as a result of a CallStatement or background SQL generated from an attribute of connection properties
                    TConnectionManager.ConnProfileChgDateTime = DateTime.Now;
                }

                // Only DisplayOracleHomeInfo, run from Load, enables the combo again, so after a
                // successful create the home stays fixed for the rest of the dialog, and focus
                // changes then skip home matching.
                cmbHome.Enabled = false;
            }
            else
            {
                MessageBox.ShowMessage.Error(vConnection.ErrorMessage);
            }
            btnSelect.Enabled = this.gridViewConnection.RowCount > 0;
        }

        /// <summary>
        /// Scans the visible rows from handle 0 up to RowCount for an exact, case-sensitive match
        /// on host, login name and connect mode, focuses the first match and makes it the only
        /// selected row. BeginUpdate suppresses repaints during the scan and the finally block
        /// always releases it, even when reading a row throws; with no match the focus is left
        /// unchanged.
        /// </summary>
        private void SelectNewCreatedRow (string strHost, string strLoginName, string strLoginAs)
        {
            try
            {
                gridViewConnection.BeginUpdate(); 
                for (int i = 0; i < gridViewConnection.RowCount; i++)
                {
                    DataRow theRow = gridViewConnection.GetDataRow (i);
                    if (theRow["Host"].ToString() == strHost && theRow["LoginName"].ToString() == strLoginName && theRow["ConnectAs"].ToString() == strLoginAs)
                    {
                        gridViewConnection.FocusedRowHandle = i;
                        // Workaround for "disappearing" grid selection when user creates new connection using the same login name as an existing connection (username) differing only in casing , e.g. sh vs SH
                        gridViewConnection.ClearSelection();
                        gridViewConnection.SelectRow(i);
                        // End modification based on KB 1266-3168
                        break;
                    }
                }
            }
            finally
            {
                gridViewConnection.EndUpdate();
            } 
        }               

        #region Control Events

        /// <summary>
        /// Shows pumConnProfile, which holds the remove item, at the mouse position for the
        /// connection grid.
        /// </summary>
        private void gridViewConnection_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumConnProfile, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Order matters: homes are loaded first so SetButton and SetWarnLabel see the right
        /// settings files, and dtPrivilege gets its four columns here, before Shown binds rows and
        /// the first focus change can call ShowPrivileges. Clearing the columns first guarantees
        /// exactly these four.
        /// </summary>
        private void frmConnectionManager_Load(object sender, EventArgs e)
        {
            Curr_DefaultHome = "";
            // Display Oracle Home Info
            DisplayOracleHomeInfo();
            // Load Layout from XML
            LoadLayout();
            this.Icon = TCommon.GetProductIcon();
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumConnProfile, gridViewConnection);
            TCommonPopupActions.GridView.AttachMenu(barManager2, pumPriv, gdvPriv);
            this.btnSelect.Enabled = this.gridViewConnection.RowCount > 0;

            // Button accessibility on Connection
            SetButton();
            // Init Table for Privilege
            this.dtPrivilege.Columns.Clear();
            this.dtPrivilege.Columns.Add(DTCN_MODULE);
            this.dtPrivilege.Columns.Add(DTCN_FUNCTION);
            this.dtPrivilege.Columns.Add(DTCN_PRIVILEGES);
            this.dtPrivilege.Columns.Add(DTCN_RTF);
        }

        private void btnRemoveSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RemoveSelectedConnection();
        }

        /// <summary>
        /// Removes each selected row whose profile TConnectionManager deletes; a failed delete
        /// shows the profile's message and that row is skipped. Example with rows 0 to 3 and rows 1
        /// and 2 selected: row 1 is deleted, old row 2 moves up to 1 and is deleted too, then old
        /// row 3 sits at 1, is not selected, and the loop ends. One ConnectionProfile object is
        /// reused, with only ProfileString set per row.
        /// </summary>
        private void RemoveSelectedConnection()
        {
            try
            {
                // check if they are valid rows, ignore invalid rows
                ConnectionProfile theProfile = new ConnectionProfile();
                int iRow = 0;
                int iRowTotal = gridViewConnection.RowCount;
                // RowCount is re-read on every pass because DeleteRow shrinks it. After a
                // deletion the next row moves up to iRow, so iRow stays where it is.
                while (iRow < gridViewConnection.RowCount)
                {
                    if (gridViewConnection.IsRowSelected(iRow))
                    {
                        DataRow theRow = gridViewConnection.GetDataRow(iRow);
                        // fill in theProfile, call function to delete this row
                        theProfile.ProfileString = theRow["ProfileString"].ToString();
                        if (TConnectionManager.RemoveConnection(theProfile) == DONE)
                        {
                            gridViewConnection.DeleteRow(iRow);
                            iRowTotal = gridViewConnection.RowCount;
                            this.btnSelect.Enabled = this.gridViewConnection.RowCount > 0;

                            //Delete the login name, password in the login form when all the connections are removed.
                            if (this.gridViewConnection.RowCount <= 0)
                            {
                                edtUser.Text = "";
                                edtPassword.Text = "";
                            }

                            // check if the connection was actually removed and not, for example, updated as a result of a CallStatement or background SQL generated from an attribute of connection properties
                            TConnectionManager.ConnProfileChgDateTime = DateTime.Now;
                        }
                        else
                        {
                            MessageBox.ShowMessage.Error(theProfile.ErrorMessage);
                            iRow++;
                        }
                    }
                    else
                    {
                        iRow++;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.ShowMessage.Error(exc.Message);
                TLogMessage.SendException(DebugLog.LogCategory.General, exc);
            }
        }

        // Set current connection profile and login
        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no data row under the focus (an empty grid or a focused group row),
            // DialogResult is switched to Cancel so the caller sees the dialog as cancelled even
            // though the OK button was used; otherwise the button's OK result stands and the
            // fields read through the properties are refreshed from the row.
            DataRow dr;

            dr = gridViewConnection.GetDataRow(gridViewConnection.FocusedRowHandle);
            if (dr == null)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (dr["LookupDisplay"] == null)
            {
                FCurrentLookup = "";
            }
            else
            {
                FSelectProfileString = dr["ProfileString"].ToString();
                FCurrentLookup = dr["LookupDisplay"].ToString();
            }
        }

        /// <summary>
        /// Button index 1 is the second editor button added in the designer, after the drop-down
        /// arrow at index 0; it opens the home window modally over this form. Nothing happens if
        /// the window was never built.
        /// </summary>
        private void cmbHome_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (HomeWindow == null) return;
            if ((sender as DevExpress.XtraEditors.ButtonEdit).Properties.Buttons.IndexOf(e.Button) == 1)
                HomeWindow.ShowDialog(this);
        }

        /// <summary>
        /// Saves the default-home flag for the selected home and reloads the home-dependent lists;
        /// both need cmbHome.SelectedIndex to be zero or more and HomeInfo to be filled.
        /// Curr_DefaultHome is updated only when the user clicked the box: checked stores the
        /// current combo text, unchecked stores "". When a combo change caused the event, the
        /// stored default is kept, and the flag is cleared for the next event.
        /// </summary>
        private void chkDefaultHome_CheckedChanged(object sender, EventArgs e)
        {
            TConnectionManager.ModifyOracleHome(HomeInfo[cmbHome.SelectedIndex].HomeName, chkDefaultHome.Checked);
            UpdateOracleHome();
            if (!bolSelectedOracleHomeChanged)
            {
                if (chkDefaultHome.Checked)
                    Curr_DefaultHome = this.cmbHome.Text;
                else
                    Curr_DefaultHome = "";
            }
            bolSelectedOracleHomeChanged = false;

        }

        /// <summary>
        /// Example: if Curr_DefaultHome is "Home1" plus suffix and the user picks that item, the
        /// box becomes checked; picking "Home2" unchecks it. UpdateOracleHome runs here even when
        /// the CheckedChanged handler already ran it, so the lists can be reloaded twice for one
        /// selection.
        /// </summary>
        private void cmbHome_SelectedIndexChanged(object sender, EventArgs e)
        {
            // this should be executed earlier than UpdateOracleHome
            bolSelectedOracleHomeChanged = true;
            if (this.cmbHome.Text == Curr_DefaultHome)
            {
                chkDefaultHome.Checked = true;
            }
            else
            {
                chkDefaultHome.Checked = false;
            }

            UpdateOracleHome();
        }

        /// <summary>
        /// Reloads everything that depends on the selected home. GetOracleAlias also rewrites the
        /// two settings file paths, which is why SetWarnLabel is called after it: the indicator
        /// then reflects the new home's files. Requires cmbHome.SelectedIndex to be zero or more.
        /// </summary>
        private void UpdateOracleHome()
        {
            // Database Alias List is updated here, since it is different from one Oracle home to another
            cboDatabaseName.Properties.Items.Clear();
            // May NOT be valid input for sqlnet.ora Locating of TNSNAMES.ORA - ignore it here,
            string[] sa = TConnectionManager.GetOracleAlias(HomeInfo[cmbHome.SelectedIndex].HomeName, out strSQLNetFile, out strTNSNamesFile);
            if (sa != null)
            {
                this.cboDatabaseName.Properties.Items.AddRange(sa);
            }

            needCheckLDAP = true;
            PopulateLDAP();

            // SSL / TCPS security connection indicator
            SetWarnLabel();
        }

        /// <summary>
        /// Loads the LDAP list only when the LDAP tab is showing, the home changed since the last
        /// load and a home is selected; the wait cursor is restored in finally even if the lookup
        /// throws, and needCheckLDAP is cleared only after a load that completed.
        /// </summary>
        private void PopulateLDAP()
        {
            // Don't refresh cboLDAP if lookup the same Oracle Home or if the current tab is not LDAP.
            if (tabConnectionControl.SelectedTabPage == tabPageLDAP &&
                needCheckLDAP &&
                cmbHome.SelectedIndex >= 0)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.cboLDAP.Properties.Items.Clear();
                    string[] eBSLDAP = TConnectionManager.GetOracleLDAP(HomeInfo[cmbHome.SelectedIndex].HomeName);
                    if (eBSLDAP != null)
                        this.cboLDAP.Properties.Items.AddRange(eBSLDAP);

                    this.needCheckLDAP = false;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs on every close, whatever the reason: the grid layout is written to the same file
        /// LoadLayout reads, and the exit statistics event is sent with the token obtained in
        /// ConnectionManager_Shown.
        /// </summary>
        private void frmConnectionManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save change of layout (grid) in XML
            SaveLayout();

            UserStatisticsCollector.Instance.SendFeatureExitEvent(FFeatureToken, UserStatisticsCollector.FeatureAreaName.Connection, UserStatisticsCollector.FeatureName.ConnectionManager); 
        }

        #endregion

        #region Privilege
        /// <summary>
        /// Reads the RTF of the focused row of gdvPriv itself rather than anything derived from the
        /// parameter; privID only names the row in the log entry. An empty RTF logs an error and
        /// leaves the previous explanation in edtPrivilege.
        /// </summary>
        private void DisplayPrivilege(string privID)
        {
            string strRtf = "";
            // DevExpress bug #106015, should use data source instead of grid data
            strRtf = gdvPriv.GetDataRow(gdvPriv.FocusedRowHandle)[DTCN_RTF].ToString();
            if (!string.IsNullOrEmpty(strRtf))
            {
                edtPrivilege.Rtf = strRtf;
            }
            else
            {
                TLogMessage.SendError(DebugLog.LogCategory.General, string.Format("{0} privilege explanation missing", privID));
            }
        }

        /// <summary>
        /// Appends one row per missing Inspector right. The SQL area and SQL text checks each add
        /// two rows, under two different function headings, and the session view check adds rows
        /// under two functions too; versions below 9 add the SQL plan row whatever the flag says.
        /// </summary>
        private void ShowInspectorPriv(AllModulesPriv All, InspectorPriv Inspector)
        {
            string name = Properties.Resources.AccessIsNeededToThisSystemViewSYSV_SQLTEXT_WITH_NEWLINES;
            string noaccess = Properties.Resources.ThisDatabaseConnectionDoesNotHaveAccessToTheSystemViewSYSV_SQLTEXT_WITH_NEWLINESOrSYSV_SQLTEXTDependingOnYourVersionOfOracle;

            if (!Inspector.SqlArea)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectExecutedSQLFromSQLArea, "SYS.V_$SQLAREA",
                    Properties.Resources.ThisAccessIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
            if (!Inspector.SqlTextWithNewLines)
                NewRow(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectExecutedSQLFromSQLArea, name, noaccess,
                    Properties.Resources.ThisAccessIsNeededByInspectSGAToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
            if (!Inspector.SqlArea)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectCurrentlyExecutingSQL, "SYS.V_$SQLAREA",
                    Properties.Resources.ThisAccessIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
            if (!Inspector.SqlTextWithNewLines)
                NewRow(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectCurrentlyExecutingSQL, name, noaccess,
                    Properties.Resources.ThisAccessIsNeededByInspectSGAToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
            if (!Inspector.OpenCursor)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectCurrentlyExecutingSQL, "SYS.V_$OPEN_CURSOR",
                    Properties.Resources.ThisAccessIsNeededByInspectSGAToExtractSQLStatementsFromTheSGAThatAreCurrentlyBeingExecuted);
            if (!Inspector.ViewSession)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.CollectCurrentlyExecutingSQL, "SYS.V_$SESSION",
                    Properties.Resources.ThisPrivilegeIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyBeingExecutedAndAlsoToRetrieveTheSystemProcessIDForCollectionOfOracleTraceStatistics);
            if (All.Version < 9 || !Inspector.SqlPlan)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.RetrievingExecutionPlanInformation, "SYS.V_$SQL_PLAN",
                    Properties.Resources.ThisAccessIsNeededToExtractTheExecutionPlansAlongWithTheSQLStatementsFromTheSGATheSYSV_SQL_PLANSystemViewIsOnlyAvailableInOracle9iOrLaterIfYouDoNotHaveThisAccessTheSQLStatementsWillBeExtractedFromTheSGAButTheExecutionPlanThatWasUsedWhenItWasExecutedWillNotBeExtracted);
            if (!Inspector.AlterSystem)
                NewRowPrivilege(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.FlushingOracleSharedPool, "ALTER SYSTEM",
                    Properties.Resources.ThisAccessIsNeededToFlushTheOracleSharedPoolSGAAndToEnableAStoredOutlineCategoryTheFunctionToFlushTheSGAIsAvailableInTheInspectSGAModuleTheFunctionToEnableACategoryIsAvailableInTheOutlineManagerIfYouDoNotHaveThisPrivilegeYouMayStillUseAllTheOtherFunctionalityInTheProgram);
            if (!Inspector.ViewSession)
                NewRowView(TProductModule_ToString.Text(TBaseCommon.ProductModule.Inspector),
                    Properties.Resources.MonitorBySession, "SYS.V_$SESSION",
                    Properties.Resources.ThisPrivilegeIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyBeingExecutedAndAlsoToRetrieveTheSystemProcessIDForCollectionOfOracleTraceStatistics);
        }

        /// <summary>
        /// Builds the UIA rows: versions up to 8.0 (e.g. 7.3 or 8.0, but not 8.1) get the
        /// virtual-index version row, a missing session view adds a row, and the shared AWR,
        /// repository and SGA checks follow through PrivAWRPASGA.
        /// </summary>
        private void ShowUIAPriv(AllModulesPriv AllPri, IndexPriv Index, ExecutionPriv Execution, UIAPriv UIA)
        {
            string module = TProductModule_ToString.Text(TBaseCommon.ProductModule.UIA);

            // Virtual index requires oracle 8i
            if (AllPri.Version < 8 || (AllPri.Version == 8 && AllPri.SubVersion == 0))
                PrivVersionVirtualIndex(module, Properties.Resources.RecommendIndexes);

            if (!Execution.ViewSession)
                NewRowView(module, 
                    Properties.Resources.RecommendIndexes, "SYS.V_$SESSION",
                    Properties.Resources.ThisPrivilegeIsNeededToRecommendIndexes);
            PrivAWRPASGA(AllPri, Execution, UIA, module);
        }

        /// <summary>
        /// Shared by the UIA and AIM builders. Below version 10 a single version row replaces the
        /// five AWR view checks; the repository table checks and the SGA check run for every
        /// version, so one profile can yield many rows here.
        /// </summary>
        private void PrivAWRPASGA(AllModulesPriv AllPri, ExecutionPriv Execution, UIAPriv UIA, string module)
        {
            string func = Properties.Resources.AccessAWR;
            // AWR only supported in oracle v10+
            if (AllPri.Version < 10)
                NewRowVersion(module, func, "10g", 
                            string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheFeatureThatWasIntroducedInOracle10g, func));
            else
            {
                // V 10.1 or later
                if (!UIA.AWRDBAHistSnapshot)
                    NewRowView(module, func, "SYS.DBA_HIST_SNAPSHOT", 
                        Properties.Resources.ThisPrivilegeIsNeededToAccessSnapshotInformationFromAutomaticWorkloadRepository);
                if (!UIA.AWRDBAHistSQLText)
                    NewRowView(module, func, "SYS.DBA_HIST_SQLTEXT", 
                        Properties.Resources.ThisPrivilegeIsNeededToAccessSQLInformationFromAutomaticWorkloadRepository);
                if (!UIA.AWRDBAHistSQLStat)
                    NewRowView(module, func, "SYS.DBA_HIST_SQLSTAT", 
                        Properties.Resources.ThisPrivilegeIsNeededToAccessSQLInformationFromAutomaticWorkloadRepository);
                if (!UIA.AWRDBAHistWRControl)
                    NewRowView(module, Properties.Resources.DisplayTheControlInformationForTheWorkloadRepository, "SYS.DBA_HIST_WR_CONTROL", 
                        Properties.Resources.ThisPrivilegeIsNeededToDisplayTheControlInformationForTheWorkloadRepository);
                if (!UIA.AWRDBAHistSQLSummary)
                    NewRowView(module, Properties.Resources.DisplayTheSQLSummaryForTheWorkloadRepository, "SYS.DBA_HIST_SQL_SUMMARY", 
                        Properties.Resources.ThisPrivilegeIsNeededToDisplayTheSQLSummaryForTheWorkloadRepository);
            }

            func = Properties.Resources.AccessFoglightPARepository;
            //PA privileges
            if (!UIA.PASCAction)
                NewRowView(module, func, "QUEST_SC_ACTION_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PASCClientInfo)
                NewRowView(module, func, "QUEST_SC_CLIENT_INFO_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PASCModule)
                NewRowView(module, func, "QUEST_SC_MODULE_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PASCSQLStatFact)
                NewRowView(module, func, "QUEST_SC_SQL_STAT_FACT", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PASCSQLSyntax)
                NewRowView(module, func, "QUEST_SC_SQL_SYNTAX_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PACtrlPyramidLevels)
                NewRowView(module, func, "QUEST_CTRL_PYRAMID_LEVELS", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PADBUser)
                NewRowView(module, func, "QUEST_DB_USER_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PAInstance)
                NewRowView(module, func, "QUEST_INSTANCE_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PAProgram)
                NewRowView(module, func, "QUEST_PROGRAM_DIM", 
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);
            if (!UIA.PATime)
                NewRowView(module, func, "QUEST_TIME_DIM",
                    Properties.Resources.ThisPrivilegeIsNeededToAccessInformationFromTheFoglightPARepository);

            if (!Execution.SqlArea)
                NewRowView(module, Properties.Resources.AccessSGA, "SYS.V_$SQLAREA",
                    Properties.Resources.ThisAccessIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
        }

        /// <summary>
        /// Builds the AIM rows: the virtual-index version gate, session and parameter views, the
        /// shared AWR and repository checks, then ten comparison views that all share one function
        /// heading, each missing view adding its own row.
        /// </summary>
        private void ShowAIMPriv(AllModulesPriv AllPri, IndexPriv Index, RunTimePriv RunTime,
            ExecutionPriv Execution, UIAPriv UIA, AIMPriv AIM)
        {
            string module = TProductModule_ToString.Text(TBaseCommon.ProductModule.AIM);

            // Virtual index requires oracle 8i
            if (AllPri.Version < 8 || (AllPri.Version == 8 && AllPri.SubVersion == 0))
                NewRowVersion(module, Properties.Resources.VirtualIndexesForIndexImpactType, "8i",
                    Properties.Resources.IndexImpactTypeIsNotAvailableWithThisConnectionAsItRequiresTheVirtualIndexingFeatureThatWasIntroducedInOracle8i);
            if (!Execution.ViewSession)
                NewRowView(module, Properties.Resources.VirtualIndexesForIndexImpactType, "SYS.V_$SESSION", 
                    Properties.Resources.IndexImpactTypeIsNotAvailableWithThisConnectionAsItRequiresAccessToSYSV_SESSION);
            if (!RunTime.Parameter)
                NewRowView(module, Properties.Resources.AlteringSessionParametersForParameterImpactType, "SYS.V_$PARAMETER", 
                    Properties.Resources.ItIsRequiredToAlterSessionWhileAnalyzingParameterImpact);
            PrivAWRPASGA(AllPri, Execution, UIA, module);

            string src = Properties.Resources.DisplayDatabaseInformationForCompareDatabaseImpactType;
            if (!AIM.ProductComponentVersion)
                NewRowView(module, src, "SYS.PRODUCT_COMPONENT_VERSION",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.Parameter)
                NewRowView(module, src, "SYS.V_$PARAMETER",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.NLSDatabase)
                NewRowView(module, src, "SYS.NLS_DATABASE_PARAMETERS",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.NLSInstance)
                NewRowView(module, src, "SYS.NLS_INSTANCE_PARAMETERS",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.NLSSession)
                NewRowView(module, src, "SYS.NLS_SESSION_PARAMETERS",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.SGAInfo)
                NewRowView(module, src, "SYS.V_$SGAINFO",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.Database)
                NewRowView(module, src, "SYS.V_$DATABASE",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.Instance)
                NewRowView(module, src, "SYS.V_$INSTANCE",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.StatLevel)
                NewRowView(module, src, "SYS.V_$STATISTICS_LEVEL",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
            if (!AIM.Option)
                NewRowView(module, src, "SYS.V_$OPTION",
                    Properties.Resources.ItIsRequiredToCompareDifferenceBetweenDatabases);
        }

        /// <summary>
        /// Builds the rows for three headings: Module, OptionRunOnServerSetting and
        /// PlanControlSession. Bind capture needs version 10, virtual indexes and outlines need
        /// 8.1, SQL translation is delegated to PrivSQLTranslation, and below version 11 a version
        /// row is added but the baseline checks still run. Any one of the six outline view flags
        /// being false yields a single combined row.
        /// </summary>
        private void ShowOptimizePriv(AllModulesPriv AllPri, RunTimePriv RunTime, ExecutionPriv Execution,
            BaselinePriv Baseline, OutlinePriv Outline, TraceSetupPriv TraceSetup,
            SQLTranslationPriv SQLTranslation)
        {
            // main purpose for OptimizeSQL: to tune single sql, collect statistics
            string func = "";
            string Module = Properties.Resources.OptimizeSQLBatchOptimize;
            // Run on server method requires DBMS_SQL
            string OptionRunOnServerSetting = Properties.Resources.OptimizeSQLSQLRewriteSession;
            string PlanControlSession = Properties.Resources.OptimizeSQLPlanControlSession;
            if (!Execution.DBMSSql)
                NewRowPackage(Module,
                    Properties.Resources.ExecutionMethodOptionRunOnServerSetting,
                    "DBMS_SQL",
                    Properties.Resources.ThisPackageIsUsedForTheRunOnServerOptionWhenExecutingSQLStatementsInTheOptimizeSQLAndBatchOptimize);
            // Actual Statistics
            if (!RunTime.MyStat)
                NewRowView(Module,
                    Properties.Resources.RetrievingSessionStatistics, "SYS.V_$MYSTAT",
                    Properties.Resources.ThisAccessIsNeededToRetrieveTheSessionRunTimeStatisticsInTheOptimizeSQLAndBatchOptimize);
            if (!RunTime.StatName)
                NewRowView(Module,
                    Properties.Resources.RetrievingSessionStatistics, "SYS.V_$STATNAME",
                    Properties.Resources.ThisAccessIsNeededToRetrieveTheSessionRunTimeStatisticsInTheOptimizeSQLAndBatchOptimize);
            // Trace Statistics
            if (!RunTime.Parameter)
                NewRowView(Module,
                    Properties.Resources.RetrievingTraceStatistics, "SYS.V_$PARAMETER",
                    Properties.Resources.ThisAccessIsNeededToRetrieveTheSessionTraceStatisticsInTheOptimizeSQLAndBatchOptimizeSQL);
            if (!TraceSetup.ViewSession)
                NewRowView(Module, Properties.Resources.TraceSetup, "SYS.V_$SESSION",
                  Properties.Resources.ThisPrivilegeIsNeededToRetrieveTheSystemProcessIDForCollectionOfOracleTraceStatistics);
            if (!TraceSetup.ViewProcess)
                NewRowView(Module, Properties.Resources.TraceSetup, "SYS.V_$PROCESS",
                  Properties.Resources.ThisPrivilegeIsNeededToRetrieveTheSystemProcessIDForCollectionOfOracleTraceStatistics);
            // Actual Plan
            func = Properties.Resources.RetrievingActualPlan;
            if (!Execution.SqlArea)
                NewRowView(Module, func, "SYS.V_$SQLAREA",
                    Properties.Resources.ThisAccessIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
            if (!Execution.SqlPlanStatisticsAll)
                NewRowView(Module, func, "SYS.V_$SQL_PLAN_STATISTICS_ALL",
                    Properties.Resources.ThisAccessIsNeededByOptimizeSQLToExtractStatisticsForTheActualPlan);
            if (!Execution.ViewSession)
                NewRowView(Module, func, "SYS.V_$SESSION",
                    Properties.Resources.ThisAccessIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyBeingExecuted);
            if (!Baseline.DBMSXPLAN)
                NewRowPackage(Module, func, "DBMS_XPLAN",
                    Properties.Resources.ThisPackageIsUsedToRetrieveTheActualPlanInOptimizeSQLAndBatchOptimize);
            if (!Execution.AlterSession)
                NewRowPrivilege(Module, func, "ALTER SESSION",
                    Properties.Resources.ThisPrivilegeIsNeededToExtractSQLStatementsFromTheSGAThatAreCurrentlyBeingExecuted);
            // Bind Variable
            func = rcConnection.CapturingBindVariables;
            if (AllPri.Version < 10)
                NewRowVersion(Module, func, "10g",
                    string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheFeatureThatWasIntroducedInOracle10g, func));
            else
            {
                if (!Execution.SqlArea)
                    NewRowView(Module, func, "SYS.V_$SQLAREA",
                        Properties.Resources.ThisAccessIsNeededToCaptureTheLastUsedBindValuesFromDatabaseAndUseThemToTestRunSQLAutomatically);
                if (!Execution.ViewBindCapture)
                    NewRowView(Module, func, "SYS.V_$SQL_BIND_CAPTURE",
                        Properties.Resources.ThisAccessIsNeededToCaptureTheLastUsedBindValuesFromDatabaseAndUseThemToTestRunSQLAutomatically);
            }

            // Example: Version 8 with SubVersion 0 adds the version row; Version 8 with SubVersion
            // 1 does not; Version 7 always does.
            if (AllPri.Version < 8 || (AllPri.Version == 8 && AllPri.SubVersion == 0))
                PrivVersionVirtualIndex(OptionRunOnServerSetting, Properties.Resources.GeneratingVirtualIndexes);
            if (!RunTime.Parameter)
                NewRowView(OptionRunOnServerSetting,
                    Properties.Resources.AlteringSessionParameters, "SYS.V_$PARAMETER",
                    Properties.Resources.ThisPrivilegeIsRequiredIfYouWouldLikeToAlterAnyOfTheSessionParametersInTheOptimizeSQL);
            PrivSQLTranslation(AllPri, SQLTranslation, OptionRunOnServerSetting);

            func = Properties.Resources.DeployingOutlines;
            if (AllPri.Version < 8 || (AllPri.Version == 8 && AllPri.SubVersion == 0))
                PrivVersionOutline(OptionRunOnServerSetting, func);
            if (!Outline.CreateAnyOutline)
                NewRowPrivilege(OptionRunOnServerSetting, func, "CREATE ANY OUTLINE",
                    Properties.Resources.ThereforeYouWillNotBeAbleToDeployAStoredOutlineInTheOptimizeSQL);
            if (!Outline.DropAnyOutline)
                NewRowPrivilege(OptionRunOnServerSetting, func, "DROP ANY OUTLINE",
                    Properties.Resources.ThereforeYouWillNotBeAbleToDeployAStoredOutlineInTheOptimizeSQL);
            if (!Outline.SelectOlHints || !Outline.UpdateOlHints || !Outline.SelectOlNodes || 
                !Outline.UpdateOlNodes || !Outline.UpdateOl || !Outline.SelectOl)
                NewRow(OptionRunOnServerSetting, func, 
                    Properties.Resources.AccessIsNeededToTheseSystemViewsOUTLNOLHINTSOrOUTLNOLOrOUTLNOLNODES, 
                    Properties.Resources.ThisDatabaseConnectionDoesNotHaveAccessToOUTLNOLHINTSOUTLNOLOrOUTLNOLNODES,
                    Properties.Resources.AccessToOneOfTheseViewsIsNeededToDeployAndManageStoredOutlinesThereforeYouWillNotBeAbleToDeployAnOutlineInTheOptimizeSQLModuleOrManageOutlinesInTheOutlineManagerModule);

            // v11 features
            if (AllPri.Version < 11)
                NewRowVersion(PlanControlSession, Properties.Resources.ConnectingToDatabaseInTheSession, "11g",
                    string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheFeatureThatWasIntroducedInOracle11g, PlanControlSession));
            func = Properties.Resources.RetrievingExecutionPlanOrGeneratingAlternativePlans;
            if (!Baseline.AdminSQLManObj)
                NewRowPrivilege(PlanControlSession, func, "ADMINISTER SQL MANAGEMENT OBJECT",
                    Properties.Resources.ThisAccessIsNeededByOptimizeSQLPlanControlModeToGenerateAlternativePlansForYourSQLStatement);
            if (!Baseline.DBMSSql)
                NewRowPackage(PlanControlSession, func, "DBMS_SQL",
                    Properties.Resources.ThisAccessIsNeededByOptimizeSQLPlanControlModeToGenerateAlternativePlansForYourSQLStatement);
            if (!Baseline.DBMSSPM)
                NewRowPackage(PlanControlSession, func, "DBMS_SPM",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToViewAndModifyASQLPlanBaseline);
            if (!Baseline.DBMSXPLAN)
                NewRowPackage(PlanControlSession, func, "DBMS_XPLAN",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToViewThePlanTextOfASQLPlanBaseline);
            if (!Baseline.DBAPlanBaseline)
                NewRowView(PlanControlSession, func, "SYS.DBA_SQL_PLAN_BASELINES",
                    Properties.Resources.ThisAccessIsNeededByOptimizeSQLPlanControlModeToGenerateAlternativePlansForYourSQLStatement);
            if (!Baseline.VSQLArea)
                NewRowView(PlanControlSession, func, "SYS.V_$SQLAREA",
                    Properties.Resources.ThisAccessIsNeededByOptimizeSQLPlanControlModeToGenerateAlternativePlansForYourSQLStatement);
            if (!Baseline.VSysSqlTextWithNewLines)
                NewRow(PlanControlSession, func, Properties.Resources.AccessIsNeededToThisSystemViewSYSV_SQLTEXT_WITH_NEWLINES,
                    Properties.Resources.ThisDatabaseConnectionDoesNotHaveAccessToTheSystemViewSYSV_SQLTEXT_WITH_NEWLINESOrSYSV_SQLTEXTDependingOnYourVersionOfOracle,
                    Properties.Resources.ThisAccessIsNeededByInspectSGAToExtractSQLStatementsFromTheSGAThatAreCurrentlyExecutingOrThatHaveBeenExecutedInThePast);
        }

        /// <summary>
        /// Builds the plan-management rows in two sections. Baseline checks run for every version,
        /// with a version row added below 11; the outline section has its own 8.0-or-lower gate. A
        /// missing OUTLN.OL$ right adds two rows, one for modifying the configuration and one for
        /// viewing outlines.
        /// </summary>
        private void ShowManagePlanPriv(AllModulesPriv AllPri, BaselinePriv Baseline, OutlinePriv Outline)
        {
            string func = Properties.Resources.ManagePlansBaselinesManagement;
            // v11 features
            if (AllPri.Version < 11)
                NewRowVersion(func, Properties.Resources.ConnectingToDatabaseOrOpeningTheSession, "11g",
                    string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheFeatureThatWasIntroducedInOracle11g, func));

            string func1 = Properties.Resources.ViewingBaselines;
            if (!Baseline.DBAPlanBaseline)
                NewRowView(func, func1, "SYS.DBA_SQL_PLAN_BASELINES",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToRetrieveSQLPlanBaselinesInTheDatabase);

            string func2 = Properties.Resources.ViewThePlanTextOfABaseline;
            if (!Baseline.DBAPlanBaseline)
                NewRowView(func, func2, "SYS.DBA_SQL_PLAN_BASELINES",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToRetrieveSQLPlanBaselinesInTheDatabase);
            if (!Baseline.DBMSXPLAN)
                NewRowPackage(func, func2, "DBMS_XPLAN",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToViewThePlanTextOfASQLPlanBaseline);

            string func3 = Properties.Resources.ExportImportOrMigrateSQLPlanBaselines;
            if (!Baseline.AdminSQLManObj)
                NewRowPrivilege(func, func3, "ADMINISTER SQL MANAGEMENT OBJECT",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToExportImportOrMigrateSQLPlanBaselinesInTheDatabase);
            if (!Baseline.CreateTable)
                NewRowPrivilege(func, func3, "CREATE TABLE",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToExportImportOrMigrateSQLPlanBaselinesInTheDatabase);
            if (!Baseline.DBMSSPM)
                NewRowPackage(func, func3, "DBMS_SPM",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToExportImportOrMigrateASQLPlanBaseline);
            if (!Baseline.DBAPlanBaseline)
                NewRowView(func, func3, "SYS.DBA_SQL_PLAN_BASELINES",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToRetrieveSQLPlanBaselinesInTheDatabase);


            string func4 = Properties.Resources.ViewingAndModifyingTheConfigurationValues;
            if (!Baseline.AdminSQLManObj)
                NewRowPrivilege(func, func4, "ADMINISTER SQL MANAGEMENT OBJECT",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToModifyASQLPlanBaselineOrToConfigureTheSPACE_BUDGET_PERCENTAndPLAN_RETENTION_WEEKSValues);
            if (!Baseline.AlterSystem)
                NewRowPrivilege(func, func4, "ALTER SYSTEM",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToModifyASQLPlanBaselineOrToConfigureTheSPACE_BUDGET_PERCENTAndPLAN_RETENTION_WEEKSValues);
            if (!Baseline.DBMSSPM)
                NewRowPackage(func, func4, "DBMS_SPM",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToViewAndModifyASQLPlanBaseline);
            if (!Baseline.VSysParam)
                NewRowView(func, func4, "SYS.V_$SYSTEM_PARAMETER",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToModifyGeneralSettings);
            if (!Baseline.ManagementConfig)
                NewRowView(func, func4, "SYS.DBA_SQL_MANAGEMENT_CONFIG",
                    Properties.Resources.ThisAccessIsNeededByManagePlansBaselineToRetrieveTheSPACE_BUDGET_PERCENTAndPLAN_RETENTION_WEEKSConfigurationValuesForSQLPlanBaselines);
            if (!Baseline.DBADataFiles)
                NewRowView(func, func4, "SYS.DBA_DATA_FILES",
                    Properties.Resources.ThisPrivilegeIsNeededByManagePlansBaselineToModifyGeneralSettings);

            // Version < 8
            if (AllPri.Version < 8 || (AllPri.Version == 8 && AllPri.SubVersion == 0))
                PrivVersionOutline(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ConnectingToDatabaseOrOpeningTheSession);
            if (!Outline.AlterSystem)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ModifyingConfiguration, "ALTER SYSTEM",
                    Properties.Resources.ThereforeYouWillNotBeAbleToModifyConfigurationInTheOutlineManager);
            if (!Outline.SelectOl)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ModifyingConfiguration, "OUTLN.OL$",
                    Properties.Resources.ThereforeYouWillNotBeAbleToModifyConfigurationInTheOutlineManager);
            if (!Outline.SelectOlHints)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ViewingOutlines, "OUTLN.OL$HINTS",
                    Properties.Resources.ThereforeYouWillNotBeAbleToViewOutlinesInTheOutlineManager);
            if (!Outline.SelectOl)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ViewingOutlines, "OUTLN.OL$",
                    Properties.Resources.ThereforeYouWillNotBeAbleToViewOutlinesInTheOutlineManager);
            if (!Outline.DropAnyOutline)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ModifyingOutlines, "DROP ANY OUTLINE",
                    Properties.Resources.ThereforeYouWillNotBeAbleToModifyOutlinesInTheOutlineManager);
            if (!Outline.AlterAnyOutline)
                NewRowPrivilege(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ModifyingOutlines, "ALTER ANY OUTLINE",
                    Properties.Resources.ThereforeYouWillNotBeAbleToModifyOutlinesInTheOutlineManager);
            if (!Outline.OutlnPkg)
                NewRowPackage(Properties.Resources.ManagePlansOutlinesManagement, Properties.Resources.ModifyingOutlines, "SYS.OUTLN_PKG",
                    Properties.Resources.ThereforeYouWillNotBeAbleToModifyOutlinesInTheOutlineManager);
        }

        /// <summary>
        /// SQL translation needs 12.1 or later: version 11.2 or 12.0 gives only the version row,
        /// while 12.1 or any higher major version runs the four checks.
        /// </summary>
        private void PrivSQLTranslation(AllModulesPriv AllPri, SQLTranslationPriv SQLTranslation, string module)
        {
            // 12c required
            string func = Properties.Resources.RegisterSQLTranslation;
            if (AllPri.Version < 12 || (AllPri.Version == 12 && AllPri.SubVersion < 1))
                NewRowVersion(module, func, "12c",
                    string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheFeatureThatWasIntroducedInOracle12c, func));
            else
            {
                if (!SQLTranslation.AllSQLTranslationProfiles)
                    NewRowView(module, func, "SYS.ALL_SQL_TRANSLATION_PROFILES",
                        Properties.Resources.ThisAccessIsNeededToRetrieveAListOfSQLTranslationProfiles);
                if (!SQLTranslation.DBMSSQLTranslator)
                    NewRowPackage(module, func, "SYS.DBMS_SQL_TRANSLATOR",
                        Properties.Resources.ThisAccessIsNeededToRegisterASQLTranslation);
                if (!SQLTranslation.CreateSQLTranslationProfile)
                    NewRowPrivilege(module, Properties.Resources.CreateSQLTranslationProfile, "CREATE SQL TRANSLATION PROFILE",
                        Properties.Resources.ThisPrivilegeIsNeededToCreateSQLTranslationProfile);
                if (!SQLTranslation.AllSQLTranslations)
                    NewRowView(module, Properties.Resources.ValidateSQLTranslation, "SYS.ALL_SQL_TRANSLATIONS",
                        Properties.Resources.ThisAccessIsNeededToCheckSQLTranslationsInTheSelectedProfile);
            }
        }

        // General way to create a new row in dtpriv
        private void NewRow(string module, string function, string desc, string title, string content)
        {
            // Fills the four dtPrivilege columns and appends the row: desc is the short text shown
            // in the grid's Privileges column, while title and content are placed into the RTF
            // template by RtfFormat as a bold heading ({0}) and a smaller body line ({1}), which
            // DisplayPrivilege later loads into edtPrivilege.
            DataRow curRow = dtPrivilege.NewRow();

            curRow = dtPrivilege.NewRow();
            curRow[DTCN_MODULE] = module;
            curRow[DTCN_FUNCTION] = function;
            curRow[DTCN_PRIVILEGES] = desc;
            curRow[DTCN_RTF] = DevExpressRichTextEdit.RtfFormat(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033\deflangfe2052{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\colortbl ;\red0\green0\blue128;}{\stylesheet{ Normal;}{\s1 heading 1;}}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\s1\sb100\sa100\cf1\kerning36\b\f0\fs20 \{0\}\par\pard\sb100\sa100\cf0\kerning0\b0\fs16 \{1\}\par}",
                title, content);
            dtPrivilege.Rows.Add(curRow);
        }
        /// <summary>
        /// The NewRow wrappers differ only in the resource texts used for the grid text and the
        /// heading: a system privilege, a system view or a package to execute. NewRowVersion
        /// formats the same text for both, so the grid text and the heading are identical, e.g.
        /// both mention "10g".
        /// </summary>
        private void NewRowPrivilege(string module, string function, string priv, string content)
        {
            NewRow(module, function, string.Format(Properties.Resources._0PrivilegeIsNeeded, priv),
                 string.Format(Properties.Resources.ThisDatabaseConnectionDoesNotHaveThe0Privilege, priv), content);
        }
        private void NewRowView(string module, string function, string view, string content)
        {
            NewRow(module, function, string.Format(Properties.Resources.AccessIsNeededToThisSystemView0, view),
                string.Format(Properties.Resources.ThisDatabaseConnectionDoesNotHaveAccessTo0,view), content);
        }
        private void NewRowPackage(string module, string function, string package, string content)
        {
            NewRow(module, function, string.Format(Properties.Resources.AccessIsNeededToThisSystemPackage0, package),
                string.Format(Properties.Resources.ThisDatabaseConnectionDoesNotHaveThePrivilegeToExecute0, package), content);
        }
        private void NewRowVersion(string module, string function, string version, string content)
        {
            NewRow(module, function, string.Format(Properties.Resources.OnlyAvailableForOracle0OrAbove, version),
                string.Format(Properties.Resources.OnlyAvailableForOracle0OrAbove, version), content);
        }

        // Show privileges according to the profileString input
        private void ShowPrivileges(string aProfile)
        {
            // Clears the table and the explanation, then asks TConnectionManager for the profile's
            // privileges. With an empty message the five builders run in a fixed order and the
            // table is bound; the grid's ascending sort on module and function groups rows
            // regardless of that order. A non-empty message is shown and the table is left empty.
            string theMessage = "";
            this.dtPrivilege.Rows.Clear();
            edtPrivilege.Text = string.Empty;

            gdvPriv.OptionsView.ShowGroupPanel = false;

            // get all privilege information, store in memory, ConnectionManager.cs
            ConnectionPrivilege myPrivilege;
            TConnectionManager.GetPrivilege(aProfile, out theMessage, out myPrivilege);

            // display dtCSIC or error message
            if (theMessage == "")
            {
                // For Optimize SQL connection Privilege
                ShowOptimizePriv(myPrivilege.PrivAllModules, myPrivilege.PrivRunTime, myPrivilege.PrivExec,
                    myPrivilege.PrivBaseline, myPrivilege.PrivOutline, myPrivilege.PrivTraceSetup,
                    myPrivilege.PrivSQLTranslation);
                // For UIA
                ShowUIAPriv(myPrivilege.PrivAllModules, myPrivilege.PrivIndex, myPrivilege.PrivExec,
                    myPrivilege.PrivUIA);
                // For Inspector
                ShowInspectorPriv(myPrivilege.PrivAllModules, myPrivilege.PrivInsp);
                // Manage Plan
                ShowManagePlanPriv(myPrivilege.PrivAllModules, myPrivilege.PrivBaseline, myPrivilege.PrivOutline);
                // For AIM
                ShowAIMPriv(myPrivilege.PrivAllModules, myPrivilege.PrivIndex, myPrivilege.PrivRunTime,
                    myPrivilege.PrivExec, myPrivilege.PrivUIA, myPrivilege.PrivAIM);

                // display
                grdPriv.DataSource = dtPrivilege;
                // Expand all the rows and groups in the grid.
                gdvPriv.ExpandAllGroups();
            }
            else
            {
                MessageBox.ShowMessage.Error(theMessage);
                return;
            }
        }
        #endregion

        /// <summary>
        /// The chained assignment gives every editor and every drop-down list the same font object;
        /// the connection grid applies the font through its own UseCustomFont.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            this.gridViewConnection.UseCustomFont(type, font);

            this.cmbHome.Font = 
            this.cmbHome.Properties.AppearanceDropDown.Font = 
            this.cboConnectAs.Properties.AppearanceDropDown.Font =
            this.cboConnectAs.Font =
            this.cboLDAP.Font =
            this.cboLDAP.Properties.AppearanceDropDown.Font =
            this.cboDatabaseName.Font =
            this.cboDatabaseName.Properties.AppearanceDropDown.Font =
            this.edtServiceName.Font = 
            this.edtPortNumber.Font = 
            this.edtHostName.Font = 
            this.edtPassword.Font =
            this.edtUser.Font = 
            font;
        }

        #region Properties

        /// <summary>
        /// Returns the dtProfile field itself, the same table bound to grdConnection, so changes a
        /// caller makes to it show up in the grid.
        /// </summary>
        public DataTable CurrentDataTable
        {
            get { return dtProfile; }
        }

        public string CurrentLookup
        {
            get { return FCurrentLookup; }
        }

        public string SelectProfileString
        {
            get { return FSelectProfileString; }
        }
        #endregion

        #region Public Methods

        // Get out the connection datatable
        public DataTable GetConnectionDataTable()
        {
            // Reads the saved profiles into a new table on each call, independent of dtProfile and
            // of the grid.
            DataTable dtConnectionProfile = new DataTable();
            //Get the connection profile
            TConnectionManager.RetrieveConnectionProfile(ref dtConnectionProfile);
            return dtConnectionProfile;
        }

        /// <summary>
        /// LoadLayout passes the layouts resource manager together with the file name, and
        /// SaveLayout writes under the same name.
        /// </summary>
        public void LoadLayout()
        {
            SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, gridViewConnection, filegridViewConnection);
        }

        public void SaveLayout()
        {
            SaveLoadLayout.SaveGridView(gridViewConnection, filegridViewConnection);
        }
        #endregion

        /// <summary>
        /// Group rows yield no data row and are skipped. The column test covers all three gdvPriv
        /// columns, so focusing any data row shows its explanation; exceptions are logged instead
        /// of shown.
        /// </summary>
        private void gdvPriv_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                DataRow dr = gdvPriv.GetDataRow(e.FocusedRowHandle);
                if (dr != null && dr[DTCN_PRIVILEGES] != null)
                {
                    if (gdvPriv.FocusedColumn == gcolPrivRequired || gdvPriv.FocusedColumn == gcolPrivModule || gdvPriv.FocusedColumn == gcolFunction)
                    {
                        DisplayPrivilege(dr[DTCN_PRIVILEGES].ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                TLogMessage.SendException(DebugLog.LogCategory.General, exc);
            }
        }

        /// <summary>
        /// Sets the hyperlink column's text colour before each cell is drawn: white on the focused
        /// row, blue elsewhere. The colour is set on the shared editor's appearance, so it changes
        /// on every cell drawn.
        /// </summary>
        private void gdvPriv_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gcolPrivRequired)
            {
                if (gdvPriv.FocusedRowHandle == e.RowHandle)
                {
                    e.Column.RealColumnEdit.Appearance.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    e.Column.RealColumnEdit.Appearance.ForeColor = System.Drawing.Color.Blue;
                }
            }
        }

        /// <summary>
        /// Points the help provider at the help file and assigns one topic to the form and all its
        /// child controls; it runs from Shown.
        /// </summary>
        private void initHelp()
        {
            // enable help provider
            hpConnection.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpConnection, this, HelpTopics.Connecting_to_the_database);
        }

        /// <summary>
        /// Draws the privilege column by hand: the stored text is mapped to a resource text, an
        /// icon is drawn at the cell's top-left for power and limited users, and the text is drawn
        /// 18 pixels further right. Example: a cell at X=100 with width 120 gets its text in X=118,
        /// width 102; a not-connected row keeps the same gap but has no icon.
        /// </summary>
        private void gridViewConnection_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            string s = string.Empty;

            if (e.Column == gcolPriv)
            {
                DataRow dr = gridViewConnection.GetDataRow(e.RowHandle);
                if (dr == null || dr[DTCN_PRIVILEGES] == null) return;
                string c = dr[DTCN_PRIVILEGES].ToString();
                s = c;
                // An empty value and "Not connected" both show the not-connected text; any other
                // unknown value is drawn verbatim without an icon.
                if (c == "" || c == "Not connected")
                {
                    s = rcConnection.NotConnected;
                }
                else if (c == "Power User")
                {
                    s = rcConnection.PowerUser;
                    e.Graphics.DrawImageUnscaled(iglPriv.Images[icoPower], e.Bounds.Location);
                }
                else if (c == "Limited User")
                {
                    s = rcConnection.LimitedUser;
                    e.Graphics.DrawImageUnscaled(iglPriv.Images[icoLimited], e.Bounds.Location);
                }
                e.DisplayText = "";
                Rectangle r = e.Bounds;
                r.X = r.X + 18;
                r.Width = r.Width - 18;
                using (StringFormat sf = new StringFormat())
                {
                    sf.LineAlignment = StringAlignment.Center;
                    e.Appearance.DrawString(e.Cache, s, r, sf);
                }
            }
        }

        /// <summary>
        /// Only the three exact stored values are replaced with resource texts; any other value,
        /// including an empty one, keeps its default display text.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (Equals(e.Value, "Not connected"))
            {
                e.DisplayText = rcConnection.NotConnected;
            }
            else if (Equals(e.Value, "Power User"))
            {
                e.DisplayText = rcConnection.PowerUser;
            }
            else if (Equals(e.Value, "Limited User"))
            {
                e.DisplayText = rcConnection.LimitedUser;
            }
        }

        /// <summary>
        /// Decides what the privilege popup shows for the focused profile: for empty or "Not
        /// connected", and for "Power User", the grid and splitter are hidden and a fixed two-part
        /// explanation is written; for "Limited User" the grid built by ShowPrivileges stays
        /// visible. Any other value leaves the grid visible and the old text unchanged.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_Popup(object sender, EventArgs e)
        {
            DataRow dr = gridViewConnection.GetDataRow(gridViewConnection.FocusedRowHandle);
            if (dr != null)
            {
                grdPriv.Visible = true;
                splitterControl1.Visible = true;
                string c = dr[DTCN_PRIVILEGES].ToString();
                if (c == "" || c == "Not connected")
                {
                    grdPriv.Visible = false;
                    splitterControl1.Visible = false;
                    edtPrivilege.Rtf = DevExpressRichTextEdit.RtfFormat(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033\deflangfe2052{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\colortbl ;\red0\green0\blue128;}{\stylesheet{ Normal;}{\s1 heading 1;}}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\s1\sb100\sa100\cf1\kerning36\b\f0\fs20 \{0\}\par\pard\sb100\sa100\cf0\kerning0\b0\fs16 \{1\}\par}",
                        Properties.Resources.YouAreNotConnectedToADatabase, Properties.Resources.ThePrivilegesInformationForThisConnectionIsNotAvailableUntilAfterYouHaveConnectedToTheDatabaseUsingThisConnectionInOneOfTheModules);
                }
                else if (c == "Power User")
                {
                    grdPriv.Visible = false;
                    splitterControl1.Visible = false;
                    edtPrivilege.Rtf = DevExpressRichTextEdit.RtfFormat(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033\deflangfe2052{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\colortbl ;\red0\green0\blue128;}{\stylesheet{ Normal;}{\s1 heading 1;}}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\s1\sb100\sa100\cf1\kerning36\b\f0\fs20 \{0\}\par\pard\sb100\sa100\cf0\kerning0\b0\fs16 \{1\}\par}",
                        Properties.Resources.FullAccess, Properties.Resources.ThisDatabaseConnectionProfileHasAllTheOraclePrivilegesNeededToUseEveryFunctionInQuestSQLOptimizer);
                }
                else if (c == "Limited User")
                {
                    grdPriv.Visible = true;
                    splitterControl1.Visible = true;
                }
            }
        }

        /// <summary>
        /// Enables Create when the active tab's required field has text: the alias on the TNS tab,
        /// the host on the direct tab (port and service name are optional) and the LDAP entry on
        /// the LDAP tab; user name and password are not checked. SetWarnLabel runs at the end, so
        /// each text change also rereads the settings files.
        /// </summary>
        private void SetButton()
        {
            if (tabConnectionControl.SelectedTabPage == tabPageTNS)
            {
                if (!string.IsNullOrEmpty(cboDatabaseName.Text))
                {
                    btnCreate.Enabled = true;
                }
                else
                {
                    btnCreate.Enabled = false;
                }
            }
            else if (tabConnectionControl.SelectedTabPage == tabPageDirect)
            {
                if (!string.IsNullOrEmpty(edtHostName.Text))
                {
                    btnCreate.Enabled = true;
                }
                else
                {
                    btnCreate.Enabled = false;
                }
            }
            else if (tabConnectionControl.SelectedTabPage == tabPageLDAP)
            {
                if (!string.IsNullOrEmpty(cboLDAP.Text))
                {
                    btnCreate.Enabled = true;
                }
                else
                {
                    btnCreate.Enabled = false;
                }
            }

            // SSL / TCPS security connection indicator
            SetWarnLabel();
        }

        /// <summary>
        /// Every editor's TextChanged handler funnels into SetButton; user, password and home
        /// changes only refresh the indicator, since the tab's required field alone decides Create.
        /// </summary>
        private void cboDatabaseName_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void edtUser_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void edtPassword_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void cmbHome_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void edtHostName_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void edtPortNumber_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void edtServiceName_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void cboLDAP_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        /// <summary>
        /// Delete removes the selected profiles only while no cell editor is active, so the key is
        /// not taken while a cell is being edited.
        /// </summary>
        private void gridViewConnection_KeyDown(object sender, KeyEventArgs e)
        {
            if (!gridViewConnection.IsEditing)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    RemoveSelectedConnection();
                }
            }
        }

        /// <summary>
        /// A tab switch recomputes Create for the new tab's required field and loads the LDAP list
        /// on entering the LDAP tab, if the home changed since the last load.
        /// </summary>
        private void tabConnectionControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SetButton();

            // update LDAP
            PopulateLDAP();
        }

        /// <summary>
        /// Adds an 8i version row; its message is formatted with the module text, not the function.
        /// </summary>
        private void PrivVersionVirtualIndex(string module, string function)
        {
            NewRowVersion(module, function, "8i",
                string.Format(Properties.Resources._0IsNotAvailableWithThisConnectionAsTheseFunctionsRequireTheVirtualIndexingFeatureThatWasIntroducedInOracle8i, module));
        }

        private void PrivVersionOutline(string module, string function)
        {
            NewRowVersion(module, function, "8i",
                Properties.Resources.TheOutlinesManagerModuleAndTheDeployAnOutlineFunctionInTheOptimizeSQLAreNotAvailableWithThisConnectionAsTheseFunctionsRequireTheStoredOutlinesFeatureThatWasIntroducedInOracle8i);
        }

        /// <summary>
        /// Shows pumPriv at the mouse position for the privilege grid.
        /// </summary>
        private void gdvPriv_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumPriv, Control.MousePosition, false, false);
        }

        /// <summary>
        /// Returns ssNA unless the file exists and the alias is not blank. Each line is trimmed,
        /// stripped of spaces and upper-cased; a line equal to the alias or starting with alias
        /// plus "=" matches, so "orcl = (DESCRIPTION=" becomes "ORCL=(DESCRIPTION=" and matches
        /// "orcl". All later lines are appended, and the 13 characters from the first "PROTOCOL="
        /// are compared with "PROTOCOL=TCPS" (exactly 13 long); "PROTOCOL=TCP)" gives ssNA. The
        /// scan goes on, so a later matching line can change the result.
        /// </summary>
        private SecureSetting CheckTCPSInTNSNames(string strFileName, string strDBAlias)
        {
            SecureSetting sTNS = SecureSetting.ssNA;
            if (System.IO.File.Exists(strFileName) && strDBAlias.Trim() != "")
            {
                string[] strLine = System.IO.File.ReadAllLines(strFileName);
                int i, j;
                string tp;
                for (i = 0; i < strLine.Length; i++)
                {
                    tp = strLine[i].Trim().Replace(" ", string.Empty).ToUpper();
                    if (tp == strDBAlias.ToUpper() || tp.StartsWith(strDBAlias.ToUpper() + "="))
                    {
                        // multi line
                        for (j = i + 1; j < strLine.Length; j++)
                        {
                            tp += strLine[j].Trim().Replace(" ", string.Empty).ToUpper();
                        }

                        int j1 = tp.IndexOf("PROTOCOL=");
                        if (j1 != -1)
                        {
                            tp = tp.Substring(j1, 13);

                            if (tp == "PROTOCOL=TCPS")
                            {
                                sTNS = SecureSetting.ssTCPS;
                            }
                            else
                            {
                                sTNS = SecureSetting.ssNA;
                            }
                        }
                    }
                }
            }
            else
            {
                sTNS = SecureSetting.ssNA;
            }
            return sTNS;
        }

        /// <summary>
        /// Scans from the last line upward, so the last SQLNET.ENCRYPTION_CLIENT line in the file
        /// decides, and a line starting with "#" never matches. The prefix is 25 characters:
        /// REQUESTED makes 34 and REQUIRED, ACCEPTED or REJECTED make 33. A line of 34 or more
        /// characters gives ssRequested only for the exact REQUESTED text and ssAccepted otherwise;
        /// a 33-character line is matched against the three 8-letter values; shorter lines or a
        /// missing file give ssNA.
        /// </summary>
        private SecureSetting CheckSQLNetFileSecure(string strFileName)
        {
            if (System.IO.File.Exists(strFileName))
            {
                string[] strLine = System.IO.File.ReadAllLines(strFileName);
                for (int i = strLine.Length - 1; i >= 0; i--)
                {
                    string tp = strLine[i].Trim().Replace(" ", string.Empty).ToUpper();
                    if (tp.StartsWith("SQLNET.ENCRYPTION_CLIENT="))
                    {
                        if (tp.Length > 33)
                        {
                            tp = tp.Substring(0, 34);
                            if (tp == "SQLNET.ENCRYPTION_CLIENT=REQUESTED")
                                return SecureSetting.ssRequested;
                            else
                                return SecureSetting.ssAccepted;

                        }
                        else if (tp.Length > 32)
                        {
                            tp = tp.Substring(0, 33);
                            if (tp == "SQLNET.ENCRYPTION_CLIENT=REQUIRED")
                                return SecureSetting.ssRequired;
                            else if (tp == "SQLNET.ENCRYPTION_CLIENT=ACCEPTED")
                                return SecureSetting.ssAccepted;
                            else if (tp == "SQLNET.ENCRYPTION_CLIENT=REJECTED")
                                return SecureSetting.ssRejected;
                            else
                                return SecureSetting.ssNA;
                        }
                        else
                            return SecureSetting.ssNA;
                    }
                }
                return SecureSetting.ssNA;
            }
            else
            {
                return SecureSetting.ssNA;
            }
        }

        /// <summary>
        /// Shows the Tag text as a tooltip; the designer starts Tag as a single space, so nothing
        /// is shown before SetWarnLabel first runs.
        /// </summary>
        private void btnWarnlabel_MouseHover(object sender, EventArgs e)
        {
            if (btnWarnlabel.Tag != null && btnWarnlabel.Tag.ToString().Trim() != "")
               toolTip1.Show(btnWarnlabel.Tag.ToString(), btnWarnlabel);
        }

        /// <summary>
        /// On the TNS tab the alias's entry is checked for TCPS first, and the encryption setting
        /// is used only when no TCPS was found; other tabs check only the encryption setting. The
        /// name in the tooltip comes from the active tab, the service name box on the direct tab.
        /// ssTCPS and ssRequired use image 5 (checkmark in iglPriv), all other results image 6
        /// (warning).
        /// </summary>
        private void SetWarnLabel()
        {
            SecureSetting settingFlagNet = SecureSetting.ssNA;
            // check if connect as tns alias
            if (tabConnectionControl.SelectedTabPage == tabPageTNS)
            {
                if (!string.IsNullOrEmpty(cboDatabaseName.Text))
                {
                    settingFlagNet = CheckTCPSInTNSNames(strTNSNamesFile, cboDatabaseName.Text);
                }
                if (settingFlagNet == SecureSetting.ssNA)
                {
                    settingFlagNet = CheckSQLNetFileSecure(strSQLNetFile);
                }
            }
            else
            {
                settingFlagNet = CheckSQLNetFileSecure(strSQLNetFile);
            }

            btnWarnlabel.Visible = true;

            string dbn = "";
            if (tabConnectionControl.SelectedTabPage == tabPageTNS) dbn = cboDatabaseName.Text;
            else if (tabConnectionControl.SelectedTabPage == tabPageDirect) dbn = edtServiceName.Text;
            else if (tabConnectionControl.SelectedTabPage == tabPageLDAP) dbn = cboLDAP.Text;

            switch (settingFlagNet)
            {
                case SecureSetting.ssTCPS:
                    btnWarnlabel.ImageIndex = 5;
                    btnWarnlabel.Text = " Connection is secured by TCPS protocol.";
                    btnWarnlabel.Tag = "Connections to " + dbn + " are secured via TCPS protocol.";
                    break;
                case SecureSetting.ssAccepted:
                    btnWarnlabel.ImageIndex = 6;
                    btnWarnlabel.Text = " Connection might not be secure.";
                    btnWarnlabel.Tag = "Encryption depends on server settings. The local setting for SQLNET.ENCRYPTION_CLIENT is ACCEPTED. TCPS is not set for connections to " + dbn + ".";
                    break;
                case SecureSetting.ssRejected:
                    btnWarnlabel.ImageIndex = 6;
                    btnWarnlabel.Text = " Connection might not be secure.";
                    btnWarnlabel.Tag = "Neither TCPS nor encryption were detected for connections to " + dbn + ".";
                    break;
                case SecureSetting.ssRequested:
                    btnWarnlabel.ImageIndex = 6;
                    btnWarnlabel.Text = " Connection might not be secure.";
                    btnWarnlabel.Tag = "Encryption depends on server settings. The local setting for SQLNET.ENCRYPTION_CLIENT is REQUESTED. TCPS is not set for connections to " + dbn + ".";
                    break;
                case SecureSetting.ssRequired:
                    btnWarnlabel.ImageIndex = 5;
                    btnWarnlabel.Text = " Connection is encrypted.";
                    btnWarnlabel.Tag = "Encryption is guaranteed by SQLNET.ENCRYPTION_CLIENT=REQUIRED in SQLNet.ora.";
                    break;
                case SecureSetting.ssNA:
                    btnWarnlabel.ImageIndex = 6;
                    btnWarnlabel.Text = " Connection might not be secure.";
                    btnWarnlabel.Tag = "Neither TCPS nor encryption were detected for connections to " + dbn + ".";
                    break;
                default:
                    btnWarnlabel.Visible = false;
                    btnWarnlabel.Text = "";
                    btnWarnlabel.Tag = "";
                    break;
            }
        }
    }
}
