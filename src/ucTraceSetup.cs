/*
 * Lets the user pick, per connection profile, how trace log files are reached (FTP, an NFS path,
 * UTL file access or directory objects, or disabled) and stores that choice in a per-profile
 * registry subkey. Choosing a connection in ucChooseConnection1 runs InitUI, then LoadTraceSetup,
 * which loads registry and database values into FTraceRec and pushes them into the controls
 * through InitTraceUI. The access-method radio handlers show one panel at a time and fill in
 * defaults, and the UTL handler also queries the database for directory objects. SaveSetting
 * copies the checked method's controls back into FTraceRec and writes them to the registry.
 * FTraceRec and aProfile are the state all these methods share.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Preferences;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Common.TraceSetupWrapper;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucTraceSetup : ucPrefBase
    {
        #region private variables
        /// <summary>
        /// Profile used for both loading and saving; LoadTraceSetup copies the chooser's profile
        /// string into it, and that string becomes the registry subkey name and the argument to
        /// every validation call.
        /// </summary>
        private ConnectionProfile aProfile;
        /// <summary>
        /// Registry value names under each profile's subkey of RegHKCUSQLTrace;
        /// LoadTraceRegistryValues reads and SaveValuesToRegistry writes these same names, so
        /// changing one stops previously saved settings from being found.
        /// </summary>
        const string TraceLogAccessMethod = "Trace Log Access Method";
        const string TraceLogDirPath = "Trace Log DirPath";
        const string TraceFTPAccount = "Trace FTP Account";
        const string TraceFTPHost = "Trace FTP Host";
        const string TraceFTPPassword = "Trace FTP Password";
        const string TraceFTPPort = "Trace FTP Port";
        /// <summary>
        /// Passive and the use-directory-object flag are stored as the strings "T" or "F", not as
        /// numbers or booleans.
        /// </summary>
        const string TraceFTPPassive = "Trace FTP Passive";
        const string TraceUseDirectoryObject = "Trace UTL Directory";
        const string TraceUTLDirectoryObject = "Trace UTL Directory Object";
        const int aFixedLength = 500;
        /// <summary>
        /// Database host name fetched in LoadTraceRegistryValues; used as the fallback FTP host and
        /// to build the default NFS path.
        /// </summary>
        private string aHostName;
        /// <summary>
        /// In-memory access choice. The registry holds integer codes instead (-1 Disabled, 0 UTL, 1
        /// FTP, 2 NFS), mapped by explicit switches in load and save, so the enum's own ordinal
        /// values are never written.
        /// </summary>
        private enum AccessMethod
        {
            FTP,
            NFS,
            UTL,
            Disabled
        }
        /// <summary>
        /// Selects which UTL controls EnableDiableUTLUI enables, and which of the two UTL check
        /// boxes ends up checked.
        /// </summary>
        private enum UTLUIMode
        {
            DatabaseVersionDoNotSupport,
            GetDirectoryObjectError,
            DirectoryObject,
            UTLFileDir
        }
        /// <summary>
        /// Working copy of one profile's trace settings. The Reg* fields keep what was read from
        /// the registry, while bolUseDirectoryObject and strDirectoryObject follow the live UI
        /// choice. arrDirectoryObject, arrDirPath and arrDirRead are parallel lists: the same index
        /// gives an object's name, path and readability flag, and combo box indexes are used
        /// directly into all three.
        /// </summary>
        private struct TraceFileRec
        {
            public string TraceLogDir;
            public AccessMethod TraceAccessMethod;
            public string FTPHost;
            public string FTPPort;
            public string FTPUser;
            public string FTPPassword;
            public bool Passive;
            public string UserDumpDest;
            public bool bolUseDirectoryObject;
            public bool RegUseDirectoryObject;
            public string strDirectoryObject;
            public string strUtlFileDir;
            public string RegDirectoryObject;
            public List<String> arrDirectoryObject;
            public List<String> arrDirPath;
            public List<String> arrDirRead;
        };
        /// <summary>
        /// Struct held in a field, so members are changed in place through FTraceRec; copying it
        /// into a local would detach the changes.
        /// </summary>
        TraceFileRec FTraceRec;
        #endregion

        public ucTraceSetup()
        {
            InitializeComponent();

            if (!this.DesignMode)
            {
                // Starts with all access panels hidden; a radio handler shows one once a profile
                // has been loaded.
                SetAccessMethodVisible();
                aProfile = new ConnectionProfile();
                // Paired with the Unsubscribe call in Dispose.
                CustomFontUtil.Subscribe(CustomFontUserType.LookUpEdit, this);
            }
        }
        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region private functions
        /// <summary>
        /// Resets FTraceRec to defaults, fetches the dump destination and host name from the
        /// database, then overlays whatever the profile's registry subkey holds. With no subkey the
        /// defaults stand: Disabled, port "21", empty FTP fields.
        /// </summary>
        private void LoadTraceRegistryValues(string aProfileID)
        {
            string aUserDumpDest;
            //Load default value. 
            #region Load defafult values
            FTraceRec.TraceLogDir = "";
            FTraceRec.TraceAccessMethod = AccessMethod.Disabled;
            FTraceRec.FTPHost = "";
            FTraceRec.FTPPort = "21";
            FTraceRec.FTPUser = "";
            FTraceRec.Passive = false;
            FTraceRec.FTPPassword = "";
            FTraceRec.bolUseDirectoryObject = false;
            FTraceRec.strDirectoryObject = "";
            FTraceRec.RegDirectoryObject = "";
            #endregion

            // On failure the out value carries error text, and that text still becomes
            // UserDumpDest so the read-only dump-destination boxes display it; only a message
            // containing ORA-00942 is swapped for the privilege resource text.
            if (TTraceXpert.GetUserDumpDestDir(aProfileID, out aUserDumpDest))
            {
                FTraceRec.UserDumpDest = aUserDumpDest;
            }
            else
            {
                if (aUserDumpDest.Contains("ORA-00942"))
                {
                    FTraceRec.UserDumpDest = rsOracleCommon.User_dump_destIsNotAvailableDueToInsufficientPrivilegeAccessToSysV_ParameterIsNeeded;
                }
                else
                {
                    FTraceRec.UserDumpDest = aUserDumpDest;
                }
            }
            // The return value is not checked; aHostName is whatever the out parameter receives.
            TTraceXpert.GetHOSTName(aProfileID, out aHostName);
            using (RegistryKey tmpView = TParaComm.Instance.RegHKCUSQLTrace.OpenSubKey(aProfileID))
            {
                if (tmpView != null)
                {
                    FTraceRec.TraceLogDir = tmpView.GetValue(TraceLogDirPath).ToString();
                    // Only the exact string "T" reads as true; a missing value defaults to "F".
                    // RegUseDirectoryObject keeps the stored choice for InitTraceUI, while
                    // bolUseDirectoryObject is the copy the UTL check boxes later change.
                    FTraceRec.RegUseDirectoryObject = (((tmpView.GetValue(TraceUseDirectoryObject, "F")).ToString() == "T") ? true : false);
                    FTraceRec.bolUseDirectoryObject = FTraceRec.RegUseDirectoryObject;
                    FTraceRec.RegDirectoryObject = (tmpView.GetValue(TraceUTLDirectoryObject, "")).ToString();
                    // SaveValuesToRegistry writes this value as an int, so the unboxing cast
                    // matches it; a code outside -1..2 matches no case and leaves the default
                    // Disabled.
                    switch ((int)tmpView.GetValue(TraceLogAccessMethod))
                    {
                        case -1:
                            FTraceRec.TraceAccessMethod = AccessMethod.Disabled;
                            break;
                        case 0:
                            FTraceRec.TraceAccessMethod = AccessMethod.UTL;
                            break;
                        case 1:
                            FTraceRec.TraceAccessMethod = AccessMethod.FTP;
                            // FTP fields are read only when the stored method is FTP; for other
                            // methods they keep the defaults set above.
                            FTraceRec.FTPHost = tmpView.GetValue(TraceFTPHost).ToString();
                            FTraceRec.FTPPort = (tmpView.GetValue(TraceFTPPort, "21")).ToString();
                            FTraceRec.FTPUser = tmpView.GetValue(TraceFTPAccount).ToString();
                            FTraceRec.Passive = (((tmpView.GetValue(TraceFTPPassive, "F")).ToString() == "T") ? true : false);
                            try
                            {
                                // Decrypts with the user name as the first argument and false as
                                // the direction, the reverse of the encrypt call in
                                // SaveValuesToRegistry, so the stored user and password have to be
                                // read as a pair. A failure is logged and the password stays
                                // empty.
                                FTraceRec.FTPPassword = TConnectionManager.Encryption(FTraceRec.FTPUser, (tmpView.GetValue(TraceFTPPassword)).ToString(), false);
                            }
                            catch (Exception ex)
                            {
                                TLogMessage.SendException(LogCategory.Tuning, ex);
                            }
                            break;
                        case 2:
                            FTraceRec.TraceAccessMethod = AccessMethod.NFS;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the utl_file_dir value covers the dump destination: the whole value is
        /// "*", or any comma-separated entry, after Trim and ExcludeTrailingPathDelimiter, equals
        /// "*" or UserDumpDest. Example: "/tmp, /u01/udump" with UserDumpDest "/u01/udump" matches
        /// on the second entry. Comparison is exact and case-sensitive. strUtlFileDir is set by
        /// radUTL_CheckedChanged, which must run first.
        /// </summary>
        private Boolean CheckIsUTLFileIncludeUserDump()
        {
            if (FTraceRec.strUtlFileDir == "*")
                return true;

            string fileDir = FTraceRec.strUtlFileDir;
            string[] arrfileDir = fileDir.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in arrfileDir)
            {
                fileDir = TCommon.ExcludeTrailingPathDelimiter(item.Trim());

                if (fileDir == FTraceRec.UserDumpDest || fileDir == "*")
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Refills the combo box and picks an entry: the object whose path equals UserDumpDest (or
        /// that path plus '/'), else the object named strCurrentDir, else the first entry. Returns
        /// true only when a path matched the dump destination; a match by name still returns false.
        /// strDirectoryObject is synced to the resulting combo text.
        /// </summary>
        private Boolean SetDirectoryObject(string strCurrentDir)
        {
            bool bolUseDirectoryObject;
            int tmpindex = -1;
            bolUseDirectoryObject = false;

            #region  add directory object list
            cbbDirectoryObjects.Properties.Items.Clear();
            cbbDirectoryObjects.Properties.Items.AddRange(FTraceRec.arrDirectoryObject);
            #endregion
            #region directory object selected index
            // Because the lists are parallel, an index found in arrDirPath is also the index of
            // the matching name in the combo items.
            tmpindex = FTraceRec.arrDirPath.IndexOf(FTraceRec.UserDumpDest);

            // The directory object path may be stored with a trailing '/', so try that form as well.
            if (tmpindex == -1 && FTraceRec.UserDumpDest[FTraceRec.UserDumpDest.Length - 1] != '/')
                tmpindex = FTraceRec.arrDirPath.IndexOf(FTraceRec.UserDumpDest + '/');

            if (tmpindex == -1)
            {
                if (strCurrentDir != "")
                {
                    tmpindex = FTraceRec.arrDirectoryObject.IndexOf(strCurrentDir);
                    if (tmpindex == -1)
                    {
                        tmpindex = 0;
                        bolUseDirectoryObject = false;
                    }
                }
                else
                {
                    tmpindex = 0;
                    bolUseDirectoryObject = false;
                }

            }
            else
            {
                bolUseDirectoryObject = true;
            }
            cbbDirectoryObjects.SelectedIndex = tmpindex;
            FTraceRec.strDirectoryObject = cbbDirectoryObjects.Text;
            #endregion
            return bolUseDirectoryObject;
        }

        /// <summary>
        /// Replaces the three parallel lists with new empty ones and lets TTraceXpert fill them.
        /// The label shows the default text in black on success and the retrieval-error text in
        /// blue on failure. This must run before SetDirectoryObject or any combo index change,
        /// since both index these lists.
        /// </summary>
        private Boolean GetDirectoryObject(string aProfileID)
        {
            bool Retvalue;
            FTraceRec.arrDirectoryObject = new List<string>(0);
            FTraceRec.arrDirPath = new List<string>(0);
            FTraceRec.arrDirRead = new List<string>(0);
            Retvalue = TTraceXpert.GetDirectoryObject(aProfileID, FTraceRec.arrDirectoryObject, FTraceRec.arrDirPath, FTraceRec.arrDirRead);

            if (Retvalue)
            {
                SetDirectoryLabel(0);
            }
            else
            {
                SetDirectoryLabel(2);
            }
            return Retvalue;
        }

        /// <summary>
        /// Blanks every field on the FTP, NFS and UTL panels and selects Disabled, so nothing from
        /// the previously chosen profile carries over. Checking radDisabled here fires its handler,
        /// which shows pnlBase; later radio changes in InitTraceUI then count as real changes and
        /// fire their own handlers.
        /// </summary>
        private void InitUI()
        {
            edtFTPdumpdest.Text = "";
            edtHostName.Text = "";
            edtPort.Text = "";
            edtUserName.Text = "";
            edtPassword.Text = "";
            chkPassive.Checked = false;
            edtFTPTrace.Text = "";
            edtFTPValidate.Text = "";

            edtNFSTrace.Text = "";
            edtNFSdumpdest.Text = "";
            edtNFSValidate.Text = "";

            edtUTLTrace.Text = "";
            cbbDirectoryObjects.Properties.Items.Clear();
            cbbDirectoryObjects.Text = "";
            memoedDirectoryObject.Text = "";
            memoEdUTLDir.Text = "";
            chkedDirectoryObject.Checked = false;
            chkedUTLFile.Checked = false;
            picWarningDirectory.Visible = false;
            picWarningUTLFile.Visible = false;
            edtUTLValidate.Text = "";
            radFTP.Checked = false;
            radNFS.Checked = false;
            radUTL.Checked = false;
            radDisabled.Checked = true;
        }

        /// <summary>
        /// Pushes FTraceRec into the controls and requires LoadTraceRegistryValues to have run
        /// first. Each Checked = true fires that radio's handler, which fills fields itself; the
        /// FTP case then sets its fields again after the handler has run.
        /// </summary>
        private void InitTraceUI(string aProfileID)
        {
            edtFTPdumpdest.Text = FTraceRec.UserDumpDest;
            edtNFSdumpdest.Text = FTraceRec.UserDumpDest;
            edtFTPValidate.Text = "";
            edtNFSValidate.Text = "";
            edtUTLValidate.Text = "";
            edtHostName.Text = "";
            edtPort.Text = FTraceRec.FTPPort;
            edtUserName.Text = "";
            edtPassword.Text = "";

            switch (FTraceRec.TraceAccessMethod)
            {
                case AccessMethod.Disabled:
                    radDisabled.Checked = true;
                    break;
                case AccessMethod.FTP:
                    radFTP.Checked = true;
                    edtPassword.Text = FTraceRec.FTPPassword;
                    edtPort.Text = FTraceRec.FTPPort;
                    edtUserName.Text = FTraceRec.FTPUser;
                    chkPassive.Checked = FTraceRec.Passive;
                    edtFTPTrace.Text = FTraceRec.TraceLogDir;
                    if (edtFTPTrace.Text == "")
                    {
                        // An empty FTP directory defaults to a one-character root path, "/" on
                        // Windows.
                        edtFTPTrace.Text = new string(Path.AltDirectorySeparatorChar, 1);
                    }
                    edtHostName.Text = FTraceRec.FTPHost;
                    if (edtHostName.Text == "")
                    {
                        // An empty stored FTP host falls back to the database host name.
                        edtHostName.Text = aHostName;
                    }
                    break;
                case AccessMethod.NFS:
                    radNFS.Checked = true;
                    edtNFSTrace.Text = FTraceRec.TraceLogDir;
                    if (edtNFSTrace.Text == "")
                    {
                        // Default NFS path is two DirectorySeparatorChar characters plus the host,
                        // for example host "dbsrv" gives "\\dbsrv" on Windows.
                        edtNFSTrace.Text = new string(Path.DirectorySeparatorChar, 2) + aHostName;
                    }
                    break;
                case AccessMethod.UTL:
                    radUTL.Checked = true;

                    // Setting radUTL.Checked above has already run radUTL_CheckedChanged, which
                    // filled the combo box from the database, so the stored object name can be
                    // looked up now. If it is gone (-1), the handler's own selection stays.
                    int tmpindex = cbbDirectoryObjects.Properties.Items.IndexOf(FTraceRec.RegDirectoryObject);
                    if (tmpindex != -1)
                    {
                        cbbDirectoryObjects.SelectedIndex = tmpindex;
                        FTraceRec.strDirectoryObject = FTraceRec.RegDirectoryObject;
                    }

                    // The two UTL check boxes share RadioGroupIndex 2; checking one fires its
                    // handler, which sets bolUseDirectoryObject and switches the UTL controls.
                    if (FTraceRec.RegUseDirectoryObject)
                    {
                        chkedDirectoryObject.Checked = true;
                    }
                    else
                    {
                        chkedUTLFile.Checked = true;
                    }
                    edtUTLTrace.Text = FTraceRec.UserDumpDest;
                    break;
            }
        }

        /// <summary>
        /// Clears the FTP fields, then copies only the checked method's controls into FTraceRec, so
        /// saving with NFS, UTL or Disabled writes empty FTP host, user, port and password. The
        /// use-directory-object flag and the object name are written only for UTL.
        /// </summary>
        private void SaveValuesToRegistry(string aProfileID)
        {
            // A null profile string writes nothing.
            if (aProfileID == null) return;
            FTraceRec.TraceLogDir = "";
            FTraceRec.FTPHost = "";
            FTraceRec.FTPPort = "";
            FTraceRec.FTPUser = "";
            FTraceRec.Passive = false;
            FTraceRec.FTPPassword = "";
            if (radDisabled.Checked)
            {
                FTraceRec.TraceAccessMethod = AccessMethod.Disabled;
            }
            else if (radFTP.Checked)
            {
                FTraceRec.TraceAccessMethod = AccessMethod.FTP;
                FTraceRec.TraceLogDir = edtFTPTrace.Text;
                FTraceRec.FTPHost = edtHostName.Text;
                FTraceRec.FTPUser = edtUserName.Text;
                FTraceRec.FTPPassword = edtPassword.Text;
                FTraceRec.FTPPort = edtPort.Text;
                FTraceRec.Passive = chkPassive.Checked;
            }
            else if (radNFS.Checked)
            {
                FTraceRec.TraceAccessMethod = AccessMethod.NFS;
                FTraceRec.TraceLogDir = edtNFSTrace.Text;
            }
            else if (radUTL.Checked)
            {
                FTraceRec.TraceAccessMethod = AccessMethod.UTL;
                // For UTL the dump destination shown in edtUTLTrace is what is stored as the trace
                // directory.
                FTraceRec.TraceLogDir = edtUTLTrace.Text;
            }

            RegistryKey tmpKey = TParaComm.Instance.RegHKCUSQLTrace;
            // CreateSubKey opens the subkey or creates it. The variable is reassigned, so the
            // using block disposes the subkey, not RegHKCUSQLTrace itself.
            using (tmpKey = tmpKey.CreateSubKey(aProfileID))
            {
                tmpKey.SetValue(TraceLogDirPath, FTraceRec.TraceLogDir);
                tmpKey.SetValue(TraceFTPAccount, FTraceRec.FTPUser);
                tmpKey.SetValue(TraceFTPHost, FTraceRec.FTPHost);
                tmpKey.SetValue(TraceFTPPort, FTraceRec.FTPPort);
                // Encrypted with the user name as the first argument and true as the direction;
                // LoadTraceRegistryValues reverses this with the same user name. An empty password
                // is still passed through encryption.
                tmpKey.SetValue(TraceFTPPassword, TConnectionManager.Encryption(FTraceRec.FTPUser, FTraceRec.FTPPassword, true));
                if (FTraceRec.Passive)
                {
                    tmpKey.SetValue(TraceFTPPassive, "T");
                }
                else
                {
                    tmpKey.SetValue(TraceFTPPassive, "F");
                }

                // These integer codes must match the switch in LoadTraceRegistryValues.
                switch (FTraceRec.TraceAccessMethod)
                {
                    case AccessMethod.Disabled:
                        tmpKey.SetValue(TraceLogAccessMethod, -1);
                        break;
                    case AccessMethod.FTP:
                        tmpKey.SetValue(TraceLogAccessMethod, 1);
                        break;
                    case AccessMethod.NFS:
                        tmpKey.SetValue(TraceLogAccessMethod, 2);
                        break;
                    case AccessMethod.UTL:
                        tmpKey.SetValue(TraceLogAccessMethod, 0);
                        if (FTraceRec.bolUseDirectoryObject)
                        {
                            tmpKey.SetValue(TraceUseDirectoryObject, "T");
                        }
                        else
                        {
                            tmpKey.SetValue(TraceUseDirectoryObject, "F");
                        }
                        tmpKey.SetValue(TraceUTLDirectoryObject, FTraceRec.strDirectoryObject);
                        break;
                }
            }
        }

        /// <summary>
        /// Copies the chooser's profile into aProfile, requests login information, and asks
        /// TTraceXpert whether the database is dedicated. Registry values are loaded and shown only
        /// in that case; otherwise a warning appears, the access choices are disabled and Disabled
        /// is checked. Exceptions are logged rather than thrown.
        /// </summary>
        private void LoadTraceSetup()
        {
            try
            {
                tlpAccessMethod.Visible = true;
                aProfile.ProfileString = ucChooseConnection1.CurrentProfileString;
                TConnectionManager.RequestLoginInfo(ref aProfile);
                if (TTraceXpert.GetDatabaseDedicated(aProfile.ProfileString))
                {
                    lblWarning.Visible = false;
                    tlpAccessMethod.Enabled = true;
                    LoadTraceRegistryValues(aProfile.ProfileString);
                    InitTraceUI(aProfile.ProfileString);
                }
                else
                {
                    lblWarning.Visible = true;
                    tlpAccessMethod.Enabled = false;
                    radDisabled.Checked = true;
                }
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                // The page did not finish loading, so nothing is saved for this profile.
                aProfile.ProfileString = null;
            }
        }
        #endregion

        #region public functions for ProfileFunction.
        /// <summary>
        /// Does not load trace values, which are loaded when a connection group is chosen; it turns
        /// on connection checking in the chooser and assigns the help topics. Failures come back as
        /// false with the exception message instead of being thrown.
        /// </summary>
        public override bool LoadSetting(out string aErrMsg)
        {
            try
            {
                TLogMessage.SendLog(LogCategory.Tuning, "Loading common - Trace Setup");

                ucChooseConnection1.CheckConnectionOnChanging = true;
                initHelp();
                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Saves the current control state for the profile last loaded by LoadTraceSetup; any
        /// exception is logged and returned through aErrMsg with false.
        /// </summary>
        public override bool SaveSetting(out string aErrMsg)
        {
            TLogMessage.SendLog(LogCategory.Tuning, "Trace Setup save setting.");

            try
            {
                SaveValuesToRegistry(aProfile.ProfileString);
                aErrMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                aErrMsg = ex.Message;
                return false;
            }
        }
        #endregion
        #region Layout
        /// <summary>
        /// Gets or sets the name of current module for layout. 
        /// If it is None, the whole layout will not be saved; 
        /// Otherwise, save layout by the module name
        /// </summary>
        [Browsable(true)]
        [Category("Layout")]
        [Description("Save layout by the module name, except the module name is None.")]
        [DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule
        {
            get { return FCurrentModule; }
            set
            {
                FCurrentModule = value;
                if (!DesignMode)
                {
                    // None turns layout persistence off and clears the file name and resource
                    // manager.
                    if (FCurrentModule == TOracleCommon.Layouts.None)
                    {
                        ucChooseConnection1.ConnectionLayout.UseLayout = false;
                        ucChooseConnection1.ConnectionLayout.LayoutFileName = string.Empty;
                        ucChooseConnection1.ConnectionLayout.LayoutResourceManager = null;
                    }
                    else
                    {
                        // The file name is module name plus the Connection sub-name plus
                        // "ChooseConnection.xml"; ResetDefaultLayout builds the same name, so both
                        // must change together.
                        ucChooseConnection1.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.Connection.ToString() + "ChooseConnection.xml";
                    }
                }
            }
        }
        private const string FileDefaultXML = "PrefTraceSetup.xml";
        private TOracleCommon.Layouts FCurrentModule;
        /// <summary>
        /// Deletes the saved chooser layout for a module, using the file name CurrentModule builds,
        /// and returns the delete call's result.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.Connection.ToString() + "ChooseConnection.xml");
        }
        #endregion

        /// <summary>
        /// Applies one font object to the text and memo editors and to the combo box and its
        /// drop-down; labels, buttons and check boxes not in this chain keep their designer fonts.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
        {
            this.edtNFSdumpdest.Font = this.edtNFSValidate.Font = this.edtNFSTrace.Font = this.edtFTPValidate.Font = this.edtFTPdumpdest.Font = this.edtFTPTrace.Font = this.edtPassword.Font = this.edtUserName.Font = this.edtPort.Font = this.edtHostName.Font = this.edtUTLValidate.Font = this.edtUTLTrace.Font = this.memoEdUTLDir.Font = this.memoedDirectoryObject.Font = this.cbbDirectoryObjects.Properties.AppearanceDropDown.Font = this.cbbDirectoryObjects.Properties.Appearance.Font = font;
        }

        #region event functions
        /// <summary>
        /// Runs when a connection group is chosen: shows the access group, clears all fields with
        /// InitUI, then loads the selected profile. The finally block restores the cursor even if
        /// loading throws.
        /// </summary>
        private void ucChooseConnection1_OnSelectedGroupChanged()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                grpAccess.Visible = true;
                InitUI();
                LoadTraceSetup();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Points the help provider at the Oracle help file and assigns the trace-options topic to
        /// this control and its children.
        /// </summary>
        private void initHelp()
        {
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Pref_Trace_Options);
        }

        /// <summary>
        /// Hides the FTP, NFS and UTL panels and pnlBase. Each radio handler calls this first and
        /// then shows its own panel only if its radio is now checked, because unchecking a radio
        /// fires the same handler.
        /// </summary>
        private void SetAccessMethodVisible()
        {
            tlpFTP.Visible = false;
            tlpNFS.Visible = false;
            tlpUTL.Visible = false;
            pnlBase.Visible = false;
        }

        private void radDisabled_CheckedChanged(object sender, EventArgs e)
        {
            SetAccessMethodVisible();
            if (radDisabled.Checked)
            {
                pnlBase.Visible = true;
            }
        }

        private void radFTP_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SetAccessMethodVisible();
                if (radFTP.Checked)
                {
                    tlpFTP.Visible = true;

                    // When the loaded method isn't FTP, whatever is in the directory box stays,
                    // with an empty box defaulting to "/"; when the loaded method is FTP, the
                    // saved directory is put back each time FTP is chosen.
                    if (FTraceRec.TraceAccessMethod != AccessMethod.FTP)
                    {
                        if (edtFTPTrace.Text == "")
                        {
                            edtFTPTrace.Text = new string(Path.AltDirectorySeparatorChar, 1);
                        }
                    }
                    else
                    {
                        edtFTPTrace.Text = FTraceRec.TraceLogDir;
                    }

                    // An empty port is refilled from FTraceRec.FTPPort, which is "21" unless a
                    // stored port was loaded.
                    if (edtPort.Text == "")
                    {
                        edtPort.Text = FTraceRec.FTPPort;
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void radNFS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SetAccessMethodVisible();
                if (radNFS.Checked)
                {
                    tlpNFS.Visible = true;
                    // Unless the loaded method is NFS, the default UNC-style path is rebuilt from
                    // the host name each time NFS is chosen, replacing the box's text.
                    if (FTraceRec.TraceAccessMethod != AccessMethod.NFS)
                    {
                        edtNFSTrace.Text = new string(Path.DirectorySeparatorChar, 2) + aHostName;
                    }
                    else
                    {
                        edtNFSTrace.Text = FTraceRec.TraceLogDir;
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads utl_file_dir, then decides the UTL mode by database version. From 8.1 on it
        /// fetches directory objects: an object whose path is the dump destination selects
        /// directory-object mode; with no such object, utl_file_dir mode is chosen if it covers the
        /// dump destination, otherwise directory-object mode. Older versions or a failed fetch
        /// force utl_file_dir mode.
        /// </summary>
        private void radUTL_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SetAccessMethodVisible();
                if (radUTL.Checked)
                {
                    string aUTLValue;
                    // On failure the out value holds error text; only an ORA-00942 message
                    // replaces the memo text, but strUtlFileDir takes the returned text in every
                    // case.
                    if (TTraceXpert.GetUTLFileDir(ucChooseConnection1.CurrentProfileString, out aUTLValue))
                    {
                        memoEdUTLDir.Text = aUTLValue;
                    }
                    else
                    {
                        if (aUTLValue.Contains("ORA-00942"))
                        {
                            memoEdUTLDir.Text = rsOracleCommon.Utl_file_dirIsNotAvailableDueToInsufficientPrivilegeAccessToSysV_ParameterIsNeeded;
                        }
                    }
                    FTraceRec.strUtlFileDir = aUTLValue.ToString();

                    using (TDBAccessHelper access = new TDBAccessHelper(ucChooseConnection1.CurrentProfileString))
                    {
                        ConnectionPrivilege tmpConnectPriv = (ConnectionPrivilege)access.GetDatabasePrivilege(ucChooseConnection1.CurrentProfileString);
                        // Example: version 8.0 fails the test, 8.1 passes, and 9 or higher passes
                        // whatever the sub-version.
                        if (tmpConnectPriv.PrivAllModules.Version > 8 || (tmpConnectPriv.PrivAllModules.Version == 8 && tmpConnectPriv.PrivAllModules.SubVersion >= 1))
                        {
                            if (GetDirectoryObject(ucChooseConnection1.CurrentProfileString))
                            {
                                // Re-enabled here because an earlier error or unsupported-version
                                // mode may have disabled it.
                                chkedDirectoryObject.Enabled = true;
                                if (!SetDirectoryObject(""))
                                {
                                    if (CheckIsUTLFileIncludeUserDump())
                                    {
                                        chkedUTLFile.Checked = true;
                                    }
                                    else
                                    {
                                        chkedDirectoryObject.Checked = true;
                                    }
                                }
                                else
                                {
                                    chkedDirectoryObject.Checked = true;
                                }
                            }
                            else
                            {
                                EnableDiableUTLUI(UTLUIMode.GetDirectoryObjectError);
                            }
                        }
                        else
                        {
                            EnableDiableUTLUI(UTLUIMode.DatabaseVersionDoNotSupport);
                        }
                    }

                    // The UTL trace box shows the dump destination in every mode.
                    edtUTLTrace.Text = FTraceRec.UserDumpDest;
                    tlpUTL.Visible = true;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        //ftp
        private void SetFTPControlEnable()
        {
            // Browse, validate and the directory box are enabled only when host, user and port are
            // all non-empty; a password is not required, even though password edits also run this
            // check.
            if (edtHostName.Text != "" && edtUserName.Text != "" && edtPort.Text != "")
            {
                edtFTPTrace.Enabled = true;
                btnFTPBrowse.Enabled = true;
                btnFTPValidate.Enabled = true;
            }
            else
            {
                edtFTPTrace.Enabled = false;
                btnFTPBrowse.Enabled = false;
                btnFTPValidate.Enabled = false;
            }
        }
        //nfs
        private void SetNFSControlEnable()
        {
            // Validation is possible only when an NFS path has been entered.
            if (edtNFSTrace.Text != "")
            {
                btnNFSValidate.Enabled = true;
            }
            else
            {
                btnNFSValidate.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes the FTP button state whenever the panel's visibility changes.
        /// </summary>
        private void pnlFTP_VisibleChanged(object sender, EventArgs e)
        {
            SetFTPControlEnable();
        }

        private void pnlNFS_VisibleChanged(object sender, EventArgs e)
        {
            SetNFSControlEnable();
        }

        /// <summary>
        /// Each FTP field edit re-runs the enable check so the buttons follow the typing.
        /// </summary>
        private void edtHostName_EditValueChanged(object sender, EventArgs e)
        {
            SetFTPControlEnable();
        }

        private void edtUserName_EditValueChanged(object sender, EventArgs e)
        {
            SetFTPControlEnable();
        }

        private void edtPassword_EditValueChanged(object sender, EventArgs e)
        {
            SetFTPControlEnable();
        }

        private void edtPort_EditValueChanged(object sender, EventArgs e)
        {
            SetFTPControlEnable();
        }

        //browse button
        private void btnFTPBrowse_Click(object sender, EventArgs e)
        {
            // Builds an FTP session from the panel fields, logs in and opens the browse dialog;
            // the chosen directory is copied back only when the dialog returns OK. The using block
            // disposes the session on every path out.
            int tmpFTPPort;
            String msg = "";
            folderBrowserDialog1.Description = rsOracleCommon.SelectTheFolderWhereTheTraceLogFilesAreLocated;

            using (FTPFactory ftp = new FTPFactory())
            {
                ftp.SetFTPHost(edtHostName.Text);
                ftp.SetFTPUser(edtUserName.Text);
                ftp.SetFTPPassword(edtPassword.Text);
                try
                {
                    // int.Parse throws on non-numeric or out-of-range text such as "" or
                    // "99999999999"; the message is shown and the method returns before any
                    // connection is made.
                    tmpFTPPort = int.Parse(edtPort.Text);
                    ftp.SetFTPPort(tmpFTPPort);
                }
                catch (Exception ex)
                {
                    ShowMessage.Error(string.Format(rsOracleCommon.IncorrectInputInPort0, ex.Message), rsOracleCommon.FTPBrowseError, MessageBoxButtons.OK);
                    return;
                }
                ftp.SetFTPPassive(chkPassive.Checked);
                ftp.SetFTPLogDir(edtFTPTrace.Text);
                if (ftp.Login(out msg))
                {
                    try
                    {
                        // Browsing begins at the root "/", and the dialog is labelled with the
                        // server's current directory after that change.
                        ftp.Chdir(new string(Path.AltDirectorySeparatorChar, 1));
                        using (frmFTPBrowse tmpfrm = new frmFTPBrowse())
                        {
                            string aCurrentDir;
                            ftp.GetCurrentDir(out aCurrentDir);
                            tmpfrm.SetCurrentDirectoryLabel(aCurrentDir);
                            tmpfrm.ftp = ftp;
                            if (tmpfrm.ShowDialog(this) == DialogResult.OK)
                            {
                                edtFTPTrace.Text = tmpfrm.GetCurrentDirectory();
                            }
                        }
                        // If anything in the try throws, Close is skipped and the error message is
                        // shown; disposal still happens through the using block.
                        ftp.Close();
                    }
                    catch (Exception ex)
                    {
                        ShowMessage.Error(ex.Message, rsOracleCommon.FTPBrowseError, MessageBoxButtons.OK);
                    }
                }
                else
                {
                    ShowMessage.Error(msg, rsOracleCommon.FTPBrowseError, MessageBoxButtons.OK);
                }
            }
        }

        private void edtNFSTrace_EditValueChanged(object sender, EventArgs e)
        {
            SetNFSControlEnable();
        }

        private void btnNFSBrowse_Click(object sender, EventArgs e)
        {
            // Seeds the folder dialog with the current path when one is entered; the designer
            // disables the new-folder button.
            folderBrowserDialog1.Description = rsOracleCommon.SelectTheFolderWhereTheTraceLogFilesAreLocated;
            if (edtNFSTrace.Text != "")
            {
                folderBrowserDialog1.SelectedPath = edtNFSTrace.Text;
            }

            if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
            {
                edtNFSTrace.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Clears the old result, parses the port (a parse error is shown in the result box, not a
        /// dialog), then runs the FTP validation against the profile. A result containing ORA-01031
        /// is wrapped in the alter-session resource message.
        /// </summary>
        private void btnFTPValidate_Click(object sender, EventArgs e)
        {
            edtFTPValidate.Text = "";
            int tmpFTPPort;
            try
            {
                tmpFTPPort = int.Parse(edtPort.Text);
            }
            catch (Exception ex)
            {
                edtFTPValidate.Text = ex.Message;
                return;
            }
            String Value = TTraceXpert.FTPValidation(aProfile.ProfileString, edtHostName.Text, edtUserName.Text, edtPassword.Text, edtFTPTrace.Text, tmpFTPPort, chkPassive.Checked);
            if (Value.Contains("ORA-01031"))
            {
                edtFTPValidate.Text = string.Format(rsOracleCommon._0AlterSessionIsNeeded, Value);
            }
            else
            {
                edtFTPValidate.Text = Value;
            }
        }

        /// <summary>
        /// Same pattern as FTP validation, with only the profile and the NFS path passed.
        /// </summary>
        private void btnNFSValidate_Click(object sender, EventArgs e)
        {
            edtNFSValidate.Text = "";
            String Value = TTraceXpert.NFSValidation(aProfile.ProfileString, edtNFSTrace.Text);
            if (Value.Contains("ORA-01031"))
            {
                edtNFSValidate.Text = string.Format(rsOracleCommon._0AlterSessionIsNeeded, Value);
            }
            else
            {
                edtNFSValidate.Text = Value;
            }
        }

        private void btnUTLValidate_Click(object sender, EventArgs e)
        {
            edtUTLValidate.Text = "";
            String Value;

            // Directory-object mode validates the selected object's name; utl_file_dir mode
            // validates the dump-destination path text.
            if (FTraceRec.bolUseDirectoryObject)
            {
                Value = TTraceXpert.UTLValidation(aProfile.ProfileString, FTraceRec.strDirectoryObject);
            }
            else
            {
                Value = TTraceXpert.UTLValidation(aProfile.ProfileString, edtUTLTrace.Text);
            }

            if (Value.Contains("ORA-01031"))
            {
                edtUTLValidate.Text = string.Format(rsOracleCommon._0AlterSessionIsNeeded, Value);
            }
            else
            {
                edtUTLValidate.Text = Value;
            }
        }

        /// <summary>
        /// Rebuilds the picture's super tooltip with the warning title and the given text, indented
        /// 6, replacing any earlier items, then makes the picture visible.
        /// </summary>
        private void ShowPicWarning(PictureEdit aPicWarning, string Text)
        {
            aPicWarning.Visible = false;
            ToolTipTitleItem toolTip = new ToolTipTitleItem();
            ToolTipItem tmpItem = new ToolTipItem();
            toolTip.Text = rsOracleCommon.Warning;
            tmpItem.LeftIndent = 6;
            tmpItem.Text = Text;
            aPicWarning.SuperTip.Items.Clear();
            aPicWarning.SuperTip.Items.Add(toolTip);
            aPicWarning.SuperTip.Items.Add(tmpItem);
            aPicWarning.Visible = true;
        }

        /// <summary>
        /// Shows the selected object's path from arrDirPath at the same index and records its name.
        /// Warns if that path differs from UserDumpDest (an exact compare, so "/u01/udump/" against
        /// "/u01/udump" warns), else warns if arrDirRead at that index is not "True". At most one
        /// warning is shown.
        /// </summary>
        private void cbbDirectoryObjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            picWarningDirectory.Visible = false;
            if (cbbDirectoryObjects.SelectedIndex != -1)
            {
                memoedDirectoryObject.Text = FTraceRec.arrDirPath[cbbDirectoryObjects.SelectedIndex];
            }
            else
            {
                memoedDirectoryObject.Text = "";
            }

            FTraceRec.strDirectoryObject = cbbDirectoryObjects.Text;
            if (memoedDirectoryObject.Text != FTraceRec.UserDumpDest)
            {
                ShowPicWarning(picWarningDirectory, rsOracleCommon.DirectoryObjectDoNotInPath);
                return;
            }
            if (cbbDirectoryObjects.SelectedIndex != -1)
            {
                if (FTraceRec.arrDirRead[cbbDirectoryObjects.SelectedIndex] != "True")
                {
                    ShowPicWarning(picWarningDirectory, rsOracleCommon.DirectoryObjectCanNotRead);
                    return;
                }
            }
        }

        /// <summary>
        /// Acts only on checking: switches to utl_file_dir mode and warns when utl_file_dir does
        /// not cover the dump destination. EnableDiableUTLUI unchecks the directory-object box.
        /// </summary>
        private void chkedUTLFile_CheckedChanged(object sender, EventArgs e)
        {
            if (chkedUTLFile.Checked)
            {
                FTraceRec.bolUseDirectoryObject = false;
                if (!CheckIsUTLFileIncludeUserDump())
                {
                    ShowPicWarning(picWarningUTLFile, rsOracleCommon.UTLFileDirChange);
                }
                EnableDiableUTLUI(UTLUIMode.UTLFileDir);
            }
        }

        /// <summary>
        /// Acts only on checking; re-running the combo handler refreshes the path box and warnings
        /// for the current selection before enabling the directory-object controls.
        /// </summary>
        private void chkedDirectoryObject_CheckedChanged(object sender, EventArgs e)
        {
            if (chkedDirectoryObject.Checked)
            {
                FTraceRec.bolUseDirectoryObject = true;
                cbbDirectoryObjects_SelectedIndexChanged(sender, e);
                EnableDiableUTLUI(UTLUIMode.DirectoryObject);
            }
        }


        private void cbbDirectoryObjects_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Buttons[1] is the second editor button defined in the designer, with an F5 shortcut;
            // it re-fetches the object list and tries to keep the current name selected. The
            // return value of SetDirectoryObject is not used, so the check boxes stay as they
            // were.
            if (e.Button == cbbDirectoryObjects.Properties.Buttons[1])
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (GetDirectoryObject(ucChooseConnection1.CurrentProfileString))
                    {
                        SetDirectoryObject(cbbDirectoryObjects.Text);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
        #endregion
        /// <summary>
        /// 0 shows the default text in black, 1 the unsupported-version text in blue, 2 the
        /// retrieval-error text in blue; any other value leaves the label unchanged.
        /// </summary>
        private void SetDirectoryLabel(int aSwitch)
        {
            switch (aSwitch)
            {
                case 0:
                    lblDirectoryWarning.Text = rsOracleCommon.DirectoryObjectDefault;
                    lblDirectoryWarning.ForeColor = Color.Black;
                    break;
                case 1:
                    lblDirectoryWarning.Text = rsOracleCommon.DirectoryObjectDatabaseVersionDoNotSupport;
                    lblDirectoryWarning.ForeColor = Color.Blue;
                    break;
                case 2:
                    lblDirectoryWarning.Text = rsOracleCommon.DirectoryObjectRetrieveError;
                    lblDirectoryWarning.ForeColor = Color.Blue;
                    break;
            }
        }

        /// <summary>
        /// Enables the controls for one UTL mode and keeps the two check boxes exclusive by
        /// unchecking the other. In the two failure modes, checking chkedUTLFile fires
        /// chkedUTLFile_CheckedChanged, which calls this method again with UTLFileDir before the
        /// failure label is set.
        /// </summary>
        private void EnableDiableUTLUI(UTLUIMode aMode)
        {
            switch (aMode)
            {
                case UTLUIMode.DatabaseVersionDoNotSupport:
                    {
                        cbbDirectoryObjects.Enabled = false;
                        chkedDirectoryObject.Enabled = false;
                        picWarningDirectory.Visible = false;
                        memoedDirectoryObject.Enabled = false;
                        memoEdUTLDir.Enabled = true;
                        chkedUTLFile.Checked = true;
                        SetDirectoryLabel(1);
                        break;
                    }
                case UTLUIMode.GetDirectoryObjectError:
                    {
                        cbbDirectoryObjects.Enabled = false;
                        chkedDirectoryObject.Enabled = false;
                        memoedDirectoryObject.Enabled = false;
                        memoEdUTLDir.Enabled = true;
                        picWarningDirectory.Visible = false;
                        chkedUTLFile.Checked = true;
                        SetDirectoryLabel(2);
                        break;
                    }
                case UTLUIMode.DirectoryObject:
                    {
                        cbbDirectoryObjects.Enabled = true;
                        memoedDirectoryObject.Enabled = true;
                        memoEdUTLDir.Enabled = false;
                        picWarningUTLFile.Visible = false;
                        chkedUTLFile.Checked = false;
                        break;
                    }
                case UTLUIMode.UTLFileDir:
                    {
                        cbbDirectoryObjects.Enabled = false;
                        picWarningDirectory.Visible = false;
                        memoedDirectoryObject.Enabled = false;
                        memoEdUTLDir.Enabled = true;
                        chkedDirectoryObject.Checked = false;
                        break;
                    }
            }
        }

        private void ucTraceSetup_Load(object sender, EventArgs e)
        {
        }
    }
}
