/*
 * Keeps Oracle connection profiles as INI sections in CONNPOOL.INI, one section per profile
 * string, and opens Devart Oracle sessions with them. Every file access goes through ReadStore and
 * WriteStore under FLock, re-reading the whole file each time rather than caching it. Passwords
 * the user chooses to save are stored encrypted with Encryption, keyed by the login name. All
 * other passwords live only in FSessionPins for this run, and a key there also marks the profile
 * as connected for IsConnected. NewConnection tests a logon, then stores the profile and reads its
 * privileges. OpenSession opens a session, switches the schema, stamps the profile's last
 * connection time and raises OnConnected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// Handlers receive the profile whose session was just opened.
    /// </summary>
    public delegate void ConnectedEventHandler(ConnectionProfile aProfile);

    /// <summary>
    /// The connection profiles, kept in CONNPOOL.INI in the data folder, and the Oracle sessions
    /// opened with them. A password the user does not save is kept for this run only.
    /// </summary>
    public static partial class TConnectionManager
    {
        /// <summary>
        /// Status codes returned by the int-valued methods of this class.
        /// </summary>
        public const int DONE = 0;
        public const int FAILED = -1;

        private const string cConnPoolFile = "CONNPOOL.INI";
        private const string cProfilePrefix = "ConnectionProfile_";

        /// <summary>
        /// Guards the store file together with FSessionPins and FPrivileges; the privilege code
        /// takes it as well.
        /// </summary>
        private static readonly object FLock = new object();
        /// <summary>
        /// Maps a profile string to the password used with it in this run. Presence of a key is
        /// what IsConnected tests; NewConnection, SavePasswordChanged and MarkConnected add keys,
        /// and RemoveConnection drops them.
        /// </summary>
        private static readonly Dictionary<string, string> FSessionPins = new Dictionary<string, string>();
        /// <summary>
        /// Last privilege result per profile string, filled by GetPrivilege and dropped when the
        /// profile is removed.
        /// </summary>
        private static readonly Dictionary<string, ConnectionPrivilege> FPrivileges = new Dictionary<string, ConnectionPrivilege>();

        public static DateTime ConnProfileChgDateTime = DateTime.Now;
        public static bool bolShowOracleClientMsg;
        /// <summary>
        /// The profile an integration request brought; it is not stored.
        /// </summary>
        public static ConnectionProfile QAIT_Profile;

        /// <summary>
        /// Turns null into an empty string, so no null reaches the INI text or the connection
        /// string.
        /// </summary>
        private static string Text(string aValue)
        {
            return aValue ?? string.Empty;
        }

        /// <summary>
        /// Raised each time a session of a profile has been opened.
        /// </summary>
        public static event ConnectedEventHandler OnConnected;

        #region profile store

        /// <summary>
        /// The store lives in the folder named in the registry, or in the application data folder
        /// when none is named. The folder is created on each access, so a first WriteStore does not
        /// fail on a missing directory.
        /// </summary>
        private static string ConnPoolFile
        {
            get
            {
                string folder = TCommon.GetApplicationPathFromRegedit();
                if (string.IsNullOrEmpty(folder))
                    folder = TCommon.GetApplicationData();
                folder = TCommon.ExcludeTrailingPathDelimiter(folder);
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, cConnPoolFile);
            }
        }

        /// <summary>
        /// The sections of CONNPOOL.INI: profile string to its keys, in file order.
        /// </summary>
        private static List<KeyValuePair<string, Dictionary<string, string>>> ReadStore()
        {
            // A missing file reads as no sections, so a first run starts with an empty list.
            var sections = new List<KeyValuePair<string, Dictionary<string, string>>>();
            string file = ConnPoolFile;
            if (!File.Exists(file))
                return sections;
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                // A bracketed line opens a new section whose name is the profile string. Key lines
                // before the first section are ignored, because current is still null.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    sections.Add(new KeyValuePair<string, Dictionary<string, string>>(line.Substring(1, line.Length - 2), current));
                }
                else if (current != null && line.IndexOf('=') > 0)
                {
                    int eq = line.IndexOf('=');
                    current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return sections;
        }

        /// <summary>
        /// Rewrites the whole file from the sections, in list order, with a blank line after each;
        /// comment lines read by ReadStore are not carried over.
        /// </summary>
        private static void WriteStore(List<KeyValuePair<string, Dictionary<string, string>>> aSections)
        {
            StringBuilder text = new StringBuilder();
            foreach (var section in aSections)
            {
                text.AppendLine("[" + section.Key + "]");
                foreach (var pair in section.Value)
                    text.AppendLine(pair.Key + "=" + pair.Value);
                text.AppendLine();
            }
            File.WriteAllText(ConnPoolFile, text.ToString());
        }

        /// <summary>
        /// Returns the first section whose name matches case-insensitively, or null.
        /// </summary>
        private static Dictionary<string, string> FindSection(List<KeyValuePair<string, Dictionary<string, string>>> aSections, string aProfile)
        {
            foreach (var section in aSections)
                if (string.Equals(section.Key, aProfile, StringComparison.OrdinalIgnoreCase))
                    return section.Value;
            return null;
        }

        /// <summary>
        /// A missing key reads as empty, so booleans default to false and text fields to "" for
        /// sections written without them.
        /// </summary>
        private static string Get(Dictionary<string, string> aSection, string aKey)
        {
            string value;
            return aSection.TryGetValue(aKey, out value) ? value : string.Empty;
        }

        /// <summary>
        /// Builds a profile from one section. A saved password is decrypted with the stored login
        /// name as the key; otherwise the password given earlier in this run, if any, is used.
        /// </summary>
        private static ConnectionProfile ToProfile(string aProfileString, Dictionary<string, string> aSection)
        {
            ConnectionProfile profile = new ConnectionProfile();
            profile.ProfileString = aProfileString;
            profile.LoginName = Get(aSection, "LoginName");
            profile.Host = Get(aSection, "Host");
            profile.DirectHost = Get(aSection, "DirectHost");
            profile.Port = Get(aSection, "Port");
            profile.ServiceName = Get(aSection, "ServiceName");
            profile.SID = Get(aSection, "SID");
            profile.LDAPDesc = Get(aSection, "LDAPDesc");
            profile.ConnectMethod = MethodFromText(Get(aSection, "Method"));
            profile.ConnectAs = ConnectionProfile.ParseConnectMode(Get(aSection, "ConnectAs"));
            profile.SavePin = Get(aSection, "SavePassword") == "T";
            profile.OraHome = Get(aSection, "OracleHome");
            profile.SaveHome = Get(aSection, "SaveHome") == "T";
            profile.InstantClient = Get(aSection, "InstantClient") == "T";
            profile.InstantClientPath = Get(aSection, "InstantClientPath");
            // The display text is derived from the profile string, not stored.
            profile.LookupDisplay = ReverseConnectionString(aProfileString);
            string pin;
            if (profile.SavePin)
                profile.Pin = Encryption(profile.LoginName, Get(aSection, "Password"), false);
            else if (FSessionPins.TryGetValue(aProfileString, out pin))
                profile.Pin = pin;
            return profile;
        }

        /// <summary>
        /// Builds the section text for a profile. LastConnectionTime and Privileges are copied from
        /// the old section, if any, because the profile itself does not carry them.
        /// </summary>
        private static Dictionary<string, string> ToSection(ConnectionProfile aProfile, Dictionary<string, string> aOld)
        {
            var section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            section["LoginName"] = Text(aProfile.LoginName);
            section["Host"] = Text(aProfile.Host);
            section["DirectHost"] = Text(aProfile.DirectHost);
            section["Port"] = Text(aProfile.Port);
            section["ServiceName"] = Text(aProfile.ServiceName);
            section["SID"] = Text(aProfile.SID);
            section["LDAPDesc"] = Text(aProfile.LDAPDesc);
            section["Method"] = MethodToText(aProfile.ConnectMethod);
            section["ConnectAs"] = aProfile.ConnectAs.ToString();
            section["SavePassword"] = aProfile.SavePin ? "T" : "F";
            // The password is written only when it is to be saved, encrypted with the login name;
            // otherwise the key holds an empty value.
            section["Password"] = aProfile.SavePin ? Encryption(aProfile.LoginName, aProfile.Pin, true) : string.Empty;
            section["OracleHome"] = Text(aProfile.OraHome);
            section["SaveHome"] = aProfile.SaveHome ? "T" : "F";
            section["InstantClient"] = aProfile.InstantClient ? "T" : "F";
            section["InstantClientPath"] = Text(aProfile.InstantClientPath);
            section["LastConnectionTime"] = aOld == null ? string.Empty : Get(aOld, "LastConnectionTime");
            section["Privileges"] = aOld == null ? string.Empty : Get(aOld, "Privileges");
            return section;
        }

        /// <summary>
        /// The method as the Method column keeps it: TNS, Direct, DirectSID or LDAP.
        /// </summary>
        private static string MethodToText(OraConnectMethod aMethod)
        {
            // Every method not listed, TNS names included, is written as "TNS".
            switch (aMethod)
            {
                case OraConnectMethod.cmServiceName:
                    return "Direct";
                case OraConnectMethod.cmSID:
                    return "DirectSID";
                case OraConnectMethod.cmLDAP:
                    return "LDAP";
                default:
                    return "TNS";
            }
        }

        private static OraConnectMethod MethodFromText(string aText)
        {
            OraConnectMethod method;
            // Parsing is by enum name, ignoring case; text that names no member gives cmTNSNames.
            return Enum.TryParse(aText, true, out method) ? method : OraConnectMethod.cmTNSNames;
        }

        /// <summary>
        /// The profile string of a new profile, in the form the integration requests use:
        /// ConnectionProfile_login@host(mode[.method]).
        /// </summary>
        private static string MakeProfileString(ConnectionProfile aProfile)
        {
            // For login SCOTT, host ORCL and normal mode, a TNS profile gives
            // "ConnectionProfile_SCOTT@ORCL(cmNormal)". A service-name profile gives
            // "ConnectionProfile_SCOTT@ORCL(cmNormal.Direct)".
            string suffix = aProfile.ConnectMethod == OraConnectMethod.cmTNSNames ? string.Empty : "." + MethodToText(aProfile.ConnectMethod);
            return string.Format("{0}{1}@{2}({3}{4})", cProfilePrefix, aProfile.LoginName, aProfile.Host, aProfile.ConnectAs, suffix);
        }

        /// <summary>
        /// The text a profile string is shown as: login@host, with AS SYSDBA or AS SYSOPER.
        /// </summary>
        public static string ReverseConnectionString(string aProfileString)
        {
            if (string.IsNullOrEmpty(aProfileString))
                return string.Empty;
            // The greedy host group runs to the last '(' that begins a "cm…" mode, so a host
            // containing '(' stays whole. A string without the prefix and that shape is returned
            // unchanged.
            Match match = Regex.Match(aProfileString, "^" + cProfilePrefix + @"(?<login>[^@]*)@(?<host>.*)\((?<mode>cm[A-Za-z]+)(\.[A-Za-z]+)?\)$");
            if (!match.Success)
                return aProfileString;
            OraConnectMode mode = ConnectionProfile.ParseConnectMode(match.Groups["mode"].Value);
            return match.Groups["login"].Value + "@" + match.Groups["host"].Value
                + (mode == OraConnectMode.cmNormal ? string.Empty : " AS " + ConnectionProfile.ConnectModeToDisplayString(mode));
        }

        private static ConnectionProfile? FindProfile(string aProfileString)
        {
            // The integration profile wins over a stored section with the same profile string.
            if (!string.IsNullOrEmpty(aProfileString) && QAIT_Profile.ProfileString == aProfileString)
                return QAIT_Profile;
            lock (FLock)
            {
                Dictionary<string, string> section = FindSection(ReadStore(), aProfileString);
                // The file is read afresh on every lookup, so changes by WriteStore are seen at
                // once; null means no such section.
                return section == null ? (ConnectionProfile?)null : ToProfile(aProfileString, section);
            }
        }

        /// <summary>
        /// Fills aTable with one row a stored profile (the table's columns are made when it has
        /// none).
        /// </summary>
        public static void RetrieveConnectionProfile(ref DataTable aTable)
        {
            // A null table is replaced with a new one; because aTable is by reference, the caller
            // gets it back.
            if (aTable == null)
                aTable = new DataTable("ConnectionProfile");
            if (aTable.Columns.Count == 0)
            {
                foreach (string column in new[] { "ProfileString", "LoginName", "Host", "ConnectAs", "ConnectAsDisplay", "Method",
                    "OracleHome", "LookupDisplay", "Privileges", "Message", "ErrorMessage", "LastConnectionTime" })
                    aTable.Columns.Add(column, typeof(string));
                aTable.Columns.Add("SavePassword", typeof(bool));
            }
            // Rows are rebuilt from the file each time, so the table reflects the store exactly.
            aTable.Rows.Clear();
            List<KeyValuePair<string, Dictionary<string, string>>> sections;
            lock (FLock)
                sections = ReadStore();
            foreach (var section in sections)
            {
                ConnectionProfile profile = ToProfile(section.Key, section.Value);
                DataRow row = aTable.NewRow();
                row["ProfileString"] = profile.ProfileString;
                row["LoginName"] = profile.LoginName;
                row["Host"] = profile.Host;
                row["ConnectAs"] = profile.ConnectAs.ToString();
                row["ConnectAsDisplay"] = ConnectionProfile.ConnectModeToDisplayString(profile.ConnectAs);
                row["Method"] = MethodToText(profile.ConnectMethod);
                row["OracleHome"] = profile.OraHome;
                row["LookupDisplay"] = profile.LookupDisplay;
                // Privileges and LastConnectionTime come straight from the section, as
                // GetPrivilege and the logon code wrote them.
                row["Privileges"] = Get(section.Value, "Privileges");
                row["Message"] = string.Empty;
                row["ErrorMessage"] = string.Empty;
                row["LastConnectionTime"] = Get(section.Value, "LastConnectionTime");
                row["SavePassword"] = profile.SavePin;
                aTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Logs on with aProfile to check it, then stores it (a profile with the same profile string
        /// is replaced). DONE, or FAILED with aProfile.ErrorMessage saying why.
        /// </summary>
        public static int NewConnection(ref ConnectionProfile aProfile, ref DataTable aTable)
        {
            aProfile.ErrorMessage = string.Empty;
            // Both fields are needed because they form the profile string; nothing is opened or
            // written without them.
            if (string.IsNullOrEmpty(aProfile.LoginName) || string.IsNullOrEmpty(aProfile.Host))
            {
                aProfile.ErrorMessage = "A user name and a database are needed.";
                return FAILED;
            }
            // The profile string is set before the logon test, so the caller's copy carries it
            // even when the logon fails.
            aProfile.ProfileString = MakeProfileString(aProfile);
            try
            {
                // The session only proves the logon works and is closed immediately; the profile
                // is stored only after it succeeds.
                using (OracleConnection connection = Open(aProfile))
                {
                }
            }
            catch (Exception ex)
            {
                aProfile.ErrorMessage = ex.Message;
                return FAILED;
            }
            string profileString = aProfile.ProfileString;
            lock (FLock)
            {
                var sections = ReadStore();
                Dictionary<string, string> old = FindSection(sections, profileString);
                Dictionary<string, string> section = ToSection(aProfile, old);
                // The sortable format, such as "2024-01-31 14:05:00" in form, is what the
                // LastConnectionTime column shows.
                section["LastConnectionTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                int index = sections.FindIndex(s => s.Key == profileString);
                var entry = new KeyValuePair<string, Dictionary<string, string>>(profileString, section);
                // An existing section keeps its place in the file; a new one is appended at the
                // end.
                if (index >= 0)
                    sections[index] = entry;
                else
                    sections.Add(entry);
                WriteStore(sections);
                // The password is remembered for this run even when it is not saved, so later
                // sessions of the profile can log on.
                FSessionPins[aProfile.ProfileString] = aProfile.Pin;
            }
            aProfile.LookupDisplay = ReverseConnectionString(aProfile.ProfileString);
            string message;
            ConnectionPrivilege privilege;
            // Privileges are read with a second session once the profile is stored, because
            // GetPrivilege finds the profile through the file. Its failure is ignored, leaving the
            // section's Privileges as it was.
            GetPrivilege(aProfile.ProfileString, out message, out privilege);
            RetrieveConnectionProfile(ref aTable);
            return DONE;
        }

        /// <summary>
        /// Deletes the profile's section and forgets its run-time password and cached privileges;
        /// FAILED when no section has that exact profile string.
        /// </summary>
        public static int RemoveConnection(ConnectionProfile aProfile)
        {
            lock (FLock)
            {
                var sections = ReadStore();
                int index = sections.FindIndex(s => s.Key == aProfile.ProfileString);
                if (index < 0)
                {
                    aProfile.ErrorMessage = string.Format("The connection profile {0} does not exist.", ReverseConnectionString(aProfile.ProfileString));
                    return FAILED;
                }
                sections.RemoveAt(index);
                WriteStore(sections);
                FSessionPins.Remove(aProfile.ProfileString);
                FPrivileges.Remove(aProfile.ProfileString);
            }
            return DONE;
        }

        /// <summary>
        /// Fills aProfile from the stored profile its ProfileString names; FAILED when there is
        /// none.
        /// </summary>
        public static int RequestLoginInfo(ref ConnectionProfile aProfile)
        {
            ConnectionProfile? stored = FindProfile(aProfile.ProfileString);
            if (stored == null)
            {
                aProfile.ErrorMessage = string.Format("The connection profile {0} does not exist.", aProfile.ProfileString);
                return FAILED;
            }
            // The whole struct is replaced, so every field the caller set is overwritten by the
            // stored values.
            aProfile = stored.Value;
            return DONE;
        }

        /// <summary>
        /// Gives the saved password, or else the one given in this run; empty when the profile is
        /// unknown or has neither.
        /// </summary>
        public static string GetPassword(string aProfileString)
        {
            ConnectionProfile? profile = FindProfile(aProfileString);
            return profile == null ? string.Empty : Text(profile.Value.Pin);
        }

        /// <summary>
        /// Keeps or forgets the saved password of the row's profile.
        /// </summary>
        public static bool SavePasswordChanged(DataRow aRow, bool aSave, ref DataTable aTable, out string aMsg)
        {
            aMsg = string.Empty;
            string profileString = aRow["ProfileString"].ToString();
            lock (FLock)
            {
                var sections = ReadStore();
                Dictionary<string, string> section = FindSection(sections, profileString);
                if (section == null)
                {
                    aMsg = string.Format("The connection profile {0} does not exist.", ReverseConnectionString(profileString));
                    return false;
                }
                ConnectionProfile profile = ToProfile(profileString, section);
                string pin;
                // Turning saving on uses the password given in this run when the file holds none,
                // so there is something to encrypt into the section.
                if (aSave && string.IsNullOrEmpty(profile.Pin) && FSessionPins.TryGetValue(profileString, out pin))
                    profile.Pin = pin;
                // The password is kept in FSessionPins before ToSection blanks it on turning
                // saving off, so the profile can still log on in this run.
                if (!string.IsNullOrEmpty(profile.Pin))
                    FSessionPins[profileString] = profile.Pin;
                profile.SavePin = aSave;
                int index = sections.FindIndex(s => s.Key == profileString);
                sections[index] = new KeyValuePair<string, Dictionary<string, string>>(profileString, ToSection(profile, section));
                WriteStore(sections);
            }
            // The row is only updated after the file has been written; on failure it keeps its old
            // value.
            aRow["SavePassword"] = aSave;
            return true;
        }

        #endregion

        #region sessions

        /// <summary>
        /// The connection string the Oracle client takes for aProfile.
        /// </summary>
        private static string ConnectionString(ConnectionProfile aProfile)
        {
            // The builder quotes values that contain separators, so a password with ';' or '='
            // does not break the string.
            var builder = new System.Data.Common.DbConnectionStringBuilder();
            builder["User Id"] = Text(aProfile.LoginName);
            builder["Password"] = aProfile.Pin ?? string.Empty;
            switch (aProfile.ConnectMethod)
            {
                case OraConnectMethod.cmServiceName:
                case OraConnectMethod.cmSID:
                    builder["Direct"] = "true";
                    // Direct methods use DirectHost and Port; Host is used only for TNS and as
                    // part of the profile string.
                    builder["Host"] = Text(aProfile.DirectHost);
                    if (!string.IsNullOrEmpty(aProfile.Port))
                        builder["Port"] = aProfile.Port;
                    // A request's direct profile with no service name names its database by SID.
                    if (aProfile.ConnectMethod == OraConnectMethod.cmSID || string.IsNullOrEmpty(aProfile.ServiceName))
                        builder["Sid"] = Text(aProfile.SID);
                    else
                        builder["Service Name"] = Text(aProfile.ServiceName);
                    break;
                default:
                    // TNS and LDAP profiles name the server; an LDAP profile's server comes from
                    // ResolveLDAP.
                    builder["Server"] = aProfile.ConnectMethod == OraConnectMethod.cmLDAP ? ResolveLDAP(aProfile) : Text(aProfile.Host);
                    break;
            }
            string home = HomePath(aProfile.OraHome);
            if (!string.IsNullOrEmpty(home))
                builder["Home"] = home;
            // A normal logon sets no connect mode; the others pass the mode's display string.
            if (aProfile.ConnectAs != OraConnectMode.cmNormal)
                builder["Connect Mode"] = ConnectionProfile.ConnectModeToDisplayString(aProfile.ConnectAs);
            return builder.ConnectionString;
        }

        /// <summary>
        /// Opens a connection for the profile. On failure the connection is disposed before the
        /// exception is rethrown; on success the caller owns it and must dispose it.
        /// </summary>
        private static OracleConnection Open(ConnectionProfile aProfile)
        {
            OracleConnection connection = new OracleConnection(ConnectionString(aProfile));
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        /// <summary>
        /// Opens a new session of the profile, in the login's own schema. 0, or -1 when the
        /// profile is unknown or the logon fails.
        /// </summary>
        public static int RequestOracleSession(string aProfileString, out string aCurrentSchema, out OracleConnection aConnection)
        {
            string error;
            return OpenSession(aProfileString, out aCurrentSchema, out aConnection, out error);
        }

        /// <summary>
        /// RequestOracleSession, also giving why it failed.
        /// </summary>
        private static int OpenSession(string aProfileString, out string aCurrentSchema, out OracleConnection aConnection, out string aError)
        {
            aCurrentSchema = string.Empty;
            aConnection = null;
            ConnectionProfile? found = FindProfile(aProfileString);
            if (found == null)
            {
                aError = string.Format("The connection profile {0} does not exist.", aProfileString);
                return FAILED;
            }
            ConnectionProfile profile = found.Value;
            try
            {
                aConnection = Open(profile);
                // The schema is the login name in upper case, and the session is switched to it.
                aCurrentSchema = Text(profile.LoginName).ToUpperInvariant();
                using (OracleCommand command = new OracleCommand("ALTER SESSION SET CURRENT_SCHEMA = " + profile.LoginName, aConnection))
                    command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.CONLog, ex);
                // A connection opened before the ALTER SESSION failed is disposed, so the caller
                // never receives a half-set-up session.
                if (aConnection != null)
                    aConnection.Dispose();
                aConnection = null;
                aError = ex.Message;
                return FAILED;
            }
            aError = string.Empty;
            // Runs only after the session is fully set up, so OnConnected never fires for a failed
            // logon.
            MarkConnected(profile);
            return DONE;
        }

        /// <summary>
        /// Records the password for this run, stamps LastConnectionTime when the profile is stored,
        /// then raises OnConnected outside the lock so handlers may call back into this class.
        /// </summary>
        private static void MarkConnected(ConnectionProfile aProfile)
        {
            lock (FLock)
            {
                FSessionPins[aProfile.ProfileString] = Text(aProfile.Pin);
                var sections = ReadStore();
                Dictionary<string, string> section = FindSection(sections, aProfile.ProfileString);
                if (section != null)
                {
                    section["LastConnectionTime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    WriteStore(sections);
                }
            }
            // The handler is copied first, so an unsubscription between the check and the call
            // cannot make it null.
            ConnectedEventHandler handler = OnConnected;
            if (handler != null)
                handler(aProfile);
        }

        /// <summary>
        /// Whether the profile is stored with a login name and a password known to this run.
        /// </summary>
        public static bool IsValidConnectionUserNameAndPassword(string aProfileString, TBaseCommon.ProductModule aCaller)
        {
            ConnectionProfile? profile = FindProfile(aProfileString);
            // The password counts if it was saved or given in this run; an empty password fails.
            return profile != null && !string.IsNullOrEmpty(profile.Value.LoginName) && !string.IsNullOrEmpty(profile.Value.Pin);
        }

        /// <summary>
        /// 0 when every profile of the list is stored with its login; -1 otherwise.
        /// </summary>
        public static int IsConnectionProfileValid(string[] aProfiles, TBaseCommon.ProductModule aCaller)
        {
            // A null or empty list is FAILED; otherwise the first profile that fails stops the
            // check.
            if (aProfiles == null || aProfiles.Length == 0)
                return FAILED;
            foreach (string profile in aProfiles)
                if (!IsValidConnectionUserNameAndPassword(profile, aCaller))
                    return FAILED;
            return DONE;
        }

        /// <summary>
        /// 0 when a session of every profile has been opened in this run; -1 otherwise.
        /// </summary>
        public static int IsConnected(string[] aProfiles)
        {
            lock (FLock)
                return aProfiles != null && aProfiles.All(p => p != null && FSessionPins.ContainsKey(p)) ? DONE : FAILED;
        }

        /// <summary>
        /// 0 when a session of the profile has been opened in this run; -1 otherwise.
        /// </summary>
        public static int IsConnected(string aProfile)
        {
            return IsConnected(new[] { aProfile });
        }

        /// <summary>
        /// Whether each profile can log on now.
        /// </summary>
        public static bool FormCheckProfile(string[] aProfiles)
        {
            // Each profile is opened and closed in turn. The first unknown profile or failed logon
            // returns false, while the profiles before it have already been marked connected.
            foreach (string profileString in aProfiles)
            {
                ConnectionProfile? profile = FindProfile(profileString);
                if (profile == null)
                    return false;
                try
                {
                    using (Open(profile.Value))
                    {
                    }
                }
                catch (Exception ex)
                {
                    TLogMessage.SendException(LogCategory.CONLog, ex);
                    return false;
                }
                MarkConnected(profile.Value);
            }
            return true;
        }

        #endregion

        #region encryption

        /// <summary>
        /// Encrypts (aEncrypt) or decrypts aText with a key made from aKey. The encrypted text is
        /// Base64; a text that does not decrypt gives an empty string.
        /// </summary>
        public static string Encryption(string aKey, string aText, bool aEncrypt)
        {
            if (string.IsNullOrEmpty(aText))
                return string.Empty;
            byte[] key;
            // The key is the SHA-256 of a fixed prefix and the upper-cased login name: 32 bytes,
            // hence AES-256. The same login in any case gives the same key.
            using (SHA256 sha = SHA256.Create())
                key = sha.ComputeHash(Encoding.UTF8.GetBytes("TConnectionManager:" + (aKey ?? string.Empty).ToUpperInvariant()));
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                if (aEncrypt)
                {
                    // A fresh random IV is made for each encryption and its 16 bytes are stored
                    // ahead of the ciphertext, so the same password encrypts differently each
                    // time.
                    aes.GenerateIV();
                    using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(aText);
                        byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                        return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
                    }
                }
                try
                {
                    byte[] data = Convert.FromBase64String(aText);
                    // The first 16 bytes are the IV written by the encrypting branch, and the rest
                    // is the ciphertext.
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform decryptor = aes.CreateDecryptor())
                        return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
                }
                catch (FormatException)
                {
                    // Text that is not Base64, or that fails to decrypt (for instance when the
                    // login name has changed), gives an empty password rather than an exception.
                    return string.Empty;
                }
                catch (CryptographicException)
                {
                    return string.Empty;
                }
            }
        }

        #endregion

        #region licence

        /// <summary>
        /// One licence object serves both LaunchAppLicenseInfo and GetLicenseInfo, so callers all
        /// see the same instance.
        /// </summary>
        private static readonly LicenseInfo FLicense = new LicenseInfo();

        /// <summary>
        /// The licence the program started with.
        /// </summary>
        public static LicenseInfo LaunchAppLicenseInfo
        {
            get { return FLicense; }
        }

        public static LicenseInfo GetLicenseInfo()
        {
            return FLicense;
        }

        /// <summary>
        /// A key is checked with the licence server, which is not here: every key is refused and
        /// the licence stays as it is.
        /// </summary>
        public static bool SetLicense(string aKeyCode, string aSiteMessage, string aKeyType)
        {
            // The arguments are not read; every call logs this warning and returns false.
            TLogMessage.SendWarning(LogCategory.TCONFIG, "The licence key was refused: no licence server can be reached.");
            return false;
        }

        #endregion
    }
}
