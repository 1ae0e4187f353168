/*
 * Works out which dictionary views, packages and system privileges a stored profile's login may
 * use, and records the result in a ConnectionPrivilege. FPrivChecks pairs each dictionary name
 * with a setter for one or more flags. GetPrivilege opens a session with OpenSession and runs one
 * bound IN-list query against ALL_OBJECTS for all object names and one query of SESSION_PRIVS. It
 * applies each check to the matching name set and parses the database version from V$VERSION. A
 * successful result is cached in FPrivileges and summarized as "Power User" or "Limited User" in
 * the profile's stored section.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The privileges of a profile's login, read from the dictionary: a view or package counts
    /// when ALL_OBJECTS lists it to the login, a system privilege when SESSION_PRIVS does.
    /// </summary>
    public static partial class TConnectionManager
    {
        /// <summary>
        /// Says which name set a check is tested against: object names found in ALL_OBJECTS, or
        /// privilege names granted in SESSION_PRIVS.
        /// </summary>
        private enum PrivKind { Object, System }

        /// <summary>
        /// One row of the privilege table: a name to look for and the flags to set from whether it
        /// was found.
        /// </summary>
        private sealed class PrivCheck
        {
            public readonly PrivKind Kind;
            public readonly string Name;
            /// <summary>
            /// Receives the privilege being filled and the found/not-found result. One setter may
            /// write several module flags, because the same view serves more than one module.
            /// </summary>
            public readonly Action<ConnectionPrivilege, bool> Set;

            public PrivCheck(PrivKind aKind, string aName, Action<ConnectionPrivilege, bool> aSet)
            {
                Kind = aKind;
                Name = aName;
                Set = aSet;
            }
        }

        /// <summary>
        /// Short constructors that keep the FPrivChecks table to one line per entry.
        /// </summary>
        private static PrivCheck Obj(string aName, Action<ConnectionPrivilege, bool> aSet)
        {
            return new PrivCheck(PrivKind.Object, aName, aSet);
        }

        private static PrivCheck Sys(string aName, Action<ConnectionPrivilege, bool> aSet)
        {
            return new PrivCheck(PrivKind.System, aName, aSet);
        }

        /// <summary>
        /// Object names are matched as ALL_OBJECTS lists them and system privileges as
        /// SESSION_PRIVS spells them. A new entry only needs a row here; GetPrivilege derives both
        /// queries from the table. Names appearing twice would simply set their flags twice with
        /// the same value.
        /// </summary>
        private static readonly PrivCheck[] FPrivChecks =
        {
            Sys("ALTER SESSION", (p, v) => p.PrivExec.AlterSession = v),
            Obj("DBMS_SQL", (p, v) => p.PrivExec.DBMSSql = p.PrivBaseline.DBMSSql = v),
            Obj("V_$SQLAREA", (p, v) => p.PrivExec.SqlArea = p.PrivInsp.SqlArea = p.PrivBaseline.VSQLArea = v),
            Obj("V_$SQL_PLAN_STATISTICS_ALL", (p, v) => p.PrivExec.SqlPlanStatisticsAll = v),
            Obj("V_$SQL_BIND_CAPTURE", (p, v) => p.PrivExec.ViewBindCapture = v),
            Obj("V_$SESSION", (p, v) => p.PrivExec.ViewSession = p.PrivInsp.ViewSession = p.PrivTraceSetup.ViewSession = v),
            Obj("V_$PROCESS", (p, v) => p.PrivTraceSetup.ViewProcess = v),
            Obj("V_$MYSTAT", (p, v) => p.PrivRunTime.MyStat = v),
            Obj("V_$STATNAME", (p, v) => p.PrivRunTime.StatName = v),
            Obj("V_$PARAMETER", (p, v) => p.PrivRunTime.Parameter = p.PrivBaseline.VSysParam = p.PrivAIM.Parameter = v),
            Sys("ALTER SYSTEM", (p, v) => p.PrivInsp.AlterSystem = p.PrivBaseline.AlterSystem = p.PrivOutline.AlterSystem = v),
            Obj("V_$OPEN_CURSOR", (p, v) => p.PrivInsp.OpenCursor = v),
            Obj("V_$SQL_PLAN", (p, v) => p.PrivInsp.SqlPlan = v),
            Obj("V_$SQLTEXT_WITH_NEWLINES", (p, v) => p.PrivInsp.SqlTextWithNewLines = p.PrivBaseline.VSysSqlTextWithNewLines = v),
            Sys("ADMINISTER SQL MANAGEMENT OBJECT", (p, v) => p.PrivBaseline.AdminSQLManObj = v),
            Sys("CREATE TABLE", (p, v) => p.PrivBaseline.CreateTable = v),
            Obj("DBA_DATA_FILES", (p, v) => p.PrivBaseline.DBADataFiles = v),
            Obj("DBA_SQL_PLAN_BASELINES", (p, v) => p.PrivBaseline.DBAPlanBaseline = v),
            Obj("DBMS_SPM", (p, v) => p.PrivBaseline.DBMSSPM = v),
            Obj("DBMS_XPLAN", (p, v) => p.PrivBaseline.DBMSXPLAN = v),
            Obj("DBA_SQL_MANAGEMENT_CONFIG", (p, v) => p.PrivBaseline.ManagementConfig = v),
            Sys("ALTER ANY OUTLINE", (p, v) => p.PrivOutline.AlterAnyOutline = v),
            Sys("CREATE ANY OUTLINE", (p, v) => p.PrivOutline.CreateAnyOutline = v),
            Sys("DROP ANY OUTLINE", (p, v) => p.PrivOutline.DropAnyOutline = v),
            Obj("OUTLN_PKG", (p, v) => p.PrivOutline.OutlnPkg = v),
            Obj("OL$", (p, v) => p.PrivOutline.SelectOl = p.PrivOutline.UpdateOl = v),
            Obj("OL$HINTS", (p, v) => p.PrivOutline.SelectOlHints = p.PrivOutline.UpdateOlHints = v),
            Obj("OL$NODES", (p, v) => p.PrivOutline.SelectOlNodes = p.PrivOutline.UpdateOlNodes = v),
            Obj("ALL_SQL_TRANSLATION_PROFILES", (p, v) => p.PrivSQLTranslation.AllSQLTranslationProfiles = v),
            Obj("ALL_SQL_TRANSLATIONS", (p, v) => p.PrivSQLTranslation.AllSQLTranslations = v),
            Sys("CREATE SQL TRANSLATION PROFILE", (p, v) => p.PrivSQLTranslation.CreateSQLTranslationProfile = v),
            Obj("DBMS_SQL_TRANSLATOR", (p, v) => p.PrivSQLTranslation.DBMSSQLTranslator = v),
            Obj("DBA_HIST_SQLSTAT", (p, v) => p.PrivUIA.AWRDBAHistSQLStat = v),
            Obj("DBA_HIST_SQL_SUMMARY", (p, v) => p.PrivUIA.AWRDBAHistSQLSummary = v),
            Obj("DBA_HIST_SQLTEXT", (p, v) => p.PrivUIA.AWRDBAHistSQLText = v),
            Obj("DBA_HIST_SNAPSHOT", (p, v) => p.PrivUIA.AWRDBAHistSnapshot = v),
            Obj("DBA_HIST_WR_CONTROL", (p, v) => p.PrivUIA.AWRDBAHistWRControl = v),
            Obj("PA_CTRL_PYRAMID_LEVELS", (p, v) => p.PrivUIA.PACtrlPyramidLevels = v),
            Obj("PA_DB_USER", (p, v) => p.PrivUIA.PADBUser = v),
            Obj("PA_INSTANCE", (p, v) => p.PrivUIA.PAInstance = v),
            Obj("PA_PROGRAM", (p, v) => p.PrivUIA.PAProgram = v),
            Obj("PASC_ACTION", (p, v) => p.PrivUIA.PASCAction = v),
            Obj("PASC_CLIENT_INFO", (p, v) => p.PrivUIA.PASCClientInfo = v),
            Obj("PASC_MODULE", (p, v) => p.PrivUIA.PASCModule = v),
            Obj("PASC_SQL_STAT_FACT", (p, v) => p.PrivUIA.PASCSQLStatFact = v),
            Obj("PASC_SQL_SYNTAX", (p, v) => p.PrivUIA.PASCSQLSyntax = v),
            Obj("PA_TIME", (p, v) => p.PrivUIA.PATime = v),
            Obj("V_$DATABASE", (p, v) => p.PrivAIM.Database = v),
            Obj("V_$INSTANCE", (p, v) => p.PrivAIM.Instance = v),
            Obj("NLS_DATABASE_PARAMETERS", (p, v) => p.PrivAIM.NLSDatabase = v),
            Obj("NLS_INSTANCE_PARAMETERS", (p, v) => p.PrivAIM.NLSInstance = v),
            Obj("NLS_SESSION_PARAMETERS", (p, v) => p.PrivAIM.NLSSession = v),
            Obj("V_$OPTION", (p, v) => p.PrivAIM.Option = v),
            Obj("PRODUCT_COMPONENT_VERSION", (p, v) => p.PrivAIM.ProductComponentVersion = v),
            Obj("V_$SGAINFO", (p, v) => p.PrivAIM.SGAInfo = v),
            Obj("V_$STATISTICS_LEVEL", (p, v) => p.PrivAIM.StatLevel = v),
        };

        /// <summary>
        /// Reads what the profile's login may use; false, with the logon or dictionary error in
        /// aMsg, when it can't be read.
        /// </summary>
        public static bool GetPrivilege(string aProfileString, out string aMsg, out ConnectionPrivilege aPrivilege)
        {
            // The out values are set first, so on any failure the caller gets an all-default
            // ConnectionPrivilege and a message rather than unassigned values.
            aMsg = string.Empty;
            aPrivilege = new ConnectionPrivilege();
            string schema;
            OracleConnection connection;
            // OpenSession also records the profile as connected and raises OnConnected, so
            // checking privileges counts as a logon for this run.
            if (OpenSession(aProfileString, out schema, out connection, out aMsg) != DONE)
                return false;
            try
            {
                // The connection is disposed when the block ends, whether the queries succeed or
                // throw.
                using (connection)
                {
                    List<string> objectNames = new List<string>();
                    foreach (PrivCheck check in FPrivChecks)
                        if (check.Kind == PrivKind.Object)
                            objectNames.Add(check.Name);
                    // Builds one bind variable per object name. With three names the text ends "IN
                    // (:p0, :p1, :p2)", and Names binds p0 to p2 to the names in the same order.
                    HashSet<string> objects = Names(connection, "SELECT OBJECT_NAME FROM ALL_OBJECTS WHERE OBJECT_NAME IN (:p"
                        + string.Join(", :p", System.Linq.Enumerable.Range(0, objectNames.Count)) + ")", objectNames);
                    // Only privileges active in this session are listed, including those granted
                    // through enabled roles.
                    HashSet<string> privileges = Names(connection, "SELECT PRIVILEGE FROM SESSION_PRIVS", new List<string>());
                    foreach (PrivCheck check in FPrivChecks)
                        check.Set(aPrivilege, (check.Kind == PrivKind.Object ? objects : privileges).Contains(check.Name));
                    using (OracleCommand command = new OracleCommand("SELECT BANNER FROM SYS.V_$VERSION", connection))
                    {
                        // Takes the first "digits.digits" in the banner. A banner containing
                        // "Release 19.0.0.0.0" gives Version 19 and SubVersion 0; if there is no
                        // match, both keep their defaults.
                        Match version = Regex.Match(Convert.ToString(command.ExecuteScalar()), @"(\d+)\.(\d+)");
                        if (version.Success)
                        {
                            aPrivilege.PrivAllModules.Version = int.Parse(version.Groups[1].Value);
                            aPrivilege.PrivAllModules.SubVersion = int.Parse(version.Groups[2].Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any query failure is logged and returned in aMsg; nothing is cached or written
                // to the store in that case.
                TLogMessage.SendException(LogCategory.CONLog, ex);
                aMsg = ex.Message;
                return false;
            }
            // The cache and the store file are updated under the same lock the profile store uses,
            // so a concurrent write of CONNPOOL.INI cannot interleave with this one.
            lock (FLock)
            {
                FPrivileges[aProfileString] = aPrivilege;
                var sections = ReadStore();
                Dictionary<string, string> section = FindSection(sections, aProfileString);
                if (section != null)
                {
                    // The section is only rewritten when the profile is stored; a profile that
                    // exists only as QAIT_Profile gets a cached result but no written summary.
                    section["Privileges"] = IsPowerUser(aPrivilege) ? "Power User" : "Limited User";
                    WriteStore(sections);
                }
            }
            return true;
        }

        /// <summary>
        /// A power user may use what Optimize SQL needs: run statements on the server, read their
        /// run-time statistics and the session's SQL.
        /// </summary>
        private static bool IsPowerUser(ConnectionPrivilege aPrivilege)
        {
            // All seven flags must be true; any single missing view or privilege makes the login a
            // limited user.
            return aPrivilege.PrivExec.AlterSession && aPrivilege.PrivExec.DBMSSql && aPrivilege.PrivExec.SqlArea
                && aPrivilege.PrivExec.ViewSession && aPrivilege.PrivRunTime.MyStat && aPrivilege.PrivRunTime.StatName
                && aPrivilege.PrivRunTime.Parameter;
        }

        private static HashSet<string> Names(OracleConnection aConnection, string aSQL, List<string> aValues)
        {
            // Case-insensitive, so a name returned in a different case still matches the
            // upper-case names in FPrivChecks.
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (OracleCommand command = new OracleCommand(aSQL, aConnection))
            {
                // Parameter names p0, p1… must match the ":p" placeholders built by the caller, in
                // the same order as aValues.
                for (int i = 0; i < aValues.Count; i++)
                    command.Parameters.AddWithValue("p" + i, aValues[i]);
                using (OracleDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        names.Add(Convert.ToString(reader.GetValue(0)));
            }
            return names;
        }
    }
}
