/*
 * Holds shared string constants and a few small types for Oracle connection handling, SQL
 * classification rules and bind-set grids. The strings with numbered placeholders are
 * composite-format patterns for connect strings and connection-profile names. The rest name
 * database versions, user roles, repository tables, SYS views, packages and privileges as fixed
 * text. Two delegate types describe callbacks that take one id or a list of ids, along with prompt
 * texts, and return a Boolean.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Reflection;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{ 
    /// <summary>
    /// Each constant name spells out the placeholder indices its pattern expects, so
    /// _012HostPortServiceName takes three arguments in order {0}, {1}, {2}.
    /// </summary>
    public static class ConstConnectionCommon
    {
        /// <summary>
        /// These are const, so their values are compiled into every calling assembly, and a change
        /// here needs those callers rebuilt.
        /// </summary>
        public const string _10g = "10g";
        public const string _11g = "11g";
        public const string _12c = "12c";
        public const string _8i = "8i";

        /// <summary>
        /// Easy-connect-style fragments: formatting _01HostPort with "srv" and 1521 gives
        /// "//srv:1521".
        /// </summary>
        public const string _01HostPort = "//{0}:{1}";
        public const string _01HostServiceName = "//{0}/{1}";
        public const string _0HostName = "//{0}";
        /// <summary>
        /// Constant concatenation makes this exactly "//{0}:{1}/{2}", so ("srv", 1521, "orcl")
        /// yields "//srv:1521/orcl"; editing _01HostPort changes this pattern too.
        /// </summary>
        public const string _012HostPortServiceName = _01HostPort + "/{2}";
        /// <summary>
        /// Four TNS descriptor shapes: with or without PORT, and with a SID or an empty
        /// CONNECT_DATA; when PORT is absent the SID moves from {2} to {1}, so callers must pass
        /// arguments to match the chosen pattern.
        /// </summary>
        public const string DESCRIPTIONADDRESSPROTOCOLTCPHOST0PORT1CONNECT_DATASID2 = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=(SID={2})))";
        public const string DESCRIPTIONADDRESSPROTOCOLTCPHOST0PORT1CONNECT_DATA = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=))";
        public const string DESCRIPTIONADDRESSPROTOCOLTCPHOST0CONNECT_DATASID1 = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0}))(CONNECT_DATA=(SID={1})))";
        public const string DESCRIPTIONADDRESSPROTOCOLTCPHOST0CONNECT_DATA = "(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0}))(CONNECT_DATA=))";
         
        /// <summary>
        /// Profile-name patterns whose parenthesised suffix marks how the connection was given; the
        /// Direct forms end in ".Direct)" and ".DirectSID)", the same text as BMFConst.Direct and
        /// BMFConst.DirectSID, and contain the "//" of BMFConst._, so these must change together.
        /// </summary>
        public const string ConnectionProfile_012LDAP = "ConnectionProfile_{0}@{1}({2}.LDAP)";
        public const string ConnectionProfile_012 = "ConnectionProfile_{0}@{1}({2})";
        public const string ConnectionProfile_01234Direct = "ConnectionProfile_{0}@//{1}:{2}/{3}({4}.Direct)";
        public const string ConnectionProfile_01234DirectSID = "ConnectionProfile_{0}@//{1}:{2}/{3}({4}.DirectSID)";
        
        public const string ConnectionManagerGridXml = "ConnectionManagerGrid.xml";

        public const string RTF = "RTF";
        public const string DT_Function = "Function";
        public const string LimitedUser = "Limited User";
        public const string PowerUser = "Power User";
        public const string NotConnected = "Not connected";
        public const string Module = "Module";

        /// <summary>
        /// Bare table names with no schema prefix, unlike the SYS-qualified names below.
        /// </summary>
        public const string QUEST_CTRL_PYRAMID_LEVELS = "QUEST_CTRL_PYRAMID_LEVELS";
        public const string QUEST_DB_USER_DIM = "QUEST_DB_USER_DIM";
        public const string QUEST_INSTANCE_DIM = "QUEST_INSTANCE_DIM";
        public const string QUEST_PROGRAM_DIM = "QUEST_PROGRAM_DIM";
        public const string QUEST_SC_ACTION_DIM = "QUEST_SC_ACTION_DIM";
        public const string QUEST_SC_CLIENT_INFO_DIM = "QUEST_SC_CLIENT_INFO_DIM";
        public const string QUEST_SC_MODULE_DIM = "QUEST_SC_MODULE_DIM";
        public const string QUEST_SC_SQL_STAT_FACT = "QUEST_SC_SQL_STAT_FACT";
        public const string QUEST_SC_SQL_SYNTAX_DIM = "QUEST_SC_SQL_SYNTAX_DIM";
        public const string QUEST_TIME_DIM = "QUEST_TIME_DIM";

        /// <summary>
        /// Schema-qualified dictionary views; the V_$ names are the SYS views behind the public V$
        /// synonyms.
        /// </summary>
        public const string SYSDBA_DATA_FILES = "SYS.DBA_DATA_FILES";
        public const string SYSDBA_HIST_SNAPSHOT = "SYS.DBA_HIST_SNAPSHOT";
        public const string SYSDBA_HIST_SQL_SUMMARY = "SYS.DBA_HIST_SQL_SUMMARY";
        public const string SYSDBA_HIST_SQLSTAT = "SYS.DBA_HIST_SQLSTAT";
        public const string SYSDBA_HIST_SQLTEXT = "SYS.DBA_HIST_SQLTEXT";
        public const string SYSDBA_HIST_WR_CONTROL = "SYS.DBA_HIST_WR_CONTROL";
        public const string SYSDBA_SQL_MANAGEMENT_CONFIG = "SYS.DBA_SQL_MANAGEMENT_CONFIG";
        public const string SYSDBA_SQL_PLAN_BASELINES = "SYS.DBA_SQL_PLAN_BASELINES";
        public const string SYSNLS_DATABASE_PARAMETERS = "SYS.NLS_DATABASE_PARAMETERS";
        public const string SYSNLS_INSTANCE_PARAMETERS = "SYS.NLS_INSTANCE_PARAMETERS";
        public const string SYSNLS_SESSION_PARAMETERS = "SYS.NLS_SESSION_PARAMETERS";
        public const string SYSOUTLN_PKG = "SYS.OUTLN_PKG";
        public const string SYSPRODUCT_COMPONENT_VERSION = "SYS.PRODUCT_COMPONENT_VERSION";
        public const string SYSV_DATABASE = "SYS.V_$DATABASE";
        public const string SYSV_INSTANCE = "SYS.V_$INSTANCE";
        public const string SYSV_MYSTAT = "SYS.V_$MYSTAT";
        public const string SYSV_OPEN_CURSOR = "SYS.V_$OPEN_CURSOR";
        public const string SYSV_OPTION = "SYS.V_$OPTION";
        public const string SYSV_PROCESS = "SYS.V_$PROCESS";
        public const string SYSV_SGAINFO = "SYS.V_$SGAINFO";
        public const string SYSV_SQL_PLAN = "SYS.V_$SQL_PLAN";
        public const string SYSV_SQL_PLAN_STATISTICS_ALL = "SYS.V_$SQL_PLAN_STATISTICS_ALL";
        public const string SYSV_SQLAREA = "SYS.V_$SQLAREA";
        public const string SYSV_STATISTICS_LEVEL = "SYS.V_$STATISTICS_LEVEL";
        public const string SYSV_STATNAME = "SYS.V_$STATNAME";
        public const string SYSV_SYSTEM_PARAMETER = "SYS.V_$SYSTEM_PARAMETER";
        public const string SYSV_SESSION = "SYS.V_$SESSION";
        public const string SYSV_PARAMETER = "SYS.V_$PARAMETER";
        public const string SYSV_SQLBINDCAPTURE = "SYS.V_$SQL_BIND_CAPTURE";

        public const string Privileges = "Privileges";
        public const string DBMS_SPM = "DBMS_SPM";
        public const string DBMS_SQL = "DBMS_SQL";
        public const string DBMS_XPLAN = "DBMS_XPLAN";
        /// <summary>
        /// Privilege names keep their embedded spaces, as the privilege is written in SQL, while
        /// the constant names drop them.
        /// </summary>
        public const string ADMINISTERSQLMANAGEMENTOBJECT = "ADMINISTER SQL MANAGEMENT OBJECT";
        public const string ALTERANYOUTLINE = "ALTER ANY OUTLINE";
        public const string ALTERSESSION = "ALTER SESSION";
        public const string ALTERSYSTEM = "ALTER SYSTEM";
        public const string CREATEANYOUTLINE = "CREATE ANY OUTLINE";
        public const string CREATETABLE = "CREATE TABLE";
        public const string DROPANYOUTLINE = "DROP ANY OUTLINE";
        public const string OUTLNOL = "OUTLN.OL$";
        public const string OUTLNOLHINTS = "OUTLN.OL$HINTS";

        /// <summary>
        /// Unlike DBMS_SPM and the other package names above, DBMS_SQL_TRANSLATOR carries the SYS
        /// prefix.
        /// </summary>
        public const string CREATESQLTRANSLATIONPROFILE = "CREATE SQL TRANSLATION PROFILE";
        public const string ALL_SQL_TRANSLATION_PROFILES = "SYS.ALL_SQL_TRANSLATION_PROFILES";
        public const string ALL_SQL_TRANSLATIONS = "SYS.ALL_SQL_TRANSLATIONS";
        public const string DBMS_SQL_TRANSLATOR = "SYS.DBMS_SQL_TRANSLATOR";
    }

    public enum BindSetInvalidReason { None, IncorrectDataType, Nameless, DuplicateName, DuplicateValues, NoDataType };

    public static class BindSetGridConst
    {
        /// <summary>
        /// SlashComma is the two characters backslash and comma, and DoubleDoubleQuote is two quote
        /// characters, the escaped counterparts of Comma and DoubleQuote.
        /// </summary>
        public const string SlashComma = "\\,";
        public const string Comma = ",";
        public const string DoubleDoubleQuote = "\"\"";
        public const string DoubleQuote = "\"";
        public const string QSOBindvars = "QSOBindvars";
        public const string QSODataType = "QSODataType";
        public const string QSOSetName = "QSOSetName";
        public const string TextEdit = "TextEdit";
    }

    public static class BMFConst
    {
        public const string _ = "//"; // indicate Direct 
        public const string DirectSID = ".DirectSID)";
        public const string Direct = ".Direct)";
    }

    public enum AlertType
    {
       None,
       Usage,
       Status,
       Link
    }   

    /// <summary>
    /// Both callbacks get a normal and a ctr prompt message; the list form also takes a header for
    /// the prompt.
    /// </summary>
    public delegate Boolean CheckAllowChangeHandler(Int32 id, string normalPromptMessage, string ctrPromptMessage);
    public delegate Boolean CheckAllowChangesHandler(List<Int32> ids, string normalPromptMessage, string ctrPromptMessage,string PromptHeader);
}
