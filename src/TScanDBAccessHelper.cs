/*
 * Reads Oracle data dictionary views to list functions, materialized views, packages, procedures,
 * triggers and views, and to follow dependencies, synonyms and index-to-table links. It also
 * fetches table, index, materialized view and view details, optionally over a database link, and
 * exposes PA lookup lists plus a check for a PA table in the current schema. Each member formats
 * one query and passes it to the inherited ExecSQLAndReturnAllData. Caller values are escaped with
 * EscapeLiteral, table names go through TDBAccessHelper.QuoteString, and CurrentSchema and
 * OraSvrMajorVersion come from the base class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using DevExpress.XtraGrid.Columns;


namespace Quest.Tuning.Oracle.Common
{
    public class TScanDBAccessHelper : TDBAccessHelper
    {
        public TScanDBAccessHelper(string aConnProfile)
            : base(aConnProfile)
        {
        }

        /// <summary>
        /// Each ' becomes '' so the value fits inside a '...' literal; null passes through, and
        /// string.Format writes it as nothing.
        /// </summary>
        private static string EscapeLiteral(string aValue)
        {
            return aValue == null ? null : aValue.Replace("'", "''");
        }

        public DataTable GetAllFunctions()
        {
            // The decode sorts the current schema first: rows whose OWNER equals CurrentSchema get
            // key 1 and other owners get 2, with owner and upper-cased name breaking ties. For
            // example, with CurrentSchema SCOTT, SCOTT's functions come before those of HR.
            // CurrentSchema is inserted as is and compared case-sensitively.
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", CurrentSchema));
        }

        public DataTable GetAllFunctionsByOwner(string aOwner)
        {
            // The by-owner variants add an exact OWNER filter and a TYPE column, so every row has
            // one owner and the decode key no longer changes the order.
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' and OWNER = '{0}'  order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetAllMaterializedViews()
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, NAME from SYS.ALL_SNAPSHOTS order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(NAME)", CurrentSchema));
        }

        public DataTable GetAllMaterializedViewsByOwner(string aOwner)
        {
            // ALL_SNAPSHOTS has no object type column, so TYPE is the constant text Materialized
            // View.
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, NAME,'Materialized View' as TYPE from SYS.ALL_SNAPSHOTS where  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetAllPackages()
        {
            // This one reader uses the FIRST_ROWS hint where the others use RULE.
            return ExecSQLAndReturnAllData(String.Format("select /*+ FIRST_ROWS */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)",CurrentSchema));
        }

        public DataTable GetAllPackagesByOwner(string aOwner)
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where OWNER = '{0}' and OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetAllProcedures()
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", CurrentSchema));
        }

        public DataTable GetAllProceduresByOwner(string aOwner)
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetAllTriggers()
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER'  order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", CurrentSchema));

        }

        public DataTable GetAllTriggersByOwner(string aOwner)
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetAllViews()
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", CurrentSchema));

        }

        public DataTable GetAllViewsByOwner(string aOwner)
        {
            return ExecSQLAndReturnAllData(String.Format("select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' and  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)", EscapeLiteral(aOwner), CurrentSchema));
        }

        public DataTable GetDependencies(string aName, string aType, string aOwner)
        {
            // Lists what the named object references, leaving out JAVA CLASS, NON-EXISTENT and
            // UNDEFINED types and anything owned by SYS. Because aType is matched with LIKE, % or
            // _ act as wildcards, e.g. PACKAGE% matches both PACKAGE and PACKAGE BODY.
            return ExecSQLAndReturnAllData(
String.Format(@"select /*+ ALL_ROWS */  REFERENCED_OWNER,
       REFERENCED_NAME,
       REFERENCED_TYPE,
       REFERENCED_LINK_NAME
  from SYS.ALL_DEPENDENCIES
 where REFERENCED_TYPE not in (
          select  'JAVA CLASS' from SYS.DUAL
          union
          select'NON-EXISTENT' from SYS.DUAL
          union
          select  'UNDEFINED' from SYS.DUAL)
   and NAME = '{0}'
   and TYPE LIKE '{1}'
   and OWNER = '{2}'
   and REFERENCED_OWNER <> 'SYS'", EscapeLiteral(aName), EscapeLiteral(aType), EscapeLiteral(aOwner)));

        }

        public DataTable GetTableOfIndex(string aName, string aOwner)
        {
            // Returns the owning table of one index; no row comes back when the index is not in
            // ALL_INDEXES for the connected user.
            return ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ ALL_ROWS */ TABLE_OWNER,
       TABLE_NAME,
       TABLE_TYPE
  FROM SYS.ALL_INDEXES
 WHERE OWNER = '{0}'
   AND INDEX_NAME = '{1}'", EscapeLiteral(aOwner), EscapeLiteral(aName)));
        }

        public DataTable GetTableAllIndexes(string aTableName, string aOwner, string aDBLink)
        {
            // A non-empty link name becomes a suffix such as @REMOTE on the dictionary view, so
            // the remote database's dictionary is read; null or empty keeps the view local, and
            // string.Format writes nothing.
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }

            // Stays a blank unless the server major version is 11 or later, in which case only
            // VISIBLE indexes are returned.
            string viableityClause = " ";

            if (OraSvrMajorVersion >= 11)
            {
                viableityClause = " AND IND.VISIBILITY = 'VISIBLE' ";
            }
            // Placeholders are filled out of order: {0} owner, {1} quoted table name, {2} link
            // suffix, {3} visibility filter.
            return ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ RULE */ IND.*
  FROM SYS.ALL_INDEXES{2} IND
 WHERE IND.TABLE_OWNER = '{0}'
   AND IND.TABLE_NAME = {1}
 {3} ", EscapeLiteral(aOwner),
              TDBAccessHelper.QuoteString(aTableName, "'"), aDBLink, viableityClause));
        }
        public DataTable GetSynonymsDependencies(string aSynonymsName, string aOwner, string aDBLink)
        {
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }
            // Joins each synonym to ALL_OBJECTS by TABLE_NAME and TABLE_OWNER, reading both views
            // through the same link suffix, and returns the target's owner, name and type with the
            // synonym's DB_LINK.
            return ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ RULE */ S.DB_LINK,O.OWNER,O.OBJECT_NAME,O.OBJECT_TYPE 
 FROM ALL_SYNONYMS{2} S ,ALL_OBJECTS{2} O
 WHERE S.SYNONYM_NAME='{1}'
   AND S.OWNER='{0}'
   AND S.TABLE_NAME=O.OBJECT_NAME
   AND S.TABLE_OWNER=O.OWNER", EscapeLiteral(aOwner), EscapeLiteral(aSynonymsName), aDBLink));
        }

        public DataTable GetViewDependencies(string aName, string aOwner, string aType, string aDBLink)
        {
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }
            // Same exclusions as GetDependencies, but the columns are renamed OWNER, OBJECT_NAME,
            // OBJECT_TYPE and DB_LINK, as in GetSynonymsDependencies. The link suffix applies only
            // to ALL_DEPENDENCIES, while SYS.DUAL stays local. The argument order aName, aOwner,
            // aType differs from GetDependencies.
            return ExecSQLAndReturnAllData(
String.Format(@"select /*+ RULE */  REFERENCED_OWNER OWNER,
       REFERENCED_NAME OBJECT_NAME,
       REFERENCED_TYPE OBJECT_TYPE,REFERENCED_LINK_NAME DB_LINK
  from SYS.ALL_DEPENDENCIES{3}
 where REFERENCED_TYPE not in (
          select  'JAVA CLASS' from SYS.DUAL
          union
          select 'NON-EXISTENT' from SYS.DUAL
          union
          select  'UNDEFINED' from SYS.DUAL)
   and ALL_DEPENDENCIES.NAME = '{0}'
   and ALL_DEPENDENCIES.OWNER = '{1}'
   and TYPE LIKE '{2}'
   and REFERENCED_OWNER <> 'SYS'", EscapeLiteral(aName), EscapeLiteral(aOwner), EscapeLiteral(aType), aDBLink));

        }

        public DataTable GetTableStatisticInfo(string aTableName, string aOwner,string aDBLink)
        {
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }
            // ALL_ALL_TABLES covers object tables as well as relational ones; the quoted table
            // name is placed with no quotes around its placeholder.
            return ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ RULE */ T.*
  FROM SYS.ALL_ALL_TABLES{2} T
 WHERE T.OWNER = '{0}'
   AND T.TABLE_NAME = {1}", EscapeLiteral(aOwner), TDBAccessHelper.QuoteString(aTableName, "'"),
aDBLink));
        }

        public DataTable GetMaterializedViewStatisticInfo(string aTableName, string aOwner, string aDBLink)
        {
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }
            // Same shape over ALL_SNAPSHOTS, whose name column is NAME rather than TABLE_NAME.
            return ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ RULE */ T.*
  FROM SYS.ALL_SNAPSHOTS{2} T
 WHERE T.OWNER = '{0}'
   AND T.NAME = {1}", EscapeLiteral(aOwner), TDBAccessHelper.QuoteString(aTableName, "'"),
aDBLink));
        }

        public string GetViewText(string aTableName, string aOwner, string aDBLink)
        {
            if (!string.IsNullOrEmpty(aDBLink))
            {
                aDBLink = "@" + aDBLink;
            }
            DataTable dt = ExecSQLAndReturnAllData(
String.Format(@"SELECT /*+ RULE */  TEXT 
  FROM SYS.ALL_VIEWS{2}
 WHERE OWNER='{0}'
   AND VIEW_NAME = {1}", EscapeLiteral(aOwner), TDBAccessHelper.QuoteString(aTableName, "'"), aDBLink));
            // Returns the first row's TEXT, or an empty string when there is no table or no row; a
            // null TEXT also comes back empty through DBNull.ToString.
            if (dt != null && dt.Rows.Count > 0)
                return dt.Rows[0][0].ToString();
            return "";
        }

        #region PA Filters related code

        /// <summary>
        /// Each PA property runs a fresh query on every get with nothing cached, and names its
        /// tables unqualified, so they resolve as usual for the connected user.
        /// </summary>
        public DataTable PA_InstanceNames
        {
            get { return ExecSQLAndReturnAllData("SELECT DISTINCT instance_name FROM quest_instance_dim ORDER BY 1"); }
        }

        public DataTable PA_HostNames
        {
            get { return ExecSQLAndReturnAllData("SELECT DISTINCT host FROM quest_instance_dim ORDER BY 1"); }
        }

        public DataTable PA_OSNames
        {
            get { return ExecSQLAndReturnAllData("SELECT DISTINCT os_username FROM quest_os_user_dim ORDER BY 1"); }
        }

        public DataTable PA_ProgramNames
        {
            get { return ExecSQLAndReturnAllData("SELECT DISTINCT program_name FROM quest_program_dim ORDER BY 1"); }
        }

        public bool PA_HasValidQuestPA
        {
            get
            {
                // True when the current schema, upper-cased here unlike elsewhere, owns a table
                // with the name in the query; no row or a null table gives false.
                DataTable dt = ExecSQLAndReturnAllData(String.Format("SELECT /*+ RULE */ OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TABLE' AND OWNER = '{0}' AND OBJECT_NAME = 'QUEST_SC_SQL_SYNTAX_DIM'", CurrentSchema.ToUpper()));
                if (dt != null && dt.Rows.Count > 0)
                    return true;
                return false;
            }
        }

        public DataTable PA_MaxMinExecTime
        {
            // Returns one row and one column: the latest START_TIME among time rows whose pyramid
            // level has RESOLUTION_TYPE 3, as a 14-digit year-to-second string. Only the maximum
            // is selected, and the value is null when nothing matches.
            get { return ExecSQLAndReturnAllData("select to_char(max(START_TIME), 'YYYYMMDDHH24MISS') from QUEST_TIME_DIM TIME1, QUEST_CTRL_PYRAMID_LEVELS CTRL1 where CTRL1.LEVEL_ID = TIME1.PYRAMID_LEVEL AND CTRL1.RESOLUTION_TYPE=3"); }
        }
        #endregion
    }

  
}
