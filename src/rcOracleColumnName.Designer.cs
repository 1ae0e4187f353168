namespace Quest.Tuning.Oracle.Common {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class rcOracleColumnName {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal rcOracleColumnName() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcOracleColumnName", typeof(rcOracleColumnName).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ACTION {
            get {
                return ResourceManager.GetString("ACTION", resourceCulture);
            }
        }

        public static string ACTION_HASH {
            get {
                return ResourceManager.GetString("ACTION_HASH", resourceCulture);
            }
        }

        public static string ADDRESS {
            get {
                return ResourceManager.GetString("ADDRESS", resourceCulture);
            }
        }

        public static string APPLICATION_WAIT_TIME {
            get {
                return ResourceManager.GetString("APPLICATION_WAIT_TIME", resourceCulture);
            }
        }

        public static string BIND_DATA {
            get {
                return ResourceManager.GetString("BIND_DATA", resourceCulture);
            }
        }

        public static string BUFFER_GETS {
            get {
                return ResourceManager.GetString("BUFFER_GETS", resourceCulture);
            }
        }

        public static string BUFFER_GETSEXECUTIONS {
            get {
                return ResourceManager.GetString("BUFFER_GETSEXECUTIONS", resourceCulture);
            }
        }

        public static string CHILD_LATCH {
            get {
                return ResourceManager.GetString("CHILD_LATCH", resourceCulture);
            }
        }

        public static string CLUSTER_WAIT_TIME {
            get {
                return ResourceManager.GetString("CLUSTER_WAIT_TIME", resourceCulture);
            }
        }

        public static string COLLECTIONORDER {
            get {
                return ResourceManager.GetString("COLLECTIONORDER", resourceCulture);
            }
        }

        public static string COMMAND_TYPE {
            get {
                return ResourceManager.GetString("COMMAND_TYPE", resourceCulture);
            }
        }

        public static string COMMANDTYPE {
            get {
                return ResourceManager.GetString("COMMANDTYPE", resourceCulture);
            }
        }

        public static string CON_ID {
            get {
                return ResourceManager.GetString("CON_ID", resourceCulture);
            }
        }

        public static string CONCURRENCY_WAIT_TIME {
            get {
                return ResourceManager.GetString("CONCURRENCY_WAIT_TIME", resourceCulture);
            }
        }

        public static string CONTAINER {
            get {
                return ResourceManager.GetString("CONTAINER", resourceCulture);
            }
        }

        public static string CPU_TIME {
            get {
                return ResourceManager.GetString("CPU_TIME", resourceCulture);
            }
        }

        public static string DIRECT_WRITES {
            get {
                return ResourceManager.GetString("DIRECT_WRITES", resourceCulture);
            }
        }

        public static string DISK_READS {
            get {
                return ResourceManager.GetString("DISK_READS", resourceCulture);
            }
        }

        public static string DISK_READSBUFFER_GETS {
            get {
                return ResourceManager.GetString("DISK_READSBUFFER_GETS", resourceCulture);
            }
        }

        public static string DISK_READSEXECUTIONS {
            get {
                return ResourceManager.GetString("DISK_READSEXECUTIONS", resourceCulture);
            }
        }

        public static string ELAPSED_TIMEEXECUTIONS {
            get {
                return ResourceManager.GetString("ELAPSED_TIMEEXECUTIONS", resourceCulture);
            }
        }

        public static string ELAPSED_TIME {
            get {
                return ResourceManager.GetString("ELAPSED_TIME", resourceCulture);
            }
        }

        public static string END_OF_FETCH_COUNT {
            get {
                return ResourceManager.GetString("END_OF_FETCH_COUNT", resourceCulture);
            }
        }

        public static string EXACT_MATCHING_SIGNATURE {
            get {
                return ResourceManager.GetString("EXACT_MATCHING_SIGNATURE", resourceCulture);
            }
        }

        public static string EXECUTIONS {
            get {
                return ResourceManager.GetString("EXECUTIONS", resourceCulture);
            }
        }

        public static string FETCHES {
            get {
                return ResourceManager.GetString("FETCHES", resourceCulture);
            }
        }

        public static string FIRST_LOAD_TIME {
            get {
                return ResourceManager.GetString("FIRST_LOAD_TIME", resourceCulture);
            }
        }

        public static string FORCE_MATCHING_SIGNATURE {
            get {
                return ResourceManager.GetString("FORCE_MATCHING_SIGNATURE", resourceCulture);
            }
        }

        public static string FULL_PLAN_HASH_VALUE {
            get {
                return ResourceManager.GetString("FULL_PLAN_HASH_VALUE", resourceCulture);
            }
        }

        public static string HASH_VALUE {
            get {
                return ResourceManager.GetString("HASH_VALUE", resourceCulture);
            }
        }

        public static string INVALIDATIONS {
            get {
                return ResourceManager.GetString("INVALIDATIONS", resourceCulture);
            }
        }

        public static string IO_CELL_OFFLOAD_ELIGIBLE_BYTES {
            get {
                return ResourceManager.GetString("IO_CELL_OFFLOAD_ELIGIBLE_BYTES", resourceCulture);
            }
        }

        public static string IO_CELL_OFFLOAD_RETURNED_BYTES {
            get {
                return ResourceManager.GetString("IO_CELL_OFFLOAD_RETURNED_BYTES", resourceCulture);
            }
        }

        public static string IO_CELL_UNCOMPRESSED_BYTES {
            get {
                return ResourceManager.GetString("IO_CELL_UNCOMPRESSED_BYTES", resourceCulture);
            }
        }

        public static string IO_INTERCONNECT_BYTES {
            get {
                return ResourceManager.GetString("IO_INTERCONNECT_BYTES", resourceCulture);
            }
        }

        public static string IS_BIND_AWARE {
            get {
                return ResourceManager.GetString("IS_BIND_AWARE", resourceCulture);
            }
        }

        public static string IS_BIND_SENSITIVE {
            get {
                return ResourceManager.GetString("IS_BIND_SENSITIVE", resourceCulture);
            }
        }

        public static string IS_OBSOLETE {
            get {
                return ResourceManager.GetString("IS_OBSOLETE", resourceCulture);
            }
        }

        public static string IS_REOPTIMIZABLE {
            get {
                return ResourceManager.GetString("IS_REOPTIMIZABLE", resourceCulture);
            }
        }

        public static string IS_RESOLVED_ADAPTIVE_PLAN {
            get {
                return ResourceManager.GetString("IS_RESOLVED_ADAPTIVE_PLAN", resourceCulture);
            }
        }

        public static string IS_SHAREABLE {
            get {
                return ResourceManager.GetString("IS_SHAREABLE", resourceCulture);
            }
        }

        public static string JAVA_EXEC_TIME {
            get {
                return ResourceManager.GetString("JAVA_EXEC_TIME", resourceCulture);
            }
        }

        public static string KEPT_VERSIONS {
            get {
                return ResourceManager.GetString("KEPT_VERSIONS", resourceCulture);
            }
        }

        public static string LAST_ACTIVE_CHILD_ADDRESS {
            get {
                return ResourceManager.GetString("LAST_ACTIVE_CHILD_ADDRESS", resourceCulture);
            }
        }

        public static string LAST_ACTIVE_TIME {
            get {
                return ResourceManager.GetString("LAST_ACTIVE_TIME", resourceCulture);
            }
        }

        public static string LAST_LOAD_TIME {
            get {
                return ResourceManager.GetString("LAST_LOAD_TIME", resourceCulture);
            }
        }

        public static string LITERAL_HASH_VALUE {
            get {
                return ResourceManager.GetString("LITERAL_HASH_VALUE", resourceCulture);
            }
        }

        public static string LOADED_VERSIONS {
            get {
                return ResourceManager.GetString("LOADED_VERSIONS", resourceCulture);
            }
        }

        public static string LOADS {
            get {
                return ResourceManager.GetString("LOADS", resourceCulture);
            }
        }

        public static string LOCKED_TOTAL {
            get {
                return ResourceManager.GetString("LOCKED_TOTAL", resourceCulture);
            }
        }

        public static string MODULE {
            get {
                return ResourceManager.GetString("MODULE", resourceCulture);
            }
        }

        public static string MODULE_HASH {
            get {
                return ResourceManager.GetString("MODULE_HASH", resourceCulture);
            }
        }

        public static string OBJECT_STATUS {
            get {
                return ResourceManager.GetString("OBJECT_STATUS", resourceCulture);
            }
        }

        public static string OLD_HASH_VALUE {
            get {
                return ResourceManager.GetString("OLD_HASH_VALUE", resourceCulture);
            }
        }

        public static string OPEN_VERSIONS {
            get {
                return ResourceManager.GetString("OPEN_VERSIONS", resourceCulture);
            }
        }

        public static string OPTIMIZED_PHY_READ_REQUESTS {
            get {
                return ResourceManager.GetString("OPTIMIZED_PHY_READ_REQUESTS", resourceCulture);
            }
        }

        public static string OPTIMIZER_COST {
            get {
                return ResourceManager.GetString("OPTIMIZER_COST", resourceCulture);
            }
        }

        public static string OPTIMIZER_ENV {
            get {
                return ResourceManager.GetString("OPTIMIZER_ENV", resourceCulture);
            }
        }

        public static string OPTIMIZER_ENV_HASH_VALUE {
            get {
                return ResourceManager.GetString("OPTIMIZER_ENV_HASH_VALUE", resourceCulture);
            }
        }

        public static string OPTIMIZER_MODE {
            get {
                return ResourceManager.GetString("OPTIMIZER_MODE", resourceCulture);
            }
        }

        public static string OSUSER {
            get {
                return ResourceManager.GetString("OSUSER", resourceCulture);
            }
        }

        public static string OUTLINE_CATEGORY {
            get {
                return ResourceManager.GetString("OUTLINE_CATEGORY", resourceCulture);
            }
        }

        public static string OUTLINE_SID {
            get {
                return ResourceManager.GetString("OUTLINE_SID", resourceCulture);
            }
        }

        public static string PARSE_CALLS {
            get {
                return ResourceManager.GetString("PARSE_CALLS", resourceCulture);
            }
        }

        public static string PARSING_SCHEMA_ID {
            get {
                return ResourceManager.GetString("PARSING_SCHEMA_ID", resourceCulture);
            }
        }

        public static string PARSING_SCHEMA_NAME {
            get {
                return ResourceManager.GetString("PARSING_SCHEMA_NAME", resourceCulture);
            }
        }

        public static string PARSING_USER_ID {
            get {
                return ResourceManager.GetString("PARSING_USER_ID", resourceCulture);
            }
        }

        public static string PARSINGSCHEMA {
            get {
                return ResourceManager.GetString("PARSINGSCHEMA", resourceCulture);
            }
        }

        public static string PARSINGUSER {
            get {
                return ResourceManager.GetString("PARSINGUSER", resourceCulture);
            }
        }

        public static string PERSISTENT_MEM {
            get {
                return ResourceManager.GetString("PERSISTENT_MEM", resourceCulture);
            }
        }

        public static string PHYSICAL_READ_BYTES {
            get {
                return ResourceManager.GetString("PHYSICAL_READ_BYTES", resourceCulture);
            }
        }

        public static string PHYSICAL_READ_REQUESTS {
            get {
                return ResourceManager.GetString("PHYSICAL_READ_REQUESTS", resourceCulture);
            }
        }

        public static string PHYSICAL_WRITE_BYTES {
            get {
                return ResourceManager.GetString("PHYSICAL_WRITE_BYTES", resourceCulture);
            }
        }

        public static string PHYSICAL_WRITE_REQUESTS {
            get {
                return ResourceManager.GetString("PHYSICAL_WRITE_REQUESTS", resourceCulture);
            }
        }

        public static string PINNED_TOTAL {
            get {
                return ResourceManager.GetString("PINNED_TOTAL", resourceCulture);
            }
        }

        public static string PLAN_HASH_VALUE {
            get {
                return ResourceManager.GetString("PLAN_HASH_VALUE", resourceCulture);
            }
        }

        public static string PLSQL_EXEC_TIME {
            get {
                return ResourceManager.GetString("PLSQL_EXEC_TIME", resourceCulture);
            }
        }

        public static string PROGRAM {
            get {
                return ResourceManager.GetString("PROGRAM", resourceCulture);
            }
        }

        public static string PROGRAM_ID {
            get {
                return ResourceManager.GetString("PROGRAM_ID", resourceCulture);
            }
        }

        public static string PROGRAM_LINE {
            get {
                return ResourceManager.GetString("PROGRAM_LINE", resourceCulture);
            }
        }

        public static string PX_SERVERS_EXECUTIONS {
            get {
                return ResourceManager.GetString("PX_SERVERS_EXECUTIONS", resourceCulture);
            }
        }

        public static string REMOTE {
            get {
                return ResourceManager.GetString("REMOTE", resourceCulture);
            }
        }

        public static string ROWS_PROCESSED {
            get {
                return ResourceManager.GetString("ROWS_PROCESSED", resourceCulture);
            }
        }

        public static string RUNTIME_MEM {
            get {
                return ResourceManager.GetString("RUNTIME_MEM", resourceCulture);
            }
        }

        public static string SCHEMANAME {
            get {
                return ResourceManager.GetString("SCHEMANAME", resourceCulture);
            }
        }

        public static string SERIALIZABLE_ABORTS {
            get {
                return ResourceManager.GetString("SERIALIZABLE_ABORTS", resourceCulture);
            }
        }

        public static string SHARABLE_MEM {
            get {
                return ResourceManager.GetString("SHARABLE_MEM", resourceCulture);
            }
        }

        public static string SID {
            get {
                return ResourceManager.GetString("SID", resourceCulture);
            }
        }

        public static string SORTS {
            get {
                return ResourceManager.GetString("SORTS", resourceCulture);
            }
        }

        public static string SQL_FULLTEXT {
            get {
                return ResourceManager.GetString("SQL_FULLTEXT", resourceCulture);
            }
        }

        public static string SQL_ID {
            get {
                return ResourceManager.GetString("SQL_ID", resourceCulture);
            }
        }

        public static string SQL_PATCH {
            get {
                return ResourceManager.GetString("SQL_PATCH", resourceCulture);
            }
        }

        public static string SQL_PLAN_BASELINE {
            get {
                return ResourceManager.GetString("SQL_PLAN_BASELINE", resourceCulture);
            }
        }

        public static string SQL_PROFILE {
            get {
                return ResourceManager.GetString("SQL_PROFILE", resourceCulture);
            }
        }

        public static string SQL_TEXT {
            get {
                return ResourceManager.GetString("SQL_TEXT", resourceCulture);
            }
        }

        public static string TERMINAL {
            get {
                return ResourceManager.GetString("TERMINAL", resourceCulture);
            }
        }

        public static string TYPECHECK_MEM {
            get {
                return ResourceManager.GetString("TYPECHECK_MEM", resourceCulture);
            }
        }

        public static string USER_IO_WAIT_TIME {
            get {
                return ResourceManager.GetString("USER_IO_WAIT_TIME", resourceCulture);
            }
        }

        public static string USERCOMMENTS {
            get {
                return ResourceManager.GetString("USERCOMMENTS", resourceCulture);
            }
        }

        public static string USERS_EXECUTING {
            get {
                return ResourceManager.GetString("USERS_EXECUTING", resourceCulture);
            }
        }

        public static string USERS_OPENING {
            get {
                return ResourceManager.GetString("USERS_OPENING", resourceCulture);
            }
        }

        public static string VERSION_COUNT {
            get {
                return ResourceManager.GetString("VERSION_COUNT", resourceCulture);
            }
        }
    }
}
