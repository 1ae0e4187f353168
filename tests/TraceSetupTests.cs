/*
 * Drives the trace setup page and the FTP folder browser end to end, reaching their private fields
 * and click handlers by reflection. Each test gets a page from Page, which hosts it in a hidden
 * form, loads the saved settings and selects a connection profile. ValidateFTP then fills the FTP
 * fields, runs the validate handler and returns the text the page shows. The constructor prepares
 * the shared parameters and a profile. Dispose clears the trace settings stored under that
 * profile's key and drops its pooled connection, so a test that saves leaves nothing behind for
 * the next.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Npgsql;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common.TraceSetupWrapper;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The trace setup page and the FTP folder browser against the PostgreSQL stand-in (login
    /// system/manager) and the FTP server of stubs/ftp/start.sh (127.0.0.1:21, login tracer/tracer).
    /// </summary>
    public class TraceSetupTests : IDisposable
    {
        const string cFTPUser = "tracer";
        const string cTraceFolder = "/srv/ftp-trace/oracle/diag/rdbms/orcl/trace";
        /// <summary>
        /// The profile used by every test except the scott one; its ProfileString keys both the
        /// stored settings and the pooled connection that Dispose removes.
        /// </summary>
        readonly ConnectionProfile FProfile;
        /// <summary>
        /// One host form serves every Page call in a test, so the round-trip test's second page
        /// replaces the first inside it.
        /// </summary>
        readonly Form FHost = new Form();

        public TraceSetupTests()
        {
            // TParaComm must be initialised before any use of TParaComm.Instance, such as the
            // registry key that Dispose clears.
            TParaComm.InitializeTParam();
            FProfile = StandInProfiles.Direct("system", "manager");
        }

        public void Dispose()
        {
            FHost.Dispose();
            // Clears what SaveSetting stored under this profile, so the next run's read-back test
            // cannot pass on settings left over from an earlier run.
            TParaComm.Instance.RegHKCUSQLTrace.DeleteSubKeyTree(FProfile.ProfileString, false);
            TConnectionManager.RemoveConnection(FProfile);
        }

        static T Get<T>(object aOwner, string aField)
        {
            // Looks the field up by name on the runtime type, public or not. A misspelled name
            // gives a null FieldInfo, so GetValue throws and the test fails at once.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);
        }

        /// <summary>The page as the start program opens it, with aProfile chosen.</summary>
        ucTraceSetup Page(ConnectionProfile aProfile)
        {
            ucTraceSetup page = new ucTraceSetup();
            // Removing the previous page keeps only the newly created one hosted and visible.
            FHost.Controls.Clear();
            FHost.Controls.Add(page);
            FHost.Show();
            string message;
            // LoadSetting reports a failure through message, which becomes the assert's text.
            Assert.True(page.LoadSetting(out message), message);
            ucChooseConnection chooser = Get<ucChooseConnection>(page, "ucChooseConnection1");
            // The lookup is filled before EditValue is set; the next assert checks that the
            // chooser really took the profile.
            chooser.GetConnectionInfo();
            chooser.lkpConnection.EditValue = aProfile.ProfileString;
            Assert.Equal(aProfile.ProfileString, chooser.CurrentProfileString);
            return page;
        }

        static string ValidateFTP(ucTraceSetup aPage, string aPassword, string aFolder, string aPort = "21")
        {
            // Ticking radFTP must reveal the FTP panel, and this is asserted before its fields are
            // filled.
            Get<CheckEdit>(aPage, "radFTP").Checked = true;
            Assert.True(Get<Control>(aPage, "tlpFTP").Visible);
            Get<TextEdit>(aPage, "edtHostName").Text = "127.0.0.1";
            Get<TextEdit>(aPage, "edtPort").Text = aPort;
            Get<TextEdit>(aPage, "edtUserName").Text = cFTPUser;
            Get<TextEdit>(aPage, "edtPassword").Text = aPassword;
            Get<CheckEdit>(aPage, "chkPassive").Checked = true;
            Get<TextEdit>(aPage, "edtFTPTrace").Text = aFolder;
            // The handler is private, so it is invoked directly with the page as sender; its
            // outcome is visible only in edtFTPValidate, which is returned.
            aPage.GetType().GetMethod("btnFTPValidate_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aPage, new object[] { aPage, EventArgs.Empty });
            return Get<TextEdit>(aPage, "edtFTPValidate").Text;
        }

        [Fact]
        public void AProfilesFTPSettingIsValidatedAgainstTheServerSavedAndReadBack()
        {
            using (ucTraceSetup page = Page(FProfile))
            {
                string dumpDest;
                // The dump destination read from the database must be an absolute path, and
                // loading must already have shown it on the page.
                Assert.True(TTraceXpert.GetUserDumpDestDir(FProfile.ProfileString, out dumpDest), dumpDest);
                Assert.StartsWith("/", dumpDest);
                Assert.Equal(dumpDest, Get<TextEdit>(page, "edtFTPdumpdest").Text);
                Assert.StartsWith("Validation succeeded", ValidateFTP(page, "tracer", cTraceFolder));
                string message;
                // Saves only after a successful validation; the second page then loads from the
                // stored settings, and every FTP field, the password included, must come back
                // unchanged.
                Assert.True(page.SaveSetting(out message), message);
            }
            using (ucTraceSetup page = Page(FProfile))
            {
                Assert.True(Get<CheckEdit>(page, "radFTP").Checked);
                Assert.Equal(cTraceFolder, Get<TextEdit>(page, "edtFTPTrace").Text);
                Assert.Equal(cFTPUser, Get<TextEdit>(page, "edtUserName").Text);
                Assert.Equal("tracer", Get<TextEdit>(page, "edtPassword").Text);
                Assert.True(Get<CheckEdit>(page, "chkPassive").Checked);
            }
        }

        [Fact]
        public void AWrongFTPPasswordAndAnUnknownFolderAreRefusedWithThePagesMessages()
        {
            using (ucTraceSetup page = Page(FProfile))
            {
                // A wrong password gives the page's fixed password message. A missing folder gives
                // the general message formatted with the server's reply code, compared by prefix
                // because more text follows.
                Assert.Equal(rsOracleCommon.FailedToBrowseTheTraceFileLocationReasonThePasswordIsInvalid, ValidateFTP(page, "wrong", cTraceFolder));
                Assert.StartsWith(string.Format(rsOracleCommon.FailedToBrowseTheTraceFileLocationReason0, "550"), ValidateFTP(page, "tracer", "/srv/ftp-trace/no-such-folder"));
            }
        }

        [Fact]
        public void ALoginThatMayNotReadTheParametersIsToldSoWhenUTLFileIsTicked()
        {
            // This profile is made here and removed in finally, because Dispose removes only
            // FProfile.
            ConnectionProfile scott = StandInProfiles.Direct("scott", "tiger");
            try
            {
                using (ucTraceSetup page = Page(scott))
                {
                    // Ticking radUTL fills both UTL fields; for this login they hold the
                    // insufficient-privilege texts in place of paths.
                    Get<CheckEdit>(page, "radUTL").Checked = true;
                    Assert.Equal(rsOracleCommon.User_dump_destIsNotAvailableDueToInsufficientPrivilegeAccessToSysV_ParameterIsNeeded, Get<TextEdit>(page, "edtUTLTrace").Text);
                    Assert.Equal(rsOracleCommon.Utl_file_dirIsNotAvailableDueToInsufficientPrivilegeAccessToSysV_ParameterIsNeeded, Get<Control>(page, "memoEdUTLDir").Text);
                }
            }
            finally
            {
                TConnectionManager.RemoveConnection(scott);
            }
        }

        [Fact]
        public void APortThatIsNoNumberIsRefusedBeforeTheServerIsTried()
        {
            using (ucTraceSetup page = Page(FProfile))
                Assert.Equal("Input string was not in a correct format.", ValidateFTP(page, "tracer", cTraceFolder, "abc"));
        }

        [Fact]
        public void AUTLFileDirectoryIsReadOnlyWhenTheDatabaseHasItAndGrantsRead()
        {
            using (NpgsqlConnection pg = new NpgsqlConnection("Host=localhost;Database=orcl;Username=system;Password=manager"))
            {
                // Rows go straight into sys.directories: TEST_TRACE readable by PUBLIC,
                // TEST_CLOSED by NOBODY only. The finally block deletes them even when an assert
                // fails.
                pg.Open();
                using (NpgsqlCommand insert = new NpgsqlCommand(
                    "insert into sys.directories (directory_name, directory_path, readers) values ('TEST_TRACE', '/var/log/postgresql', '{PUBLIC}'), ('TEST_CLOSED', '/tmp', '{NOBODY}')", pg))
                    insert.ExecuteNonQuery();
                try
                {
                    // UTLValidation takes a directory object name. A readable one succeeds and a
                    // closed one fails with its own code. An unknown name, and a path given in
                    // place of a name, both fail with the same other code.
                    Assert.StartsWith("Validation succeeded", TTraceXpert.UTLValidation(FProfile.ProfileString, "TEST_TRACE"));
                    Assert.StartsWith("ORA-29289", TTraceXpert.UTLValidation(FProfile.ProfileString, "TEST_CLOSED"));
                    Assert.StartsWith("ORA-29280", TTraceXpert.UTLValidation(FProfile.ProfileString, "TEST_NO_SUCH_DIRECTORY"));
                    Assert.StartsWith("ORA-29280", TTraceXpert.UTLValidation(FProfile.ProfileString, "/var/log/postgresql"));
                }
                finally
                {
                    using (NpgsqlCommand delete = new NpgsqlCommand("delete from sys.directories where directory_name in ('TEST_TRACE', 'TEST_CLOSED')", pg))
                        delete.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void TheBrowserListsAFolderTwoLevelsDownAndPicksIt()
        {
            using (FTPFactory ftp = new FTPFactory())
            using (frmFTPBrowse form = new frmFTPBrowse())
            {
                // The FTP session is logged in and placed at the root before the form receives it;
                // the form browses through this session.
                ftp.SetFTPHost("127.0.0.1");
                ftp.SetFTPUser(cFTPUser);
                ftp.SetFTPPassword("tracer");
                ftp.SetFTPPassive(true);
                string message;
                Assert.True(ftp.Login(out message), message);
                ftp.Chdir("/");
                form.ftp = ftp;
                form.Show();
                // Showing the form and pumping messages lets it fill the tree before it is read.
                Application.DoEvents();
                DevExpressTreeList tree = Get<DevExpressTreeList>(form, "trvDir");
                // Nodes[0] is the top node; setting Expanded on each level loads that folder's
                // children, which are then matched by displayed name.
                TreeListNode srv = tree.Nodes[0].Nodes.Single(n => n.GetDisplayText(0) == "srv");
                srv.Expanded = true;
                TreeListNode home = srv.Nodes.Single(n => n.GetDisplayText(0) == "ftp-trace");
                home.Expanded = true;
                Assert.Equal(new[] { "oracle", "pub" }, home.Nodes.Select(n => n.GetDisplayText(0)).OrderBy(n => n));
                tree.FocusedNode = home;
                // Focusing a tree node sets the form's current directory, returned as a full path
                // with a trailing slash.
                Assert.Equal("/srv/ftp-trace/", form.GetCurrentDirectory());
                form.Close();
            }
        }
    }
}
