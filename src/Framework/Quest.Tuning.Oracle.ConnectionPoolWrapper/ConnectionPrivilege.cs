/*
 * Data holders for the result of a privilege check: one class per module, each a set of public
 * boolean flags, plus version numbers for all modules. ConnectionPrivilege bundles one instance of
 * each. All flags start false and the version fields start at 0 until other code fills them;
 * nothing here queries the database. The flag names are used as they stand.
 */
namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The database version every module checks first.
    /// </summary>
    public class AllModulesPriv
    {
        /// <summary>
        /// Both are 0 until set, which any version comparison would read as the lowest possible
        /// version.
        /// </summary>
        public int Version;
        public int SubVersion;
    }

    public class ExecutionPriv
    {
        /// <summary>
        /// Public mutable fields, read and written directly with no validation.
        /// </summary>
        public bool AlterSession, DBMSSql, SqlArea, SqlPlanStatisticsAll, ViewBindCapture, ViewSession;
    }

    public class RunTimePriv
    {
        public bool MyStat, Parameter, StatName;
    }

    public class InspectorPriv
    {
        public bool AlterSystem, OpenCursor, SqlArea, SqlPlan, SqlTextWithNewLines, ViewSession;
    }

    public class BaselinePriv
    {
        public bool AdminSQLManObj, AlterSystem, CreateTable, DBADataFiles, DBAPlanBaseline, DBMSSPM, DBMSSql,
            DBMSXPLAN, ManagementConfig, VSQLArea, VSysParam, VSysSqlTextWithNewLines;
    }

    public class OutlinePriv
    {
        public bool AlterAnyOutline, AlterSystem, CreateAnyOutline, DropAnyOutline, OutlnPkg, SelectOl, SelectOlHints,
            SelectOlNodes, UpdateOl, UpdateOlHints, UpdateOlNodes;
    }

    public class TraceSetupPriv
    {
        public bool ViewProcess, ViewSession;
    }

    public class SQLTranslationPriv
    {
        public bool AllSQLTranslationProfiles, AllSQLTranslations, CreateSQLTranslationProfile, DBMSSQLTranslator;
    }

    /// <summary>
    /// Has no members, yet an instance is still created, so PrivIndex starts non-null.
    /// </summary>
    public class IndexPriv
    {
    }

    public class UIAPriv
    {
        public bool AWRDBAHistSQLStat, AWRDBAHistSQLSummary, AWRDBAHistSQLText, AWRDBAHistSnapshot, AWRDBAHistWRControl,
            PACtrlPyramidLevels, PADBUser, PAInstance, PAProgram, PASCAction, PASCClientInfo, PASCModule,
            PASCSQLStatFact, PASCSQLSyntax, PATime;
    }

    public class AIMPriv
    {
        public bool Database, Instance, NLSDatabase, NLSInstance, NLSSession, Option, Parameter,
            ProductComponentVersion, SGAInfo, StatLevel;
    }

    /// <summary>
    /// What a profile's login may use, per module, as the database's dictionary grants it.
    /// </summary>
    public class ConnectionPrivilege
    {
        /// <summary>
        /// Every member is created with the object, so a reader can go straight to something like
        /// PrivExec.AlterSession without null checks. Because these are public fields, a caller can
        /// still replace them, including with null.
        /// </summary>
        public AllModulesPriv PrivAllModules = new AllModulesPriv();
        public ExecutionPriv PrivExec = new ExecutionPriv();
        public RunTimePriv PrivRunTime = new RunTimePriv();
        public InspectorPriv PrivInsp = new InspectorPriv();
        public BaselinePriv PrivBaseline = new BaselinePriv();
        public OutlinePriv PrivOutline = new OutlinePriv();
        public TraceSetupPriv PrivTraceSetup = new TraceSetupPriv();
        public SQLTranslationPriv PrivSQLTranslation = new SQLTranslationPriv();
        public IndexPriv PrivIndex = new IndexPriv();
        public UIAPriv PrivUIA = new UIAPriv();
        public AIMPriv PrivAIM = new AIMPriv();
    }
}
