/*
 * Stores, checks and removes connection profiles through TConnectionManager against the database
 * that a throwaway Oracle home names. The constructor writes tnsnames.ora and ldap.ora into a
 * fresh temporary folder and points ORACLE_HOME at it. Dispose restores the old value and deletes
 * the folder, so every test runs against its own home. Most tests add profiles with NewConnection,
 * read the stored table back and remove what they made.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// Connection profiles against the PostgreSQL server that stands in for Oracle
    /// (stubs/oracle/start.sh: database orcl, logins scott/tiger and system/manager), reached
    /// through a test Oracle home whose tnsnames.ora and ldap.ora name it.
    /// </summary>
    public class ConnectionProfilesTests : IDisposable
    {
        /// <summary>
        /// The N format gives 32 hex digits without hyphens, so each test instance gets a folder
        /// that no other run shares.
        /// </summary>
        readonly string FHome = Path.Combine(Path.GetTempPath(), "orahome" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept for Dispose; if the variable was unset this is null, and setting null removes it
        /// again.
        /// </summary>
        readonly string FOldHome = Environment.GetEnvironmentVariable("ORACLE_HOME");
        /// <summary>
        /// One descriptor serves both the tnsnames alias and the LDAP entry, so every connect
        /// method in the tests reaches the same server.
        /// </summary>
        const string cDescriptor = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=localhost)(PORT=5432))(CONNECT_DATA=(SERVICE_NAME=orcl)))";

        public ConnectionProfilesTests()
        {
            string admin = Path.Combine(FHome, "network", "admin");
            Directory.CreateDirectory(admin);
            File.WriteAllText(Path.Combine(admin, "tnsnames.ora"), "# test home\nORCL.WORLD =\n  " + cDescriptor + "\n");
            File.WriteAllText(Path.Combine(admin, "ldap.ora"), "DIRECTORY_SERVERS = (ldap.example.org:389:636)\nDEFAULT_ADMIN_CONTEXT = \"dc=example,dc=org\"\nSALES = " + cDescriptor + "\n");
            Environment.SetEnvironmentVariable("ORACLE_HOME", FHome);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ORACLE_HOME", FOldHome);
            Directory.Delete(FHome, true);
        }

        static ConnectionProfile Profile(string aLogin, string aPin)
        {
            ConnectionProfile profile = new ConnectionProfile();
            profile.LoginName = aLogin;
            profile.Pin = aPin;
            // Keeping the password is what makes each stored row's SavePassword true, as the first
            // test checks.
            profile.SavePin = true;
            return profile;
        }

        static int Add(ref ConnectionProfile aProfile)
        {
            DataTable table = null;
            return TConnectionManager.NewConnection(ref aProfile, ref table);
        }

        static DataTable Stored()
        {
            TParaComm.InitializeTParam();
            DataTable table = null;
            TConnectionManager.RetrieveConnectionProfile(ref table);
            return table;
        }

        [Fact]
        public void AProfileOfEachMethodIsStoredAndRemoved()
        {
            ConnectionProfile tns = Profile("scott", "tiger");
            tns.Host = "ORCL";
            tns.ConnectMethod = OraConnectMethod.cmTNSNames;
            ConnectionProfile direct = Profile("scott", "tiger");
            direct.Host = "//localhost:5432/orcl";
            direct.DirectHost = "localhost";
            direct.Port = "5432";
            direct.ServiceName = "orcl";
            direct.ConnectMethod = OraConnectMethod.cmServiceName;
            ConnectionProfile sid = direct;
            sid.SID = "orcl";
            sid.ServiceName = string.Empty;
            sid.ConnectMethod = OraConnectMethod.cmSID;
            sid.ConnectAs = OraConnectMode.cmSYSDBA;
            ConnectionProfile ldap = Profile("system", "manager");
            // GetOracleLDAP must list the SALES entry written to ldap.ora before a profile can use
            // it.
            Assert.Contains("SALES", TConnectionManager.GetOracleLDAP(""));
            ldap.Host = ldap.LDAPDesc = "SALES";
            ldap.ConnectMethod = OraConnectMethod.cmLDAP;
            ConnectionProfile[] profiles = { tns, direct, sid, ldap };
            for (int i = 0; i < profiles.Length; i++)
                Assert.True(Add(ref profiles[i]) == TConnectionManager.DONE, profiles[i].ErrorMessage);

            DataTable stored = Stored();
            foreach (ConnectionProfile profile in profiles)
            {
                // Single throws unless exactly one stored row carries the string, so the four
                // profiles must be stored under four different profile strings.
                DataRow row = stored.Rows.Cast<DataRow>().Single(r => (string)r["ProfileString"] == profile.ProfileString);
                Assert.Equal(profile.LoginName, row["LoginName"]);
                Assert.True((bool)row["SavePassword"]);
            }
            // The service-name profile is listed with the method Direct.
            Assert.Equal("Direct", stored.Rows.Cast<DataRow>().Single(r => (string)r["ProfileString"] == profiles[1].ProfileString)["Method"]);

            foreach (ConnectionProfile profile in profiles)
                Assert.Equal(TConnectionManager.DONE, TConnectionManager.RemoveConnection(profile));
            // After RemoveConnection returns DONE for all four, none of their profile strings may
            // be left.
            Assert.DoesNotContain(Stored().Rows.Cast<DataRow>(), r => profiles.Any(p => p.ProfileString == (string)r["ProfileString"]));
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheLogonError()
        {
            ConnectionProfile profile = Profile("scott", "wrong");
            profile.Host = "ORCL";

            // ORA-01017 is Oracle's logon error, and the refused profile is never stored.
            Assert.Equal(TConnectionManager.FAILED, Add(ref profile));
            Assert.StartsWith("ORA-01017", profile.ErrorMessage);
            Assert.DoesNotContain(Stored().Rows.Cast<DataRow>(), r => (string)r["ProfileString"] == profile.ProfileString);
        }

        [Fact]
        public void PrivilegesAreThoseTheDictionaryGrantsTheLogin()
        {
            ConnectionProfile scott = Profile("scott", "tiger");
            scott.Host = "ORCL";
            ConnectionProfile system = Profile("system", "manager");
            system.Host = "ORCL";
            Assert.Equal(TConnectionManager.DONE, Add(ref scott));
            Assert.Equal(TConnectionManager.DONE, Add(ref system));
            try
            {
                using (TDBAccessHelper helper = new TDBAccessHelper(system.ProfileString))
                {
                    // Both privilege sets are looked up over the one helper that was opened with
                    // the system profile.
                    ConnectionPrivilege dba = (ConnectionPrivilege)helper.GetDatabasePrivilege(system.ProfileString);
                    ConnectionPrivilege user = (ConnectionPrivilege)helper.GetDatabasePrivilege(scott.ProfileString);
                    // The DBA login must have all three execute privileges, and the plain login
                    // must have none of them.
                    Assert.True(dba.PrivExec.AlterSession && dba.PrivExec.DBMSSql && dba.PrivExec.ViewSession);
                    Assert.False(user.PrivExec.AlterSession || user.PrivExec.DBMSSql || user.PrivExec.ViewSession);
                    Assert.True(dba.PrivAllModules.Version > 0);
                }
                DataTable stored = Stored();
                // The stored rows name the two privilege levels Power User and Limited User.
                Assert.Equal("Power User", stored.Rows.Cast<DataRow>().Single(r => (string)r["ProfileString"] == system.ProfileString)["Privileges"]);
                Assert.Equal("Limited User", stored.Rows.Cast<DataRow>().Single(r => (string)r["ProfileString"] == scott.ProfileString)["Privileges"]);
            }
            finally
            {
                // Removal runs in finally, so the store is left as it was found even when an
                // assertion fails.
                TConnectionManager.RemoveConnection(scott);
                TConnectionManager.RemoveConnection(system);
            }
        }

        [Fact]
        public void StoredPasswordsAreEncryptedReversiblyUnderTheirLogin()
        {
            // true encrypts under the login; false decrypts.
            string secret = TConnectionManager.Encryption("scott", "tiger", true);

            Assert.NotEqual("tiger", secret);
            // Decrypting under the login in upper case restores the password, so the login's case
            // does not matter, while another login gives something else.
            Assert.Equal("tiger", TConnectionManager.Encryption("SCOTT", secret, false));
            Assert.NotEqual("tiger", TConnectionManager.Encryption("adams", secret, false));
        }

        [Fact]
        public void AProfileStringShowsAsLoginAtDatabase()
        {
            // The prefix and the bracketed mode are dropped. A normal mode adds nothing, SYSDBA
            // adds AS SYSDBA, and the Direct suffix leaves no trace.
            Assert.Equal("scott@ORCL", TConnectionManager.ReverseConnectionString("ConnectionProfile_scott@ORCL(cmNormal)"));
            Assert.Equal("sys@//db1:1521/orcl AS SYSDBA", TConnectionManager.ReverseConnectionString("ConnectionProfile_sys@//db1:1521/orcl(cmSYSDBA.Direct)"));
        }
    }
}
