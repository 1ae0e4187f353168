/*
 * Finds the Oracle client homes and reads their network configuration files. GetOracleHome builds
 * the home list afresh on every call from the registry and the ORACLE_HOME variable. It marks the
 * system default, the program's own default kept in the user's preferences (written by
 * ModifyOracleHome), and the current home. AdminFile locates a file in a home's network admin
 * folder through HomePath, which rebuilds the list. ReadOraFile parses such a file into top-level
 * NAME = value pairs, which GetOracleAlias, GetOracleLDAP and ResolveLDAP filter. Nothing is
 * cached, so every lookup rereads the registry and the disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The Oracle client homes: those registered under HKLM\SOFTWARE\ORACLE (KEY_* keys with
    /// ORACLE_HOME and ORACLE_HOME_NAME) and the one ORACLE_HOME names. Their network/admin folder
    /// holds tnsnames.ora (the aliases), sqlnet.ora and ldap.ora.
    /// </summary>
    public static partial class TConnectionManager
    {
        /// <summary>
        /// The value name, in the user's parameter key, that holds the chosen home's name.
        /// </summary>
        private const string cDefaultHomeValue = "DefaultOracleHome";
        /// <summary>
        /// The name given to a home that is known only through ORACLE_HOME.
        /// </summary>
        private const string cEnvironmentHomeName = "OraHome_Environment";

        public static void GetOracleHome(out bool aEnabled, out OracleHome[] aHomes)
        {
            List<OracleHome> homes = new List<OracleHome>();
            using (RegistryKey oracle = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ORACLE", false))
            {
                if (oracle != null)
                {
                    // Only subkeys whose names start with KEY_, in any case, are taken. When
                    // ORACLE_HOME_NAME is missing, the name after the prefix is used, so
                    // KEY_Client1 gives Client1.
                    foreach (string name in oracle.GetSubKeyNames().Where(n => n.StartsWith("KEY_", StringComparison.OrdinalIgnoreCase)))
                    {
                        using (RegistryKey key = oracle.OpenSubKey(name, false))
                        {
                            OracleHome home = NewHome(Convert.ToString(key.GetValue("ORACLE_HOME_NAME", name.Substring(4))),
                                Convert.ToString(key.GetValue("ORACLE_HOME", string.Empty)), key.Name);
                            home.SID = Convert.ToString(key.GetValue("ORACLE_SID", string.Empty));
                            home.NLS_Lang = Convert.ToString(key.GetValue("NLS_LANG", string.Empty));
                            home.SQLPath = Convert.ToString(key.GetValue("SQLPATH", string.Empty));
                            homes.Add(home);
                        }
                    }
                }
            }
            string environmentHome = Environment.GetEnvironmentVariable("ORACLE_HOME");
            if (!string.IsNullOrEmpty(environmentHome))
            {
                // When ORACLE_HOME points at an already registered home, compared without case and
                // trailing separators, that entry is marked instead of adding a duplicate.
                OracleHome home = homes.FirstOrDefault(h => SamePath(h.Home, environmentHome));
                if (home == null)
                {
                    home = NewHome(cEnvironmentHomeName, environmentHome, "ORACLE_HOME");
                    home.SID = Environment.GetEnvironmentVariable("ORACLE_SID") ?? string.Empty;
                    homes.Add(home);
                }
                // Only the home named by ORACLE_HOME is flagged OracleDefault.
                home.OracleDefault = true;
            }
            string chosen = TParaBase.GetKeyStringValue(TParaBase.regHKCUParameter, cDefaultHomeValue, string.Empty);
            // An exact, case-sensitive match on HomeName; an empty stored value matches only a
            // home with an empty name.
            OracleHome current = homes.FirstOrDefault(h => h.HomeName == chosen);
            if (current != null)
                current.DefaultHome = true;
            else
                current = homes.FirstOrDefault(h => h.OracleDefault) ?? homes.FirstOrDefault();
            if (current != null)
                current.CurrentHome = true;
            aHomes = homes.ToArray();
            // Enabled whenever at least one home was found.
            aEnabled = aHomes.Length > 0;
        }

        private static OracleHome NewHome(string aName, string aPath, string aRegistry)
        {
            OracleHome home = new OracleHome();
            home.HomeName = aName;
            home.Home = aPath;
            home.HomeReg = aRegistry;
            string bin = Path.Combine(aPath, "bin");
            home.BinExist = Directory.Exists(bin);
            // Each PATH entry is compared with SamePath against the home's bin folder.
            home.BinInPath = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator).Any(p => SamePath(p, bin));
            // A folder that exists but has no bin subfolder is taken as an instant client.
            home.InstantClient = !home.BinExist && Directory.Exists(aPath);
            // A home is valid if its network admin folder exists or it is an instant client.
            home.ValidHome = Directory.Exists(Path.Combine(aPath, "network", "admin")) || home.InstantClient;
            return home;
        }

        private static bool SamePath(string aFirst, string aSecond)
        {
            // Only trailing separators are ignored, so C:/x and C:\x still differ.
            return string.Equals(aFirst.TrimEnd('/', '\\'), aSecond.TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Makes aHomeName the program's default home, or stops it being one.
        /// </summary>
        public static void ModifyOracleHome(string aHomeName, bool aDefault)
        {
            using (RegistryKey key = TParaBase.regHKCUParameter)
            {
                if (aDefault)
                    key.SetValue(cDefaultHomeValue, aHomeName);
                else if (TParaBase.GetKeyStringValue(key, cDefaultHomeValue, string.Empty) == aHomeName)
                    key.DeleteValue(cDefaultHomeValue, false);
            }
        }

        /// <summary>
        /// The folder of the named home; the current home for an empty name.
        /// </summary>
        private static string HomePath(string aHomeName)
        {
            bool enabled;
            OracleHome[] homes;
            GetOracleHome(out enabled, out homes);
            // An empty name selects the current home; any other name must match exactly.
            OracleHome home = homes.FirstOrDefault(h => string.IsNullOrEmpty(aHomeName) ? h.CurrentHome : h.HomeName == aHomeName);
            return home == null ? string.Empty : home.Home;
        }

        private static string AdminFile(string aHomeName, string aFile)
        {
            string home = HomePath(aHomeName);
            if (string.IsNullOrEmpty(home))
                return string.Empty;
            string admin = Path.Combine(home, "network", "admin");
            // Falls back to the home folder itself when it has no network admin folder.
            if (!Directory.Exists(admin))
                admin = home;
            // Searches the folder case-insensitively and returns the file's path as it is on disk.
            // When nothing matches, the returned path names a file that may not exist.
            string match = Directory.Exists(admin) ? Directory.GetFiles(admin).FirstOrDefault(f => string.Equals(Path.GetFileName(f), aFile, StringComparison.OrdinalIgnoreCase)) : null;
            return match ?? Path.Combine(admin, aFile);
        }

        /// <summary>
        /// The top-level entries NAME = value of an Oracle network file, in file order; a value
        /// may run over several lines within its parentheses, and # starts a comment.
        /// </summary>
        private static List<KeyValuePair<string, string>> ReadOraFile(string aFile)
        {
            var entries = new List<KeyValuePair<string, string>>();
            if (string.IsNullOrEmpty(aFile) || !File.Exists(aFile))
                return entries;
            StringBuilder text = new StringBuilder();
            foreach (string line in File.ReadAllLines(aFile))
            {
                // # starts a comment anywhere on a line, including inside a value.
                int comment = line.IndexOf('#');
                // Lines are joined with spaces, so a value can continue over several lines.
                text.Append(comment >= 0 ? line.Substring(0, comment) : line).Append(' ');
            }
            string all = text.ToString();
            int i = 0;
            while (i < all.Length)
            {
                int eq = all.IndexOf('=', i);
                if (eq < 0)
                    break;
                // The name is whatever lies between the previous entry's end and the next '='.
                string name = all.Substring(i, eq - i).Trim();
                int j = eq + 1;
                while (j < all.Length && char.IsWhiteSpace(all[j]))
                    j++;
                int depth = 0;
                int start = j;
                // Parentheses are counted, so '=' signs inside them stay part of the value. The
                // value ends at whitespace at depth 0 when the text up to the next '=' holds no
                // parentheses and the value so far is not empty. Example: "A = (X=1) B = (Y=2)"
                // stops after "(X=1)", giving A with (X=1), and the next round reads B.
                for (; j < all.Length; j++)
                {
                    if (all[j] == '(')
                        depth++;
                    else if (all[j] == ')')
                        depth--;
                    else if (depth == 0 && char.IsWhiteSpace(all[j]) && all.IndexOf('=', j) > 0
                        && all.Substring(j, all.IndexOf('=', j) - j).Trim().IndexOfAny(new[] { '(', ')' }) < 0
                        && all.Substring(start, j - start).Trim().Length > 0)
                        break;
                }
                // Empty names, such as from a stray '=', are dropped.
                if (name.Length > 0)
                    entries.Add(new KeyValuePair<string, string>(name, all.Substring(start, j - start).Trim()));
                i = j;
            }
            return entries;
        }

        /// <summary>
        /// The aliases of the home's tnsnames.ora, with the paths of its sqlnet.ora and
        /// tnsnames.ora.
        /// </summary>
        public static string[] GetOracleAlias(string aHomeName, out string aSQLNetFile, out string aTNSNamesFile)
        {
            aSQLNetFile = AdminFile(aHomeName, "sqlnet.ora");
            aTNSNamesFile = AdminFile(aHomeName, "tnsnames.ora");
            // Only values starting with '(' count as aliases, so a plain NAME = value setting line
            // is left out.
            return ReadOraFile(aTNSNamesFile).Where(e => e.Value.StartsWith("(")).Select(e => e.Key).ToArray();
        }

        /// <summary>
        /// Compared against upper-cased names; these directory settings are not net service names.
        /// </summary>
        private static readonly string[] FLdapParameters = { "DIRECTORY_SERVERS", "DEFAULT_ADMIN_CONTEXT", "DIRECTORY_SERVER_TYPE" };

        /// <summary>
        /// The net service names the home's ldap.ora lists beside its directory settings.
        /// </summary>
        public static string[] GetOracleLDAP(string aHomeName)
        {
            // Directory settings can also start with '(', so the FLdapParameters exclusion is
            // needed on top of the parenthesis test.
            return ReadOraFile(AdminFile(aHomeName, "ldap.ora"))
                .Where(e => e.Value.StartsWith("(") && !FLdapParameters.Contains(e.Key.ToUpperInvariant()))
                .Select(e => e.Key).ToArray();
        }

        /// <summary>
        /// The connect descriptor ldap.ora gives the profile's LDAP name; the name itself when it
        /// has none.
        /// </summary>
        private static string ResolveLDAP(ConnectionProfile aProfile)
        {
            // LDAPDesc is used when set; otherwise Host is used.
            string name = string.IsNullOrEmpty(aProfile.LDAPDesc) ? aProfile.Host : aProfile.LDAPDesc;
            foreach (var entry in ReadOraFile(AdminFile(aProfile.OraHome, "ldap.ora")))
                if (string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase))
                    return entry.Value;
            return name;
        }
    }
}
