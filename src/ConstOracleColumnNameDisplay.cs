/*
 * Holds const strings for Oracle column names, arranged alphabetically by identifier. Each
 * identifier here also appears in ConstOracleColumnName with the same value, so the two classes
 * yield the same text for a given name. They are separate fields, though, so editing a value in
 * one class leaves the other unchanged. As const fields, the values are compiled into callers,
 * which must be rebuilt to see a change.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The class has only const members, so it holds no state and needs no initialization order,
    /// and its fields can be used in switch case labels.
    /// </summary>
    public static class ConstOracleColumnNameDisplay
    {
        public const string ACTION = "ACTION";
        public const string ACTION_HASH = "ACTION_HASH";
        public const string ADDRESS = "ADDRESS";
        public const string APPLICATION_WAIT_TIME = "APPLICATION_WAIT_TIME";
        public const string BIND_DATA = "BIND_DATA";
        public const string BUFFER_GETS = "BUFFER_GETS";
        /// <summary>
        /// BUFFER_GETSEXECUTIONS holds BUFFER_GETS/EXECUTIONS; a slash cannot appear in a C#
        /// identifier, so only the value carries it.
        /// </summary>
        public const string BUFFER_GETSEXECUTIONS = "BUFFER_GETS/EXECUTIONS";
        public const string CHILD_LATCH = "CHILD_LATCH";
        public const string CLUSTER_WAIT_TIME = "CLUSTER_WAIT_TIME";

        /// <summary>
        /// COLLECTIONORDER holds COLLECTION ORDER, with a space rather than an underscore.
        /// </summary>
        public const string COLLECTIONORDER = "COLLECTION ORDER";
        public const string COMMAND_TYPE = "COMMAND_TYPE";
        /// <summary>
        /// COMMANDTYPE (value COMMAND TYPE) and COMMAND_TYPE (value COMMAND_TYPE) are different
        /// strings, so picking the wrong one yields a different name.
        /// </summary>
        public const string COMMANDTYPE = "COMMAND TYPE";
        public const string CON_ID = "CON_ID";
        public const string CONCURRENCY_WAIT_TIME = "CONCURRENCY_WAIT_TIME";
        public const string CONTAINER = "CONTAINER";
        public const string CPU_TIME = "CPU_TIME";

        public const string DIRECT_WRITES = "DIRECT_WRITES";
        public const string DISK_READS = "DISK_READS";
        /// <summary>
        /// These are two more slashed values, DISK_READS/BUFFER_GETS and DISK_READS/EXECUTIONS,
        /// each written from two other names in this class.
        /// </summary>
        public const string DISK_READSBUFFER_GETS = "DISK_READS/BUFFER_GETS";
        public const string DISK_READSEXECUTIONS = "DISK_READS/EXECUTIONS";

        public const string ELAPSED_TIME = "ELAPSED_TIME";
        /// <summary>
        /// ELAPSED_TIME/EXECUTIONS follows the same slash pattern.
        /// </summary>
        public const string ELAPSED_TIMEEXECUTIONS = "ELAPSED_TIME/EXECUTIONS";

        public const string END_OF_FETCH_COUNT = "END_OF_FETCH_COUNT";
        public const string EXACT_MATCHING_SIGNATURE = "EXACT_MATCHING_SIGNATURE";
        public const string EXECUTIONS = "EXECUTIONS";

        public const string FETCHES = "FETCHES";
        public const string FIRST_LOAD_TIME = "FIRST_LOAD_TIME";
        public const string FORCE_MATCHING_SIGNATURE = "FORCE_MATCHING_SIGNATURE";
        /// <summary>
        /// In this class FULL_PLAN_HASH_VALUE sits in alphabetical order among the F names; order
        /// does not affect any value.
        /// </summary>
        public const string FULL_PLAN_HASH_VALUE = "FULL_PLAN_HASH_VALUE";

        public const string HASH_VALUE = "HASH_VALUE";
        public const string INVALIDATIONS = "INVALIDATIONS";
        /// <summary>
        /// The IO_ and IS_ constants are interleaved alphabetically here, and each value equals its
        /// identifier.
        /// </summary>
        public const string IO_CELL_OFFLOAD_ELIGIBLE_BYTES = "IO_CELL_OFFLOAD_ELIGIBLE_BYTES";
        public const string IO_CELL_OFFLOAD_RETURNED_BYTES = "IO_CELL_OFFLOAD_RETURNED_BYTES";
        public const string IO_CELL_UNCOMPRESSED_BYTES = "IO_CELL_UNCOMPRESSED_BYTES";
        public const string IO_INTERCONNECT_BYTES = "IO_INTERCONNECT_BYTES";
        public const string IS_BIND_AWARE = "IS_BIND_AWARE";
        public const string IS_BIND_SENSITIVE = "IS_BIND_SENSITIVE";
        public const string IS_OBSOLETE = "IS_OBSOLETE";
        public const string IS_REOPTIMIZABLE = "IS_REOPTIMIZABLE";
        public const string IS_RESOLVED_ADAPTIVE_PLAN = "IS_RESOLVED_ADAPTIVE_PLAN";
        public const string IS_SHAREABLE = "IS_SHAREABLE";

        public const string JAVA_EXEC_TIME = "JAVA_EXEC_TIME";

        public const string KEPT_VERSIONS = "KEPT_VERSIONS";

        public const string LAST_ACTIVE_CHILD_ADDRESS = "LAST_ACTIVE_CHILD_ADDRESS";
        public const string LAST_ACTIVE_TIME = "LAST_ACTIVE_TIME";
        public const string LAST_LOAD_TIME = "LAST_LOAD_TIME";
        public const string LITERAL_HASH_VALUE = "LITERAL_HASH_VALUE";
        public const string LOADED_VERSIONS = "LOADED_VERSIONS";
        public const string LOADS = "LOADS";
        public const string LOCKED_TOTAL = "LOCKED_TOTAL";

        public const string MODULE = "MODULE";
        public const string MODULE_HASH = "MODULE_HASH";

        public const string OBJECT_STATUS = "OBJECT_STATUS";
        public const string OLD_HASH_VALUE = "OLD_HASH_VALUE";
        public const string OPEN_VERSIONS = "OPEN_VERSIONS";
        public const string OPTIMIZED_PHY_READ_REQUESTS = "OPTIMIZED_PHY_READ_REQUESTS";
        public const string OPTIMIZER_COST = "OPTIMIZER_COST";
        public const string OPTIMIZER_ENV = "OPTIMIZER_ENV";
        public const string OPTIMIZER_ENV_HASH_VALUE = "OPTIMIZER_ENV_HASH_VALUE";
        public const string OPTIMIZER_MODE = "OPTIMIZER_MODE";
        /// <summary>
        /// OSUSER sits here in alphabetical order; its value is OSUSER, with no underscore.
        /// </summary>
        public const string OSUSER = "OSUSER";
        public const string OUTLINE_CATEGORY = "OUTLINE_CATEGORY";
        public const string OUTLINE_SID = "OUTLINE_SID";

        public const string PARSE_CALLS = "PARSE_CALLS";
        public const string PARSING_SCHEMA_ID = "PARSING_SCHEMA_ID";
        public const string PARSING_SCHEMA_NAME = "PARSING_SCHEMA_NAME";
        public const string PARSING_USER_ID = "PARSING_USER_ID";
        /// <summary>
        /// PARSINGSCHEMA and PARSINGUSER hold spaced text, PARSING SCHEMA and PARSING USER, which
        /// is distinct from the underscored PARSING_ constants just above.
        /// </summary>
        public const string PARSINGSCHEMA = "PARSING SCHEMA";
        public const string PARSINGUSER = "PARSING USER";
        public const string PERSISTENT_MEM = "PERSISTENT_MEM";
        public const string PHYSICAL_READ_BYTES = "PHYSICAL_READ_BYTES";
        public const string PHYSICAL_READ_REQUESTS = "PHYSICAL_READ_REQUESTS";
        public const string PHYSICAL_WRITE_BYTES = "PHYSICAL_WRITE_BYTES";
        public const string PHYSICAL_WRITE_REQUESTS = "PHYSICAL_WRITE_REQUESTS";
        public const string PINNED_TOTAL = "PINNED_TOTAL";
        public const string PLAN_HASH_VALUE = "PLAN_HASH_VALUE";
        public const string PLSQL_EXEC_TIME = "PLSQL_EXEC_TIME";
        public const string PROGRAM = "PROGRAM";
        public const string PROGRAM_ID = "PROGRAM_ID";
        /// <summary>
        /// PROGRAM_LINE holds PROGRAM_LINE#, with a trailing hash sign.
        /// </summary>
        public const string PROGRAM_LINE = "PROGRAM_LINE#";
        public const string PX_SERVERS_EXECUTIONS = "PX_SERVERS_EXECUTIONS";

        public const string REMOTE = "REMOTE";
        public const string ROWS_PROCESSED = "ROWS_PROCESSED";
        public const string RUNTIME_MEM = "RUNTIME_MEM";

        /// <summary>
        /// SCHEMANAME has no underscore in either its identifier or its value, unlike
        /// PARSING_SCHEMA_NAME.
        /// </summary>
        public const string SCHEMANAME = "SCHEMANAME";
        public const string SERIALIZABLE_ABORTS = "SERIALIZABLE_ABORTS";
        public const string SHARABLE_MEM = "SHARABLE_MEM";
        public const string SID = "SID";
        public const string SORTS = "SORTS";
        /// <summary>
        /// SQL_FULLTEXT and SQL_TEXT are distinct constants with distinct values.
        /// </summary>
        public const string SQL_FULLTEXT = "SQL_FULLTEXT";
        public const string SQL_ID = "SQL_ID";
        public const string SQL_PATCH = "SQL_PATCH";
        public const string SQL_PLAN_BASELINE = "SQL_PLAN_BASELINE";
        public const string SQL_PROFILE = "SQL_PROFILE";
        public const string SQL_TEXT = "SQL_TEXT";

        public const string TERMINAL = "TERMINAL";
        public const string TYPECHECK_MEM = "TYPECHECK_MEM";

        public const string USER_IO_WAIT_TIME = "USER_IO_WAIT_TIME";
        /// <summary>
        /// USERCOMMENTS holds USER COMMENTS, with a space.
        /// </summary>
        public const string USERCOMMENTS = "USER COMMENTS";
        public const string USERS_EXECUTING = "USERS_EXECUTING";
        public const string USERS_OPENING = "USERS_OPENING";

        public const string VERSION_COUNT = "VERSION_COUNT";

    }
}
