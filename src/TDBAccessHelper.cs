/*
 * Gives the rest of the program Oracle access for one connection profile. Catalog and helper
 * queries go through ExecSQLAndReturnAllData on a general session. Paged browsing, column and
 * row-count lookups and single statements use a second browser session. Both sessions come from
 * TConnectionManager by way of OracleConnection_RequestAndOpen. Server version, login user, user
 * lists, session parameters and the outline-privilege flag are fetched on first read and cached,
 * and InitVariables resets them to their -1, empty or null sentinels when the profile changes.
 * When an error message contains ORA-01017 the failing connection is renamed with that prefix, and
 * most helpers then skip it and return early or empty; GetTableData keeps FDataReader and FCommand
 * open between calls to hand out 50 rows at a time until CloseDataReader ends the read.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Devart.Data.Oracle;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DebugLog;
using DebugLog = Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Dispose rolls back and closes any open general or browser session and drops the cached
    /// tables.
    /// </summary>
    public class TDBAccessHelper : IDisposable
    {
        /// <summary>
        /// Static, so every instance shares it; DatabasePatchInfo returns it as stored.
        /// </summary>
        private static string FDatabasePatchInfo = "";
        private string FConnProfileStr;
        /// <summary>
        /// Server major and minor versions; -1 means not yet read, and the properties below call
        /// GetVersion on any read that still sees -1.
        /// </summary>
        private int FOraSvrMajorVersion;
        private int FOraSvrMinorVersion;
        /// <summary>
        /// Cached login user for CurrentSchema, where an empty string means not fetched yet. It is
        /// a separate field from FCurrentSchema, which only receives the schema handed back when a
        /// session is requested.
        /// </summary>
        private string FCurrentSechema;
        /// <summary>
        /// When non-empty, ExecSQLAndReturnAllData and GetTableData switch the session's current
        /// schema to it before running their query.
        /// </summary>
        private string FExecuteUsingSchema;
        /// <summary>
        /// Lazily filled user lists, FSchemas from ALL_USERS and FSchemasCDB from CDB_USERS; null
        /// means the next read runs the query.
        /// </summary>
        private DataTable FSchemas;
        private DataTable FSchemasCDB;
        /// <summary>
        /// Cached session-modifiable parameters and their valid values, filled on the first read of
        /// the matching property.
        /// </summary>
        private DataTable FParameters;
        private DataTable FParameterValidValues;
        /// <summary>
        /// Tri-state cache for UserHasOutlinePrivilege: -1 unknown, 0 missing, 1 granted.
        /// </summary>
        private int FUserHasOutlinePrivilege;
        private bool disposed;
        /// <summary>
        /// Statement last passed to GetTableData; Columns and RowCount wrap it as a subquery.
        /// </summary>
        private string SQLStmt = string.Empty;
        /// <summary>
        /// Receives, by ref, the schema reported by TConnectionManager each time a session is
        /// requested, and is reset to empty at the start of each request.
        /// </summary>
        private string FCurrentSchema = string.Empty;

        /// <summary>
        /// Upper bound on the rows one GetTableData call appends to the target table.
        /// </summary>
        private const int C_FETCH_ROWS = 50;

        /// <summary>
        /// Session for catalog and helper queries run by ExecSQLAndReturnAllData. Keeping it apart
        /// from FBrowserConn lets a paged read stay open on the browser session while these queries
        /// run.
        /// </summary>
        protected OracleConnection FGeneralConn;

        /// <summary>
        /// Quote characters for identifiers (double) and string literals (single), used by
        /// QuoteString, IsQuoted and the escaping helpers.
        /// </summary>
        public const string DoubleQuote = @"""";

        public const string SingleQuote = @"'";

        /// <summary>
        /// Bind variables set by callers; AddBindVars attaches them in Columns, RowCount, both
        /// ExecuteNonQuery overloads and readers opened through FCommand.
        /// </summary>
        public List<TBindVar> FBindVars;

        #region Constructor

        /// <summary>
        /// InitVariables runs first because it resets FConnProfileStr to an empty string. Assigning
        /// the field directly afterwards keeps the given profile and skips the cache clearing that
        /// the property setter would do.
        /// </summary>
        public TDBAccessHelper(String aConnProfileStr)
        {
            this.InitVariables();
            this.FConnProfileStr = aConnProfileStr;
        }

        /// <summary>
        /// Returns 0 when the profile can be used and any other value otherwise. A single profile
        /// whose stored user name and password fail validation gets a chance to be fixed through
        /// frmSelectConnectionSchema. The dialog is shown only when its constructor reports true
        /// through the out argument, and only an OK answer turns the result into 0. Lists of any
        /// other length, including an empty one, go straight to TConnectionManager.
        /// </summary>
        public static int IsConnectionProfileValid(String[] aList, TBaseCommon.ProductModule aCaller, bool aAllowChangeConnection, bool aAllowChangeSchema)
        {
            int result = -1;
            if (aList.Length == 1)
            {
                if (!TConnectionManager.IsValidConnectionUserNameAndPassword(aList[0], aCaller))
                {
                    bool Result = false;
                    using (frmSelectConnectionSchema form = new frmSelectConnectionSchema(aList[0], aAllowChangeConnection, aAllowChangeSchema, out Result, aCaller))
                    {
                        if (Result && form.ShowDialog() == DialogResult.OK)
                        {
                            result = 0;
                        }
                    }
                }
                else
                {
                    result = 0;
                }
            }
            else
            {
                result = TConnectionManager.IsConnectionProfileValid(aList, aCaller);
            }
            return result;
        }
        #endregion

        #region variabe and property

        /// <summary>
        /// Read lazily through GetVersion. If the banner query returns no rows or the banner has no
        /// dot, the value stays -1 and every later read queries again. A banner whose leading part
        /// does not parse caches 0 instead.
        /// </summary>
        public int OraSvrMajorVersion
        {
            get
            {
                if (this.FOraSvrMajorVersion == -1)
                {
                    this.GetVersion();
                }
                return FOraSvrMajorVersion;
            }
        }
        /// <summary>
        /// Filled together with the major version by the same GetVersion call.
        /// </summary>
        public int OraSvrMinorVersion
        {
            get
            {
                if (this.FOraSvrMinorVersion == -1)
                {
                    this.GetVersion();
                }
                return FOraSvrMinorVersion;
            }
        }

        /// <summary>
        /// InitVariables leaves FConnProfileStr as an empty string rather than null. The clearing
        /// branch below therefore runs on every assignment after construction and is skipped only
        /// after Dispose has nulled the field.
        /// </summary>
        public String ConnProfileStr
        {
            get
            {
                return FConnProfileStr;
            }
            // A new profile drops the cached schema tables and both session references and resets
            // every sentinel. The next property read or query then requests fresh sessions for the
            // new profile.
            set
            {
                if (this.FConnProfileStr != null)
                {
                    if (this.FSchemas != null)
                    {
                        // Checks again inside the lock, because another thread may have cleared
                        // the table between the outer test and taking the lock.
                        lock (this.FSchemas)
                        {
                            if (this.FSchemas != null)
                            {
                                this.FSchemas.Clear();
                                this.FSchemas = null;
                                this.FCurrentSchema = null;
                            }
                        }
                    }
                    if (this.FSchemasCDB != null)
                    {
                        lock (this.FSchemasCDB)
                        {
                            if (this.FSchemasCDB != null)
                            {
                                this.FSchemasCDB.Clear();
                                this.FSchemasCDB = null;
                            }
                        }
                    }
                    // Only the references are cleared, so ExecSQLAndReturnAllData and the browser
                    // helpers request new sessions on their next call.
                    this.FGeneralConn = null;
                    this.FBrowserConn = null;
                    this.InitVariables();
                }
                this.FConnProfileStr = value;
            }
        }

        /// <summary>
        /// Queries USER once and caches it. An empty result keeps the field empty, so the query
        /// runs again on the next read.
        /// </summary>
        public String CurrentSchema
        {
            get
            {
                if (this.FCurrentSechema == "")
                {
                    this.FCurrentSechema = this.GetCurrentSchema();
                }
                return this.FCurrentSechema;
            }
        }
        /// <summary>
        /// The getter returns the stored schema. As a side effect it turns a null FCurrentSechema,
        /// as left by Dispose, back into the empty string, so CurrentSchema will fetch it again.
        /// </summary>
        public String ExecuteUsingSchema
        {
            get
            {
                if (this.FCurrentSechema == null)
                    this.FCurrentSechema = String.Empty;
                return this.FExecuteUsingSchema;
            }
            // Plain assignment; the new value takes effect at the next ExecSQLAndReturnAllData
            // call or at the first page of a new GetTableData read.
            set
            {
                if (this.FExecuteUsingSchema != value)
                {
                    this.FExecuteUsingSchema = value;
                }
            }
        }

        /// <summary>
        /// The first read runs GetUsers against ALL_USERS, which may itself query CurrentSchema
        /// first. The table is then reused until the profile changes.
        /// </summary>
        public DataTable Schemas
        {
            get
            {
                if (this.FSchemas == null)
                {
                    FSchemas = this.GetUsers("SYS.ALL_USERS");
                }
                return this.FSchemas;
            }
        }

        /// <summary>
        /// On servers with major version 12 or higher the CDB_USERS list is preferred, but an empty
        /// result falls back to Schemas. The empty table stays cached, so later reads skip the
        /// query and fall back at once. Older servers always use Schemas. A query error from
        /// CDB_USERS reaches the caller.
        /// </summary>
        public DataTable SchemasFromContainers
        {
            get
            {
                if (this.OraSvrMajorVersion >= 12)
                {
                    if (this.FSchemasCDB == null)
                    {
                        this.FSchemasCDB = this.GetUsers("SYS.CDB_USERS");
                    }
                    if (this.FSchemasCDB.Rows.Count > 0)
                    {
                        return this.FSchemasCDB;
                    }
                    return this.Schemas;
                }
                else
                {
                    return this.Schemas;
                }
            }
        }
        #endregion

        #region dispose method

        /// <summary>
        /// Standard dispose pattern: managed cleanup runs once, and finalization is then
        /// suppressed.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only the disposing path releases anything. Each session that is not Closed is rolled
        /// back, which discards uncommitted work, then closed and dereferenced; a Closed session
        /// keeps its reference. The browser session is handled first, so an exception there skips
        /// the general one. Exceptions are logged and swallowed, and disposed is set even then, so
        /// a second call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    try
                    {
                        this.FConnProfileStr = null;
                        this.FExecuteUsingSchema = null;
                        this.FCurrentSechema = null;
                        this.FSchemas = null;
                        this.FSchemasCDB = null;
                        this.FParameters = null;
                        this.FParameterValidValues = null;

                        if (this.FBrowserConn != null)
                        {
                            if (this.FBrowserConn.State != ConnectionState.Closed)
                            {
                                this.FBrowserConn.Rollback();
                                this.FBrowserConn.Close();
                                this.FBrowserConn = null;
                            }
                        }
                        if (this.FGeneralConn != null) 
                        {
                            if (this.FGeneralConn.State != ConnectionState.Closed)
                            {
                                this.FGeneralConn.Rollback();
                                this.FGeneralConn.Close();
                                this.FGeneralConn = null;
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        TLogMessage.SendLog(DebugLog.LogCategory.TraceInfo, "Exception in TDBAccessHelper.Dispose");
                        TLogMessage.SendLog(DebugLog.LogCategory.TraceInfo, Ex.Message);
                    }
                }
            }
            this.disposed = true;
        }
        #endregion

        /// <summary>
        /// Resets every lazily computed value to its not-loaded sentinel: -1 for the version parts
        /// and the outline flag, an empty string for the profile and schema names, null for the
        /// cached tables. Sessions, SQLStmt and FCurrentSchema are left as they are.
        /// </summary>
        private void InitVariables()
        {
            FConnProfileStr = "";
            FOraSvrMajorVersion = -1;
            FOraSvrMinorVersion = -1;
            FCurrentSechema = "";
            FExecuteUsingSchema = "";
            FSchemas = null;
            FSchemasCDB = null;
            FParameters = null;
            FParameterValidValues = null;
            FUserHasOutlinePrivilege = -1;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and maps null to
        /// empty. Example: a'b becomes a''b, giving 'a''b' once the template adds the outer quotes.
        /// LIKE wildcards such as % and _ are not touched.
        /// </summary>
        private static string EscapeLiteral(string aValue)
        {
            return (aValue ?? string.Empty).Replace(SingleQuote, SingleQuote + SingleQuote);
        }

        private void ExtractVersionNumber(String aVersion, out int aMajorVersion, out int aMinorVersion)
        {
            String[] lList = null;

            aMajorVersion = -1;
            aMinorVersion = -1;

            lList = aVersion.Split(new char[] { '.' }, 2);
            if (lList.Length == 2)
            {
                char[] lNewChars = lList[0].ToCharArray();
                String lTemp = "";
                foreach (char c in lNewChars)
                {
                    // A space empties the accumulator, so only the characters after the last space
                    // survive. A trailing space leaves it empty, and the parse then fails.
                    lTemp = (c != ' ') ? lTemp + c.ToString() : "";
                }

                if (int.TryParse(lTemp, out aMajorVersion))
                {
                    lList = lList[1].Split(new char[] { '.' });
                    if (lList.Length > 0)
                    {
                        // A non-numeric minor piece makes TryParse store 0.
                        int.TryParse(lList[0], out aMinorVersion);
                    }
                }
            }

        }
        /// <summary>
        /// Reads only the first BANNER row of SYS.V_$VERSION and writes straight into the cached
        /// version fields; an empty result leaves them at -1. The session needs read access to that
        /// view, and query errors reach the caller.
        /// </summary>
        private void GetVersion()
        {
            DataTable dtbOraVersion = null;

            dtbOraVersion = this.ExecSQLAndReturnAllData("select /*+ RULE */ BANNER \n" +
                                                         "  from SYS.V_$VERSION\n" +
                                                         " where rownum = 1");
            if (dtbOraVersion.Rows.Count > 0)
                ExtractVersionNumber(dtbOraVersion.Rows[0]["BANNER"].ToString(), out FOraSvrMajorVersion, out FOraSvrMinorVersion);
        }

        /// <summary>
        /// Asks the server for the session user through SYS.DUAL; returns an empty string when no
        /// row comes back.
        /// </summary>
        private String GetCurrentSchema()
        {
            DataTable lDataTable = ExecSQLAndReturnAllData("select /*+ RULE */ USER from SYS.DUAL");
            if(lDataTable.Rows.Count > 0)
            {
                return lDataTable.Rows[0]["USER"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Lists distinct user names from the given view, which is inserted into the SQL as is,
        /// under the column name ParsingUser. The decode sort key is '1' for the current schema and
        /// '2' plus the name for any other user, so the current user comes first and the rest
        /// follow by name. Example: with users B and A and current user B, the keys are '1' and
        /// '2A', so B sorts before A.
        /// </summary>
        private DataTable GetUsers(String view)
        {
            string sqlText = string.Format("select /*+ RULE */ distinct USERNAME as ParsingUser from {0} " +
                "order by decode(USERNAME, '{1}','1','2'||USERNAME)", view, EscapeLiteral(this.CurrentSchema));
            return this.ExecSQLAndReturnAllData(sqlText);
        }

        /// <summary>
        /// Delegates to TConnectionManager with this helper's profile as a one-element list.
        /// </summary>
        public bool CheckConnection()
        {
            return TConnectionManager.FormCheckProfile(new String[] { this.ConnProfileStr });
        }

        /// <summary>
        /// Returns a ConnectionPrivilege typed as object, or null. An invalid profile yields null
        /// silently, while a failed privilege lookup first shows the manager's message in an error
        /// box.
        /// </summary>
        public Object GetDatabasePrivilege()
        {
            String lMsg = "";
            ConnectionPrivilege lPrivilege = new ConnectionPrivilege();
            if (TConnectionManager.IsConnectionProfileValid(new String[] { this.FConnProfileStr }, TBaseCommon.ProductModule.SQLTuner) == 0)
            {
                //Get the connection privilege
                if (!TConnectionManager.GetPrivilege(this.FConnProfileStr, out lMsg, out lPrivilege))
                {
                    ShowMessage.Error(lMsg, MessageBoxButtons.OK);
                    return null;
                }
                return lPrivilege;
            }
            return null;
        }

        /// <summary>
        /// Same as the parameterless overload, but checks the given profile instead of
        /// ConnProfileStr, so another connection can be queried without changing this helper.
        /// </summary>
        public Object GetDatabasePrivilege(string aProfile)
        {
            String lMsg = "";
            ConnectionPrivilege lPrivilege = new ConnectionPrivilege();
            if (TConnectionManager.IsConnectionProfileValid(new String[] { aProfile }, TBaseCommon.ProductModule.SQLTuner) == 0)
            {
                //Get the connection privilege
                if (!TConnectionManager.GetPrivilege(aProfile, out lMsg, out lPrivilege))
                {
                    ShowMessage.Error(lMsg, MessageBoxButtons.OK);
                    return null;
                }
                return lPrivilege;
            }
            return null;
        }

        /// <summary>
        /// Returns owner, name, type and status for every function in the schema. A UNION adds the
        /// non-SYS functions, procedures, triggers, views, materialized views and packages those
        /// functions reference, with a scalar subquery supplying each referenced object's status.
        /// UNION drops rows that appear in both halves. Both {0} placeholders get the same escaped
        /// schema name, which must match the stored owner exactly.
        /// </summary>
        public DataTable SearchFunctionDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'FUNCTION' " +
                "and OWNER = '{0}'  \n" +
                "union      \n"+
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type = 'FUNCTION'        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }

        /// <summary>
        /// Same two-part query as the function search, keyed on MATERIALIZED VIEW both for the
        /// owned objects and for the dependency source type.
        /// </summary>
        public DataTable SearchMaterializedViewDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where OBJECT_TYPE = 'MATERIALIZED VIEW' " +
                "and OWNER = '{0}'  \n" +
                "union      \n" +
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type = 'MATERIALIZED VIEW'        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }

        /// <summary>
        /// Package variant: both halves cover PACKAGE and PACKAGE BODY, so a package with a body
        /// can add two owned rows plus the dependencies of either part.
        /// </summary>
        public DataTable SearchPackageDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where  OBJECT_TYPE in ('PACKAGE','PACKAGE BODY') " +
                "and OWNER = '{0}'  \n" +
                "union      \n" +
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type in ('PACKAGE','PACKAGE BODY')        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }

        /// <summary>
        /// Procedure variant. The list of referenced types matches the other variants, so a
        /// procedure's calls to functions or packages owned by anyone other than SYS appear with
        /// their status.
        /// </summary>
        public DataTable SearchProcDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'PROCEDURE' " +
                "and OWNER = '{0}'  \n" +
                "union      \n" +
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type = 'PROCEDURE'        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }

        /// <summary>
        /// Trigger variant. The views, packages and other listed object types a trigger references,
        /// in any schema other than SYS, appear next to the schema's own triggers.
        /// </summary>
        public DataTable SearchTriggerDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TRIGGER' " +
                "and OWNER = '{0}'  \n" +
                "union      \n" +
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type = 'TRIGGER'        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }


        /// <summary>
        /// View variant. Because the referenced types include VIEW, a view built on another view
        /// lists that view; base tables are not in the type list and do not appear.
        /// </summary>
        public DataTable SearchViewDependencyObjects(string aSchema)
        {
            string sqlText = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS " +
                "from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'VIEW' " +
                "and OWNER = '{0}'  \n" +
                "union      \n" +
                "select b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n" +
                "(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \n" +
                "from sys.all_dependencies b   \n" +
                "where b.owner = '{0}'      \n" +
                "and b.type = 'VIEW'        \n" +
                "and b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACKAGE BODY')        \n" +
                "and b.referenced_owner <> 'SYS'    \n";

            return this.ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aSchema)));
        }


        /// <summary>
        /// Returns the NAME column of objects of the given type owned by aOwner whose name matches
        /// aFilterCondition as a LIKE pattern, so % and _ act as wildcards; quotes are escaped but
        /// wildcards are not. For source-based types, LINE=1 keeps one ALL_SOURCE row per unit
        /// instead of one per source line. An enum value without a case leaves the SQL empty and
        /// returns null.
        /// </summary>
        public DataTable SearchObjects(TScannableObjectTypes aType, string aOwner, string aFilterCondition)
        {
            string sqlText = "";
            switch (aType)
            {
                case TScannableObjectTypes.Function:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and NAME like '{0}' and " +
                        "OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.MaterializedView:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where  NAME like '{0}' and " +
                        "OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Package:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and " +
                        "OWNER = '{1}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Procedure:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and " +
                        "OWNER = '{1}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Trigger:
                    sqlText =
                        "select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where TRIGGER_NAME like '{0}' and " +
                        "OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.View:
                    sqlText =
                        "select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where VIEW_NAME like '{0}' and " +
                        "OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
                    break;
            }//case

            if (sqlText != "")
            {
                // Placeholders: {0} is the filter pattern, {1} the owner and {2} the current
                // schema used by the decode sort.
                String fullsql = String.Format(sqlText, EscapeLiteral(aFilterCondition), EscapeLiteral(aOwner), EscapeLiteral(CurrentSchema));
                return ExecSQLAndReturnAllData(fullsql);
            }
            return null;
        }//function

        /// <summary>
        /// Unfiltered overload. It uses the same views per type and also returns null for an
        /// unknown type, but only the owner and the current schema are filled in.
        /// </summary>
        public DataTable SearchObjects(TScannableObjectTypes aType, string aOwner)
        {
            string sqlText = "";
            switch (aType)
            {
                case TScannableObjectTypes.Function:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and " +
                        "OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.MaterializedView:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Package:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and " +
                        "OWNER = '{0}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Procedure:
                    sqlText =
                        "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and " +
                        "OWNER = '{0}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.Trigger:
                    sqlText = "select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where " +
                        "OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
                case TScannableObjectTypes.View:
                    sqlText = "select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where " +
                        "OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
                    break;
            }//case

            if (sqlText != "")
            {
                String fullsql = String.Format(sqlText, EscapeLiteral(aOwner), EscapeLiteral(CurrentSchema));
                return ExecSQLAndReturnAllData(fullsql);
            }
            return null;
        }//function

        /// <summary>
        /// Returns OBJECT_NAME, OBJECT_TYPE and STATUS from ALL_OBJECTS for one type and owner;
        /// packages include their bodies. The where clause is chosen first and the order clause
        /// appended before String.Format fills {0} with the owner and {1} with the current schema.
        /// Unknown types return null without running a query.
        /// </summary>
        public DataTable SearchObjectsForNameTypeStatus(TScannableObjectTypes aType, string aOwner)
        {
            string sqlText = " select /*+ RULE */ OBJECT_NAME, OBJECT_TYPE, STATUS from SYS.ALL_OBJECTS ";
            string whereText = null;

            switch (aType)
            {
                case TScannableObjectTypes.Function:
                    whereText = " where object_type = 'FUNCTION' and " +
                        "OWNER = '{0}' ";
                    break;
                case TScannableObjectTypes.MaterializedView:
                    whereText = " where object_type = 'MATERIALIZED VIEW' and OWNER = '{0}' ";
                    break;
                case TScannableObjectTypes.Package:
                    whereText = " where object_type in ('PACKAGE', 'PACKAGE BODY') " +
                        " and OWNER = '{0}' ";
                    break;
                case TScannableObjectTypes.Procedure:
                    whereText = " where object_type = 'PROCEDURE' " +
                        "and OWNER = '{0}' ";
                    break;
                case TScannableObjectTypes.Trigger:
                    whereText = " where object_type = 'TRIGGER' and OWNER = '{0}' ";
                    break;
                case TScannableObjectTypes.View: 
                    whereText = " where object_type = 'VIEW' and " +
                        "OWNER = '{0}' ";
                    break;
            }//case

            if (!String.IsNullOrEmpty(whereText))
            {
                sqlText += whereText + " order by decode(OWNER, '{1}','1','2'||OWNER) ";
                return ExecSQLAndReturnAllData(String.Format(sqlText, EscapeLiteral(aOwner), EscapeLiteral(CurrentSchema)));
            }

            return null;
        }//function

        /// <summary>
        /// Parameters the session may change, with name, type and current value. The query runs
        /// once per profile and the table is reused afterwards. It reads SYS.V_$PARAMETER, so an
        /// access error reaches the caller on the first read.
        /// </summary>
        public DataTable Parameters
        {
            get
            {
                string sqlText = "select name, type, value from SYS.V_$PARAMETER where ISSES_MODIFIABLE = 'TRUE'";
                if (this.FParameters == null)
                {
                    FParameters = ExecSQLAndReturnAllData(sqlText);
                }
                return this.FParameters;
            }
        }

        /// <summary>
        /// All rows of SYS.V_$PARAMETER_VALID_VALUES, fetched once and cached in the same way as
        /// Parameters.
        /// </summary>
        public DataTable ParameterValidValues
        {
            get
            {
                string sqlText = "select * from SYS.V_$PARAMETER_VALID_VALUES";
                if (this.FParameterValidValues == null)
                {
                    FParameterValidValues = ExecSQLAndReturnAllData(sqlText);
                }
                return this.FParameterValidValues;
            }
        }

        /// <summary>
        /// Tests read access by selecting from the named object with a predicate that is always
        /// false, so no rows are fetched; any exception counts as no privilege. aTabName goes into
        /// the SQL unescaped and may carry an owner prefix.
        /// </summary>
        public bool HasPrivilege(string aTabName)
        {
            bool result=false;
            try
            {
                this.ExecSQLAndReturnAllData(
                    string.Format("select 1 from {0} where 1 <> 1", aTabName));
                result = true;
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Looks up the upper-cased name in OUTLN.OL$ and returns true when at least one row
        /// matches. aOutlineName must not be null, and the session needs read access to that table.
        /// </summary>
        public bool IsOutlineNameUsed(string aOutlineName)
        {
            string lSQL = "SELECT /*+ rule */ 'YES' FROM OUTLN.OL$ WHERE OL_NAME = '{0}'";
            return (this.ExecSQLAndReturnAllData(String.Format(lSQL, EscapeLiteral(aOutlineName.ToUpper()))).Rows.Count > 0);
        }

        /// <summary>
        /// Every read first checks that the profile is set, connected and has retrievable
        /// privileges; if not, it returns false without touching the cache. Otherwise the answer is
        /// worked out once. If USER_SYS_PRIVS lacks CREATE ANY OUTLINE, it tries to grant the
        /// outline privileges to the current schema with errors suppressed, then checks again. The
        /// cached 0 or 1 lasts until InitVariables runs.
        /// </summary>
        public bool UserHasOutlinePrivilege
        {
            get
            {
                ConnectionPrivilege privilege = new ConnectionPrivilege();
                String options;
                if (String.IsNullOrEmpty(this.ConnProfileStr) ||
                    (TConnectionManager.IsConnected(new String[] { this.ConnProfileStr }) != 0) ||
                    !TConnectionManager.GetPrivilege(this.ConnProfileStr, out options, out privilege))
                    return false;

                if (FUserHasOutlinePrivilege == -1)
                {
                    // Set to 0 before querying, so an exception from the queries leaves the cache
                    // at 'missing' rather than 'unknown', and later reads return false.
                    FUserHasOutlinePrivilege = 0;
                    String sqlPrivTmp = @"select /*+ rule */ 'Yes' from SYS.USER_SYS_PRIVS where privilege = 'CREATE ANY OUTLINE'";
                    String sqlTmp = @"GRANT CREATE ANY OUTLINE,ALTER ANY OUTLINE,DROP ANY OUTLINE TO {0}";
                    DataTable dtb = ExecSQLAndReturnAllData(sqlPrivTmp);
                    this.FUserHasOutlinePrivilege = (dtb.Rows.Count < 1) ? 0 : 1;
                    if (this.FUserHasOutlinePrivilege == 0)
                    {
                        bool Succeed;
                        // Runs on the browser session with semicolon trimming, no message box and
                        // no throw. The outcome is judged only by the second privilege query, not
                        // by Succeed. The GRANT is not undone by the rollback that ExecuteNonQuery
                        // ends with, because Oracle commits DDL on its own.
                        ExecuteNonQuery(String.Format(sqlTmp, CurrentSchema), true, out Succeed, true, false);
                        dtb = ExecSQLAndReturnAllData(sqlPrivTmp);
                        this.FUserHasOutlinePrivilege = (dtb.Rows.Count < 1) ? 0 : 1;
                    }
                }
                return this.FUserHasOutlinePrivilege > 0;
            }
        }

        /// <summary>
        /// Session for browsing and statement execution. The ExecuteNonQuery overloads close and
        /// null it after a successful statement. Readers from ExecuteReader close it when the
        /// reader closes, but the reference stays and the session is reopened on next use.
        /// </summary>
        private OracleConnection FBrowserConn;
        /// <summary>
        /// Schema of SQLStmt as read by Columns; returned as is once set.
        /// </summary>
        private DataColumnCollection columnsValue;
        /// <summary>
        /// Column metadata for SQLStmt without fetching rows. The statement is wrapped by
        /// ConstructGetColumnsDataStatement, bind variables are attached, and FillSchema reads the
        /// source schema. A browser session is requested if none exists. Errors are shown in a
        /// message box, and the property then returns whatever is cached, possibly null.
        /// </summary>
        public DataColumnCollection Columns
        {
            get
            {
                try
                {
                    if (columnsValue != null)
                    {
                        return columnsValue;
                    }
                    else
                    {
                        if (this.FBrowserConn == null)
                        {
                            OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FBrowserConn);
                        }
                        if (this.FBrowserConn != null)
                        {
                            OracleDataAdapter oda = new OracleDataAdapter();
                            oda.SelectCommand = new OracleCommand(ConstructGetColumnsDataStatement(), this.FBrowserConn);

                            // Manual commit mode, so the Rollback after FillSchema undoes anything
                            // the statement may have changed.
                            this.FBrowserConn.AutoCommit = false;
                            if (this.FBindVars != null)
                            {
                                AddBindVars(oda.SelectCommand, this.FBindVars);
                            }
                            DataTable schema = new DataTable();
                            // Invariant culture keeps the schema table's comparisons and
                            // formatting independent of the user's locale.
                            schema.Locale = CultureInfo.InvariantCulture;
                            oda.FillSchema(schema, SchemaType.Source);
                            columnsValue = schema.Columns;

                            this.FBrowserConn.Rollback();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
                }
                return columnsValue;
            }
        }

        /// <summary>
        /// Example: SQLStmt 'select a from t' becomes 'SELECT * FROM (select a from t) WHERE 1=2',
        /// which returns the columns with no rows.
        /// </summary>
        private string ConstructGetColumnsDataStatement()
        {
            return string.Format("SELECT * FROM ({0}) WHERE 1=2", SQLStmt);
        }

        /// <summary>
        /// Opens the connection if needed, loads aCmdText into aCommand and returns a reader that
        /// closes the connection when it is closed. Bind variables are attached only when aCommand
        /// is the paged FCommand, and then the session must pass IsConnectionAlive or null is
        /// returned. Null also comes back for a connection already named with the ORA-01017 marker.
        /// On failure the connection is closed, marked if the message contains ORA-01017, and a new
        /// plain Exception carrying only the message is thrown.
        /// </summary>
        public OracleDataReader ExecuteReader(OracleConnection aConnection, ref OracleCommand aCommand, string aCmdText)
        {
            try
            {
                // Connections marked after an earlier ORA-01017 error are not tried again.
                if (aConnection.Name.StartsWith("ORA-01017"))
                    return null;

                if (aConnection.State != ConnectionState.Open)
                    aConnection.Open();

                aCommand.Connection = aConnection;
                aCommand.CommandText = aCmdText;
                aCommand.CommandType = CommandType.Text;

                OracleDataReader result;
                // A reference comparison with the FCommand field. Only GetTableData passes that
                // command, so catalog queries from ExecSQLAndReturnAllData run without bind
                // variables.
                if ((this.FBindVars != null) && (aCommand == FCommand))
                {
                    if (IsConnectionAlive(aConnection))
                    {
                        aConnection.AutoCommit = false;

                        AddBindVars(aCommand, this.FBindVars);
                        result = aCommand.ExecuteReader(CommandBehavior.CloseConnection);

                        // Issued right after the reader opens, in manual commit mode, so no change
                        // made by the statement is kept.
                        aConnection.Rollback();
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                    result = aCommand.ExecuteReader(CommandBehavior.CloseConnection);

                return result;
            }
            catch (Exception E)
            {
                aConnection.Close();
                if ((E.Message.Contains("ORA-01017")) && (aConnection != null))
                {
                    // The name becomes the marker followed by a random number; later checks test
                    // only the StartsWith prefix.
                    Random rnd = new Random();
                    aConnection.Name = "ORA-01017" + rnd.Next().ToString();
                }
                throw new Exception(E.Message);
            }
        }

        /// <summary>
        /// -1 until the first successful count. The last value is returned again when a later count
        /// fails or SQLStmt is empty.
        /// </summary>
        int rowCountValue = -1;
        /// <summary>
        /// Counts the rows of SQLStmt by wrapping it in count(*) on the browser session, with bind
        /// variables, then rolls back. FBrowserConn must already exist, as after GetTableData or
        /// Columns. Otherwise the resulting exception is caught like any other, shown in a message
        /// box, and the previous count is returned.
        /// </summary>
        public int RowCount
        {
            get
            {
                try
                {
                    if (SQLStmt == string.Empty)
                    {
                        return rowCountValue;
                    }
                    OracleCommand myCommand = new OracleCommand(ConstructCountRowsOutputStatement(), this.FBrowserConn);
                    this.FBrowserConn.AutoCommit = false;

                    if (this.FBindVars != null)
                    {
                        AddBindVars(myCommand, this.FBindVars);
                    }

                    // ExecuteScalar's value goes through ToString and int.Parse. A count beyond
                    // the int range throws, and that error is shown while the old value is kept.
                    this.rowCountValue = int.Parse(myCommand.ExecuteScalar().ToString());
                    this.FBrowserConn.Rollback();
                }
                catch (Exception ex)
                {
                    ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
                }
                return rowCountValue;
            }
        }

        /// <summary>
        /// Example: 'select a from t' becomes 'SELECT count(*) FROM (select a from t) '.
        /// </summary>
        private string ConstructCountRowsOutputStatement()
        {
            return string.Format("SELECT count(*) FROM ({0}) ", SQLStmt);
        }

        /// <summary>
        /// Asks TConnectionManager for a session on the profile. Both ref outputs are cleared
        /// first, so a nonzero result or any exception leaves the caller with an empty schema and a
        /// null connection. Exceptions are swallowed, and callers test the connection for null.
        /// </summary>
        public void OracleConnection_RequestAndOpen(string aConnectionProfile, ref string aCurrentSchema, ref OracleConnection aOraConn)
        {
            OracleConnection temporaryConn = null;
            string sCurrentSchema = "";
            aCurrentSchema = sCurrentSchema;
            aOraConn = temporaryConn;
            try
            {
                if (TConnectionManager.RequestOracleSession(aConnectionProfile, out sCurrentSchema, out temporaryConn) == 0)
                {
                    aCurrentSchema = sCurrentSchema;
                    aOraConn = temporaryConn;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs one statement on the browser session and returns the affected row count as a
        /// string. The session switches to aExecuteUsingSchema, or else to CurrentSchema when that
        /// is known. The transaction is then rolled back, so DML changes are not kept, and the
        /// session is closed and dropped so the next call requests a new one. Empty SQL, an empty
        /// profile, a failed session request or a dead session return empty; an error shows a
        /// message box and also returns empty.
        /// </summary>
        public String ExecuteNonQuery(String aSQL, String aExecuteUsingSchema)
        {
            String result = string.Empty;
            try
            {
                if (aSQL == string.Empty)
                    return result;

                if (this.FBrowserConn == null)
                {
                    if (ConnProfileStr == string.Empty)
                        return result;
                    OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FBrowserConn);
                }

                if (this.FBrowserConn != null)
                {
                    if (IsConnectionAlive(this.FBrowserConn))
                    {
                        this.FBrowserConn.AutoCommit = false;

                        if (!String.IsNullOrEmpty(aExecuteUsingSchema))
                            ExecuteSQLStatement_ChangeSchema(this.FBrowserConn, aExecuteUsingSchema);
                        else if (CurrentSchema != string.Empty)
                            ExecuteSQLStatement_ChangeSchema(this.FBrowserConn, CurrentSchema);

                        OracleCommand cmd = new OracleCommand(aSQL, FBrowserConn);
                        AddBindVars(cmd, this.FBindVars);
                        result = cmd.ExecuteNonQuery().ToString();

                        this.FBrowserConn.Rollback();
                        this.FBrowserConn.Close();
                        this.FBrowserConn = null;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                result = string.Empty;
                ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
            }
            return result;
        }

        /// <summary>
        /// Variant for callers that need the outcome. aSucceed stays true for every early return,
        /// including empty SQL and a dead session, and becomes false only when an exception is
        /// caught, with result then holding the error text. throwInsteadOfPrompt rethrows;
        /// otherwise SupressErrorMsg decides whether a message box appears. The schema here is
        /// always CurrentSchema, never ExecuteUsingSchema.
        /// </summary>
        public String ExecuteNonQuery(String aSQL, bool aRemoveSemicolon, out bool aSucceed, bool SupressErrorMsg, bool throwInsteadOfPrompt)
        {
            aSucceed = true;
            String result = string.Empty;
            try
            {
                if (aSQL == string.Empty)
                {
                    return result;
                }

                if (this.FBrowserConn == null)
                {
                    if (ConnProfileStr == string.Empty)
                        return result;
                    OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FBrowserConn);
                }

                if (this.FBrowserConn != null)
                {
                    if (IsConnectionAlive(this.FBrowserConn))
                    {
                        this.FBrowserConn.AutoCommit = false;
                        if (CurrentSchema != string.Empty)
                            ExecuteSQLStatement_ChangeSchema(this.FBrowserConn, CurrentSchema);
                        if (aRemoveSemicolon)
                            aSQL = aSQL.Trim(';', '\n', '\r');
                        using (OracleCommand cmd = new OracleCommand(aSQL, FBrowserConn))
                        {
                            AddBindVars(cmd, this.FBindVars);
                            result = cmd.ExecuteNonQuery().ToString();
                        }

                        // Rolled back, closed and dropped just like the other overload; a
                        // statement that throws leaves the session open and referenced for the
                        // next call.
                        this.FBrowserConn.Rollback();
                        this.FBrowserConn.Close();
                        this.FBrowserConn = null;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }

            }
            catch (Exception ex)
            {
                aSucceed = false;
                result = ex.Message;
                if (throwInsteadOfPrompt)
                {
                    throw ex;
                }
                if (!SupressErrorMsg)
                    ShowMessage.Error(ex.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, MessageBoxButtons.OK);
            }
            return result;
        }

        /// <summary>
        /// Switches the session's default schema, with the name double-quoted by DBObjReverse, so
        /// it must match exactly, case included: hr becomes "hr", which names a lower-case schema.
        /// Empty input does nothing, aOraConn must not be null, and a marked connection is skipped.
        /// A closed connection is opened, and the ALTER SESSION runs only if IsConnectionAlive
        /// succeeds. Failures close the connection, mark it on ORA-01017 and throw a plain
        /// Exception.
        /// </summary>
        public void ExecuteSQLStatement_ChangeSchema(OracleConnection aOraConn, string aUsingSchema)
        {
            if (aUsingSchema != string.Empty)
            {
                string sql = string.Format("ALTER SESSION SET CURRENT_SCHEMA = {0}", DBObjReverse(aUsingSchema));
                if (aOraConn.Name.StartsWith("ORA-01017"))
                    return;

                try
                {
                    if (aOraConn != null)
                    {
                        if (aOraConn.State == ConnectionState.Closed)
                            aOraConn.Open();
                    }

                    if(IsConnectionAlive(aOraConn))
                    {
                        using (OracleCommand myOraCommand = new OracleCommand(sql, aOraConn))
                        {
                            myOraCommand.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    aOraConn.Close();
                    if ((ex.Message.Contains("ORA-01017")) && (aOraConn != null))
                    {
                        Random rnd = new Random();
                        aOraConn.Name = "ORA-01017" + rnd.Next().ToString();
                    }
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Pings with SELECT 1 FROM DUAL after opening a closed connection, and leaves the
        /// connection open when the ping works, which callers rely on before running their own
        /// command. Null or marked connections return false. A failing open or ping closes the
        /// connection, marks it on an ORA-01017 message and returns false. An exception outside
        /// that inner block, such as from reading Name, leads to one more close, open and ping
        /// attempt with the same handling.
        /// </summary>
        public bool IsConnectionAlive(OracleConnection aOraConn)
        {
            string sql = "SELECT 1 FROM DUAL";
            try
            {
                if (aOraConn != null)
                {
                    if (aOraConn.Name.StartsWith("ORA-01017"))
                        return false;
                    try
                    {
                        if (aOraConn.State == ConnectionState.Closed)
                            aOraConn.Open();

                        using (OracleCommand myOraCommand = new OracleCommand(sql, aOraConn))
                        {
                            myOraCommand.ExecuteNonQuery();
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        aOraConn.Close();
                        if ((ex.Message.Contains("ORA-01017")) && (aOraConn != null))
                        {
                            Random rnd = new Random();
                            aOraConn.Name = "ORA-01017" + rnd.Next().ToString();
                        }
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                try
                {
                    aOraConn.Close();
                    if (aOraConn.Name.StartsWith("ORA-01017"))
                        return false;
                    try
                    {
                        aOraConn.Open();
                        using (OracleCommand myOraCommand = new OracleCommand(sql, aOraConn))
                        {
                            myOraCommand.ExecuteNonQuery();
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        aOraConn.Close();
                        if ((ex.Message.Contains("ORA-01017")) && (aOraConn != null))
                        {
                            Random rnd = new Random();
                            aOraConn.Name = "ORA-01017" + rnd.Next().ToString();
                        }
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        public delegate string String_aInt(string aColumnName);

        /// <summary>
        /// Adds one parameter per bind variable; a null list adds nothing. Character types are
        /// bound as fixed-length strings. Types starting with Date are parsed with the format
        /// between the parentheses, e.g. Date(YYYY-MM-DD) gives YYYY-MM-DD; a missing format or a
        /// failed parse adds the parameter without assigning Value. Other types pass the raw value.
        /// Names go through DBObjConvert, so :x is bound as :X and a quoted name keeps its case.
        /// </summary>
        private void AddBindVars(OracleCommand command, IEnumerable<TBindVar> bvs)
        {
            if (bvs == null)
            {
                return;
            }
            foreach (TBindVar bindVar in bvs)
            {
                OracleParameter param = command.CreateParameter();
                if (bindVar.IsCharType())
                {
                    param.DbType = DbType.StringFixedLength;
                    param.Value = bindVar.Value;
                }
                else if (bindVar.DataType.StartsWith("Date"))
                {
                    string format;
                    OracleDate oracleDate;
                    if (GetOracleDateTimeFormat(bindVar.DataType, out format) && ParseOracleDate(bindVar.Value, format, out oracleDate))
                    {
                        param.Value = oracleDate.Value;
                    }
                }
                else
                {
                    param.Value = bindVar.Value;
                }
                param.ParameterName = DBObjConvert(bindVar.ClientID);
                command.Parameters.Add(param);
            }
        }

        /// <summary>
        /// Makes sure the browser session exists and is open, requesting one if needed. The request
        /// must succeed, because the marker check reads FBrowserConn.Name. A marked session returns
        /// without opening; a failed open closes it, marks it on ORA-01017 and throws a plain
        /// Exception with the message.
        /// </summary>
        public void EnsureConnectionOpen()
        {
            if (this.FBrowserConn == null)
            {
                OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FBrowserConn);
            }
            if (this.FBrowserConn.Name.StartsWith("ORA-01017"))
                return;

            try
            {
                if (this.FBrowserConn.State != ConnectionState.Open)
                    this.FBrowserConn.Open();
            }
            catch (Exception ex)
            {
                this.FBrowserConn.Close();
                if ((ex.Message.Contains("ORA-01017")) && (this.FBrowserConn != null))
                {
                    Random rnd = new Random();
                    this.FBrowserConn.Name = "ORA-01017" + rnd.Next().ToString();
                }
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the name and the ENABLED, ACCEPTED and FIXED flags of each SQL plan baseline for
        /// the handle. It reads a DBA view, so the session needs access to it.
        /// </summary>
        public DataTable GetBaselineFixedColumn(string sqlhandle)
        {
            string sql = string.Format("SELECT	/*+ RULE */ " +
                                        " PLAN_NAME,      " +
                                        " ENABLED,        " +
                                        " ACCEPTED ,      " +
                                        " FIXED           " +
                                        "FROM	sys.dba_sql_plan_baselines " +
                                        "WHERE	sql_handle = '{0}'", EscapeLiteral(sqlhandle));
            return this.ExecSQLAndReturnAllData(sql);
        }

        /// <summary>
        /// Full baseline rows for one handle and plan. The handle is escaped into an existing
        /// literal, while QuoteString adds the quotes for the plan name itself, e.g. p'1 becomes
        /// 'p''1'.
        /// </summary>
        public DataTable GetBaseline(string sqlhandle, string planname)
        {
            string sql = string.Format("SELECT	/*+ RULE */ * FROM	sys.dba_sql_plan_baselines " +
                                 "WHERE	sql_handle = '{0}' AND plan_name = {1}", EscapeLiteral(sqlhandle), QuoteString(planname, SingleQuote));
            return this.ExecSQLAndReturnAllData(sql);
        }

        public DataTable GetTableAllColumn(String aTableName, String aOwner, String aDBLink)
        {
            if (!String.IsNullOrEmpty(aDBLink))
                aDBLink = "@" + aDBLink;
            string orderBySql = " ORDER BY COLUMN_ID ";
            if (this.OraSvrMajorVersion >= 12)
            {
                orderBySql = " ORDER BY INTERNAL_COLUMN_ID ";
            }

            return this.ExecSQLAndReturnAllData(
                    string.Format(
                        "SELECT /*+ RULE */ * \n" +
                        "  FROM SYS.ALL_TAB_COLS{2} \n" +
                        " WHERE OWNER = '{0}'\n" +
                        "   AND TABLE_NAME IN ({1})\n " +
                        "    AND (COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where OWNER = '{0}' and TABLE_NAME IN ({1}))    {3} ",
                        EscapeLiteral(aOwner),
                        QuoteString(DBObjConvert(aTableName), SingleQuote),
                        aDBLink,
                        orderBySql));
        }

        /// <summary>
        /// Same column listing for a synonym: ALL_SYNONYMS rows owned by aOwner are joined to
        /// ALL_TAB_COLS of the synonym's target table and owner. Unlike the table variant, the
        /// synonym name is quoted as given without DBObjConvert, so its case must already match.
        /// </summary>
        public DataTable GetSynonymAllColumn(String aSynonymName, String aOwner, String aDBLink)
        {
            if (!String.IsNullOrEmpty(aDBLink))
                aDBLink = "@" + aDBLink;

            string orderBySql = " ORDER BY COLUMN_ID ";
            if (this.OraSvrMajorVersion >= 12)
            {
                orderBySql = " ORDER BY INTERNAL_COLUMN_ID ";
            }

            return this.ExecSQLAndReturnAllData(
                    string.Format(
                        " SELECT /*+ RULE */ col.* \n" +
                        "  FROM SYS.ALL_TAB_COLS{2} col, " + "SYS.ALL_SYNONYMS{2} syn " + "\n" +
                        " WHERE syn.OWNER = '{0}'\n" +
                        "   AND syn.SYNONYM_NAME IN ({1})\n" +
                        "   AND col.TABLE_NAME = syn.TABLE_NAME\n" +
                        "   AND col.OWNER = syn.TABLE_OWNER\n" +
                        "     AND (col.COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where OWNER = col.OWNER and TABLE_NAME = col.TABLE_NAME)     {3} ",
                        EscapeLiteral(aOwner),
                        QuoteString(aSynonymName, SingleQuote),
                        aDBLink,
                        orderBySql));
        }

        /// <summary>
        /// Table names for one owner from ALL_TABLES, sorted by name; there is no database link and
        /// no SYS prefix here.
        /// </summary>
        public DataTable GetAllTables(string owner)
        {
            return this.ExecSQLAndReturnAllData(
                    string.Format(
                        "SELECT /*+ RULE */ TABLE_NAME \n" +
                        " FROM ALL_TABLES " +
                        " WHERE OWNER = '{0}' ORDER BY TABLE_NAME ", EscapeLiteral(owner)));
        }

        public DataTable GetTableColumnsOfIndex(String aTableName, String aOwner, String aDBLink)
        {
            string lSQL = "SELECT /*+ RULE */ IC.* \n" +
                         "  FROM SYS.ALL_IND_COLUMNS{2} IC, " + "SYS.ALL_INDEXES{2} IND\n" +
                         " WHERE IC.INDEX_OWNER=IND.OWNER\n" +
                         "   AND IC.INDEX_NAME = IND.INDEX_NAME\n" +
                         "   AND IC.TABLE_OWNER = '{0}'\n" +
                         "   AND IC.TABLE_NAME = {1}\n" +
                         "   {3} \n" +
                         "   ORDER BY IC.COLUMN_POSITION";

            if (!String.IsNullOrEmpty(aDBLink))
                aDBLink = "@" + aDBLink;

            string indvisibil = " ";
            if (this.OraSvrMajorVersion >= 11)
            {
                indvisibil = " AND IND.VISIBILITY = 'VISIBLE' ";
            }

            return this.ExecSQLAndReturnAllData(String.Format(lSQL, EscapeLiteral(aOwner), QuoteString(aTableName, SingleQuote), aDBLink, indvisibil));
        }

        /// <summary>
        /// Returns one row per object of any type with this owner and exact name; callers test the
        /// row count.
        /// </summary>
        public DataTable MatchObjectName(string aOwner, string aObjectName)
        {
            return this.ExecSQLAndReturnAllData(String.Format("select /*+ rule */ 1 from sys.all_objects where owner = '{0}'"
                                                        + "and object_name = {1}", EscapeLiteral(aOwner), QuoteString(aObjectName, SingleQuote)));
        }

        /// <summary>
        /// Wraps the text in double quotes with inner ones doubled, e.g. a"b becomes "a""b". Null
        /// or empty gives an empty string rather than an empty quoted identifier.
        /// </summary>
        public static string DBObjReverse(string aStr)
        {
            if (String.IsNullOrEmpty(aStr))
                return string.Empty;
            return QuoteString(aStr, DoubleQuote);
        }

        /// <summary>
        /// A leading colon, with any repeats, is set aside and restored as one colon. An unquoted
        /// name is upper-cased (abc gives ABC, :x gives :X). A fully quoted name loses its quotes
        /// and doubled quotes are undone ("Ab" gives Ab, "a""b" gives a"b). A name that contains a
        /// quote without being fully quoted comes back unchanged. aStr must not be null, since
        /// StartsWith is called on it.
        /// </summary>
        public static String DBObjConvert(String aStr)
        {
            String temp = aStr ?? string.Empty;
            String pre = string.Empty;

            if (aStr.StartsWith(":"))
            {
                temp = aStr = aStr.TrimStart(':');
                pre = ":";
            }

            bool lQuote = IsQuoted(aStr, DoubleQuote);
            if (aStr.Contains(DoubleQuote) && (!lQuote))
                return pre + temp;
            string extract = ExtractQuotedString(temp, DoubleQuote);
            if (temp.Equals(extract))
                return pre + temp.ToUpperInvariant();
            return pre + extract;
        }

        /// <summary>
        /// Doubles each occurrence of the quote inside the content and wraps it, so with a single
        /// quote it's becomes 'it''s'. Null counts as empty and yields just the two quotes.
        /// </summary>
        public static string QuoteString(string content, string quote)
        {
            string temp = content ?? string.Empty;
            temp = temp.Replace(quote, quote + quote);
            return quote + temp + quote;
        }

        /// <summary>
        /// Returns the text between the first and last occurrence of quote with doubled quotes
        /// collapsed, e.g. x"a""b"y gives a"b. With fewer than two occurrences the content comes
        /// back unchanged; null becomes empty.
        /// </summary>
        public static String ExtractQuotedString(String content, String quote)
        {
            string temp = content ?? string.Empty;
            int start = temp.IndexOf(quote);
            int end = temp.LastIndexOf(quote);
            if (start >= 0 && end >= 0 && start < end)
            {
                temp = temp.Substring(start + 1, end - start - 1);
                temp = temp.Replace(quote + quote, quote);
            }
            return temp;
        }

        /// <summary>
        /// True when the content starts with the quote and the quote's last occurrence is the final
        /// character. "ab" and a lone " count as quoted, while ab" and "a"b do not.
        /// </summary>
        public static bool IsQuoted(String content, String quote)
        {
            string temp = content ?? string.Empty;
            int start = temp.IndexOf(quote);
            int end = temp.LastIndexOf(quote);
            bool lComplete = false;

            if (start >= 0 && end >= (temp.Length - 1))
                lComplete = true;
            return ((start == 0) && lComplete);
        }

        /// <summary>
        /// Lists index objects in ALL_OBJECTS not owned by SYS that have no matching row in
        /// ALL_INDEXES, with their creation time, sorted by owner and name.
        /// </summary>
        public DataTable GetAllVirtualIndex()
        {
            string lSQL = @"SELECT /*+ RULE */ OBJ.OWNER,
       OBJ.OBJECT_NAME, 
        OBJ.CREATED 
  FROM SYS.ALL_OBJECTS OBJ 
  WHERE OBJ.OBJECT_TYPE = 'INDEX'   
    AND OBJ.OWNER <> 'SYS'
AND NOT EXISTS (SELECT 1
                    FROM SYS.ALL_INDEXES IND
                    WHERE IND.OWNER = OBJ.OWNER
                    AND IND.INDEX_NAME = OBJ.OBJECT_NAME) 
 ORDER BY OBJ.OWNER,
          OBJ.OBJECT_NAME ";
            return this.ExecSQLAndReturnAllData(lSQL);
        }

        /// <summary>
        /// Columns of one index from ALL_IND_COLUMNS in position order, with table, sort direction
        /// and position.
        /// </summary>
        public DataTable GetVirtualIndexInfo(string indexOwner, string indexName)
        {
            string lSQL = @" SELECT /*+ RULE */ TABLE_OWNER, 
 TABLE_NAME, 
 COLUMN_NAME, 
 DESCEND, 
 COLUMN_POSITION 
 FROM SYS.ALL_IND_COLUMNS 
 WHERE INDEX_OWNER = '{0}' 
 AND INDEX_NAME  = '{1}' 
 ORDER BY COLUMN_POSITION ";
            return this.ExecSQLAndReturnAllData(String.Format(lSQL, EscapeLiteral(indexOwner), EscapeLiteral(indexName)));
        }

        /// <summary>
        /// Expression text for one column position of a function-based index; position is written
        /// into the SQL as a plain integer.
        /// </summary>
        public DataTable GetFunctionalIndexExpression(string indexOwner, string indexName, int position)
        {
            string lSQL = @"  SELECT /*+ RULE */ COLUMN_EXPRESSION 
 FROM SYS.ALL_IND_EXPRESSIONS 
 WHERE INDEX_OWNER = '{0}' 
 AND INDEX_NAME  = '{1}' 
 AND COLUMN_POSITION = {2} ";

            return this.ExecSQLAndReturnAllData(String.Format(lSQL, EscapeLiteral(indexOwner), EscapeLiteral(indexName), position));
        }

        /// <summary>
        /// Drops the index with both names double-quoted, so case is kept exactly. The loop doubles
        /// each double quote in indexName and steps two past each hit to skip the quote it
        /// inserted: a"b becomes a""b. The owner is doubled with Replace and null becomes empty;
        /// indexName must not be null. The DDL runs through ExecSQLAndReturnAllData.
        /// </summary>
        public DataTable DropVirtualIndex(string indexOwner, string indexName)
        {
            for (int lIdx = indexName.IndexOf("\"", 0); lIdx >= 0; lIdx = indexName.IndexOf("\"", lIdx + 2))
            {
                indexName = indexName.Insert(lIdx + 1, "\"");
            }

            string ownerName = (indexOwner ?? string.Empty).Replace(DoubleQuote, DoubleQuote + DoubleQuote);
            return this.ExecSQLAndReturnAllData(String.Format(" Drop index \"{0}\".\"{1}\" ", ownerName, indexName));
        }

        /// <summary>
        /// Returns a row when an INDEX object with that owner and exact name exists in ALL_OBJECTS.
        /// </summary>
        public DataTable CheckForVirtualIndex(string indexOwner, string indexName)
        {
            return this.ExecSQLAndReturnAllData(string.Format(@"  SELECT /*+ RULE */ 1 
   FROM SYS.ALL_OBJECTS
 WHERE OBJECT_TYPE = 'INDEX'
 AND OWNER = '{0}' 
 AND OBJECT_NAME  = '{1}' ", EscapeLiteral(indexOwner), EscapeLiteral(indexName)));
        }

        /// <summary>
        /// Splits the AWR snapshot retention interval into day, hour, minute and second columns;
        /// withTOPNSQL adds the TOPNSQL setting. It reads DBA_HIST_WR_CONTROL, which needs matching
        /// access.
        /// </summary>
        public DataTable GetAWRSetting(bool withTOPNSQL)
        {
            string lSql;
            if (withTOPNSQL)
            {
                lSql = " SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR, " +
                                    " EXTRACT(MINUTE FROM RETENTION) MINUTE, " +
                                    " EXTRACT(SECOND FROM RETENTION) SECOND , TOPNSQL " +
                                    "   FROM DBA_HIST_WR_CONTROL ";
            }
            else
            {
                lSql = " SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR, " +
                                    " EXTRACT(MINUTE FROM RETENTION) MINUTE, " +
                                    " EXTRACT(SECOND FROM RETENTION) SECOND " +
                                    "   FROM DBA_HIST_WR_CONTROL ";
            }

            return this.ExecSQLAndReturnAllData(lSql);
        }

        /// <summary>
        /// Returns the session's container name on major version 12 or later. Older servers or an
        /// empty result give an empty string, while a value that is not a string, such as DBNull,
        /// comes back as null through the as cast.
        /// </summary>
        public string GetContainerName()
        {
            if (this.OraSvrMajorVersion >= 12)
            {
                string lSQL = " SELECT SYS_CONTEXT('USERENV', 'CON_NAME') FROM DUAL ";
                DataTable dtb = this.ExecSQLAndReturnAllData(lSQL);
                if (dtb.Rows.Count > 0 && dtb.Columns.Count > 0)
                    return dtb.Rows[0].ItemArray[0] as String;
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the shared static value as stored.
        /// </summary>
        public static string DatabasePatchInfo()
        {
            return TDBAccessHelper.FDatabasePatchInfo;
        }

        /// <summary>
        /// Keys of value and format pairs that failed to parse. The set is shared by all instances
        /// and never cleared, so a failing pair is not parsed again while the process runs.
        /// </summary>
        private static HashSet<string> FailedParseOracleDate = new HashSet<string>();

        /// <summary>
        /// Takes the text inside the parentheses of a type string: Date(DD.MM.YYYY) yields
        /// DD.MM.YYYY and true. Without a second non-empty piece, as for Date or Date(), it returns
        /// false with a null format.
        /// </summary>
        public static bool GetOracleDateTimeFormat(string aDataTypeString, out string outFormat)
        {
            string[] lTemp = aDataTypeString.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);

            if (lTemp.Length > 1)
            {
                outFormat = lTemp[1];
                return true;
            }
            else
            {
                outFormat = null;
                return false;
            }
        }

        public static string ToOracleDateTimeString(DateTime dt, string format)
        {
            return new OracleDate(dt).ToString(format);
        }

        /// <summary>
        /// Parses with the explicit format when one is given, otherwise with OracleDate's default
        /// parsing. The key wraps value and format in bars, so value x with format F gives |x|F|. A
        /// failed pair is remembered, and later calls return false at once with a default
        /// OracleDate.
        /// </summary>
        public static bool ParseOracleDate(string s, string format, out OracleDate od)
        {
            string key = "|" + s + "|" + format + "|";
            if (!FailedParseOracleDate.Contains(key))
            {
                try
                {
                    if (!String.IsNullOrEmpty(format))
                    {
                        od = OracleDate.Parse(s, format);
                    }
                    else
                    {
                        od = OracleDate.Parse(s);
                    }
                    return true;
                }
                catch
                {
                    FailedParseOracleDate.Add(key);
                    od = default(OracleDate);
                    return false;
                }
            }
            else
            {
                od = default(OracleDate);
                return false;
            }
        }

        /// <summary>
        /// Convenience overload that passes a null schema holder, so no schema table is read.
        /// </summary>
        public void GetTableData(String aSQL, int aStartIndex, int aEndIndex, bool aUniqueColumnName, DataTable aSourceTable)
        {
            DataTable schemaDummy = null;
            GetTableData(aSQL, aStartIndex, aEndIndex, aUniqueColumnName, aSourceTable, ref schemaDummy);
        }

        /// <summary>
        /// Reads one page of up to C_FETCH_ROWS rows into aSourceTable. The first call, or any call
        /// after the reader has closed, stores a new FCommand, requests a browser session when
        /// needed, switches to ExecuteUsingSchema and opens the reader. Later calls keep reading
        /// that reader and ignore aSQL apart from storing it in SQLStmt, so call CloseDataReader
        /// before starting a different statement. Example: 120 rows arrive as pages of 50, 50 and
        /// 20, and a page with fewer than 50 rows marks the end.
        /// </summary>
        public void GetTableData(String aSQL, int aStartIndex, int aEndIndex, bool aUniqueColumnName, DataTable aSourceTable, ref DataTable aResultSchema)
        {
            // Stored before the read, so Columns and RowCount refer to this statement.
            SQLStmt = aSQL;

            try
            {
                //Open connection if the DataReader is not there.
                if (FDataReader == null || FDataReader.IsClosed)
                {                   
                    FCommand = new OracleCommand();
                    //Get OracleConnection
                    if (this.FBrowserConn == null)
                    {
                        OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FBrowserConn);
                    }
                    if (this.FBrowserConn != null)
                    {
                        if (ExecuteUsingSchema != null && ExecuteUsingSchema != String.Empty)
                            ExecuteSQLStatement_ChangeSchema(this.FBrowserConn, ExecuteUsingSchema);
                        FDataReader = ExecuteReader(this.FBrowserConn, ref this.FCommand, aSQL);
                    }
                }
                // Filled only when the caller passed a non-null table; the reference is then
                // replaced by the reader's schema table.
                if(aResultSchema != null)
                    aResultSchema = FDataReader.GetSchemaTable();
                DataRow drTemp = null;
                // Columns are created only for an empty target, so later pages reuse them. Caption
                // always holds the reader's name, but ColumnName is set to it only when
                // aUniqueColumnName is true. Otherwise the table assigns its default names, so
                // duplicate names in the result can coexist.
                if (aSourceTable.Columns.Count <= 0)
                    //Fill schema
                    for (int lIdx = 0; lIdx < FDataReader.FieldCount; lIdx++)
                    {
                        DataColumn lObjColumn = new DataColumn();
                        string lColumnName = FDataReader.GetName(lIdx);
                        lObjColumn.Caption = lColumnName;
                        lObjColumn.DataType = FDataReader.GetFieldType(lIdx);
                        if (aUniqueColumnName)
                        {
                            lObjColumn.ColumnName = lColumnName;
                        }
                        aSourceTable.Columns.Add(lObjColumn);
                    }
                int lCounter = 0;
                // Values are copied by ordinal, so the target's columns must line up with the
                // reader's fields.
                while (FDataReader.Read())
                {
                    drTemp = aSourceTable.NewRow();
                    for (int lIdx = 0; lIdx < FDataReader.FieldCount; lIdx++)
                        drTemp[lIdx] = FDataReader.GetValue(lIdx);
                    aSourceTable.Rows.Add(drTemp);

                    lCounter++;
                    if (lCounter >= C_FETCH_ROWS)
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a null reader after a failed session request, closes any
                // open reader before the exception is rethrown unchanged.
                CloseDataReader();
                throw;
            }
        }

        /// <summary>
        /// Runs one query on the general session and copies all rows into a new DataTable whose
        /// column names and types come from the reader. It requests the session on first use and
        /// opens it when it is closed. A missing, marked or dead session yields an empty table with
        /// no columns. When ExecuteUsingSchema is set, the session's schema is switched first. A
        /// result with two columns of the same name fails when the second column is added.
        /// </summary>
        protected DataTable ExecSQLAndReturnAllData(String aSQL)
        {
            //Declare variable
            DataTable ds = new DataTable();
            OracleCommand aCommand = new OracleCommand();
            OracleDataReader dr = null;
            try
            {
                if (FGeneralConn == null)
                {
                    OracleConnection_RequestAndOpen(ConnProfileStr, ref this.FCurrentSchema, ref this.FGeneralConn);
                }
                if (FGeneralConn == null)
                    return ds;

                if (FGeneralConn.Name.StartsWith("ORA-01017"))
                    return ds;

                // An open failure here goes to the catch below and is rethrown.
                if (FGeneralConn.State == ConnectionState.Closed)
                    FGeneralConn.Open();
                if (FGeneralConn != null)
                {
                    if (IsConnectionAlive(FGeneralConn))
                    {
                        if (ExecuteUsingSchema != null && ExecuteUsingSchema != String.Empty)
                            ExecuteSQLStatement_ChangeSchema(FGeneralConn, ExecuteUsingSchema);
                        dr = ExecuteReader(FGeneralConn, ref aCommand, aSQL);
                    }
                    else
                    {
                        return ds;
                    }
                }
                DataRow drTemp = null;
                if (ds.Columns.Count <= 0)
                    //Fill schema
                    for (int lIdx = 0; lIdx < dr.FieldCount; lIdx++)
                    {
                        DataColumn lObjColumn = new DataColumn();
                        lObjColumn.Caption = lObjColumn.ColumnName = dr.GetName(lIdx);
                        lObjColumn.DataType = dr.GetFieldType(lIdx);
                        ds.Columns.Add(lObjColumn);
                    }
                while (dr.Read())
                {
                    drTemp = ds.NewRow();
                    for (int lIdx = 0; lIdx < dr.FieldCount; lIdx++)
                        drTemp[lIdx] = dr.GetValue(lIdx);
                    ds.Rows.Add(drTemp);
                }
            }
            catch (Exception ex)
            {
                // On error the reader is closed, the session is marked when the message contains
                // ORA-01017, and the original exception is rethrown.
                if (dr != null) dr.Close();
                if ((ex.Message.Contains("ORA-01017")) && (FGeneralConn != null))
                {
                    Random rnd = new Random();
                    FGeneralConn.Name = "ORA-01017" + rnd.Next().ToString();
                }
                throw;
            }
            //Disconnect
            dr.Close();
            // Closing the reader just above also closes the general session, because ExecuteReader
            // opened it with CloseConnection; the next call reopens it. The command is then
            // cancelled and disposed.
            aCommand.Cancel();
            aCommand.Dispose();
            dr = null;
            aCommand = null;
            return ds;
        }

        /// <summary>
        /// Ends a paged read, and touches only an open reader. The command is cancelled first, with
        /// failures logged and ignored. Then the command is disposed and the reader closed, which
        /// also closes the browser session because of CloseConnection. Both fields are nulled so
        /// the next GetTableData starts a new query.
        /// </summary>
        public void CloseDataReader()
        {
            if (FDataReader != null)
            {
                if (!FDataReader.IsClosed)
                {
                    try
                    {
                        FCommand.Cancel();
                    }
                    catch(Exception Ex)
                    {
                        TLogMessage.SendLog(DebugLog.LogCategory.TraceInfo, "Exception in TDBAccessHelper.ColseDataReader");
                        TLogMessage.SendLog(DebugLog.LogCategory.TraceInfo, Ex.Message);
                    }
                    FCommand.Dispose();
                    FDataReader.Close();
                    FDataReader = null;
                    FCommand = null;
                }
            }
        }

        /// <summary>
        /// State of the paged read started by GetTableData; both persist between calls until
        /// CloseDataReader runs, directly or after an error.
        /// </summary>
        private OracleDataReader FDataReader;
        private OracleCommand FCommand;
    }
}
