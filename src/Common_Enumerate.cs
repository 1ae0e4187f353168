/*
 * Declares enumerations and plain-field structs in two namespaces. They include a long command
 * enum grouped into regions named after views and pages, structs of public string and number
 * fields, and small code sets for statement kinds, status bars, baseline steps, classification
 * rules and link actions. None of the types carries behaviour. Where no value is written, a
 * member's number comes from its position after the previous explicit value. Reordering or
 * inserting members therefore changes the numbers of every later member.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    #region Enumerations
    /// <summary>
    /// Every member takes an implicit number from its position, and the regions do not restart the
    /// count: home is 0, close_opt_queue is 19 and optimize is 20. The first seven open_ members
    /// and their active_ counterparts differ by 7, for example open_opt_queue 1 and
    /// active_opt_queue 8. A switch on member names is unaffected by inserts, but any stored or
    /// compared integer shifts when a member is added before it.
    /// </summary>
    public enum WorkflowControllerCommandType
    {
        #region MainWindow
        home,
        open_opt_queue,
        open_scanner,
        open_inspector,
        open_lab,
        open_cross_index_analyzer,
        open_pvt,
        open_outline_mgr,
        active_opt_queue,
        active_scanner,
        active_inspector,
        active_lab,
        active_cross_index_analyzer,
        active_pvt,
        active_outline_mgr,
        active_home,
        active_support,
        active_report,
        active_uia,
        close_opt_queue,
        #endregion

        #region HomeView
        optimize,
        scanner,
        advisor,
        recommend_indexes,
        tune,
        configchangeadvisor,        
        createindexadvisor,
        unusedindexadvisor,
        migrationadvisor,
        develop,
        execute,
        generateddl,
        indexadvisor,
        voe,
        topsql,
        SendMultipleSQL,
        SubmitIndexToAnalyzeImpact,
        #endregion

        #region Common/Global
        Program_Terminate,
        Program_Check_Working,
        Program_Check_Modified,
        Program_UpdateCS_Setting,
        #endregion

        #region From Scanner, Inspector, and SQLLab Page
        OpenInspJobInInspFromScanner,
        OpenInspSQLInInspFromScanner,
        OpenInspSQLInInspFromPlanMan,
        OpenInspSQLInInspFromUIA,
        OpenInspSQLInInspFromAIM,
        OptimizeSQLinSQLabFromScanner,
        OptimizeSQLinSQLabFromInspector,
        OptimizeSQLinSQLabFromAnalyzer,
        OptimizeSQLinSQLabFromPlanMan,
        OptimizeSQLinSQLabFromUIA,
        OptimizeSQLinQueueFromScanner,
        OptimizeSQLinQueueFromInspector,
        OptimizeJobInQueueFromInspector,
        OptimizeSQLinQueueFromAnalyzer,
        OptimizeSQLinQueueFromSQLab,
        OptimizeSQLinQueueFromPlanMan,
        OptimizeSQLinQueueFromUIA,
        #endregion

        #region From SQLLab Page
        OpenOptQueueAltFromLab,
        RefreshOptQueue,
        UpdateOptQBestOptCriterion,
        CloseSQLabPage,
        #endregion

        #region From PreferencesDialog
        OpenPreferencesWindow_QueueExeCriteria,
        OpenPreferencesWindow_OptimizeOptimizeIL,
        OpenPreferencesWindow_OptimizeIndexIL,
        OpenPreferencesWindow_OptimizeBaselineIL,
        SetPreferencesWindow_OptimizeOptimizeIL,
        SetPreferencesWindow_OptimizeBaselineIL,
        #endregion

        #region From Index Analyze Page
        indexrewrite,
        SendToLab,
        #endregion

        #region From PVT Page
        SendToPlanControl,
        CreateDefaultSessionIfDefaultToCreate,
        #endregion

        #region From Baseline Page
        open_lab_baseline,
        #endregion

        #region From HomePage
        SendToManagePlanFromLab,
        open_uia,
        open_uia_from_pa
        #endregion
    }

    /// <summary>
    /// An unset instance has AllowedToTerminate false, Message null and MessageFrom at its enum
    /// default. Assigning the struct copies all three fields.
    /// </summary>
    public struct WFSProgramTerminate
    {
        public bool AllowedToTerminate;
        public TMessageLocation MessageFrom;
        public string Message;
    }
    public struct WFSJobToUIAorAIM
    {
        public string StatsXML;
        public string ConProfile;
        public string ParsingUser;
        public TBaseCommon.ProductModule SourceModule;
    }
    /// <summary>
    /// Repeats the two fields of WFSOpenJobInInsp and adds SQLID. The two are distinct types, so
    /// neither converts to the other.
    /// </summary>
    public struct WFSOpenSQLInInsp
    {
        public string GroupID;
        public string JobID;
        public string SQLID;
    }
    public struct WFSOpenJobInInsp
    {
        public string GroupID;
        public string JobID;
    }
    public struct WFSSQLToLab
    {
        public string ConnectionProfile;
        public string SetSchema;
        public string SQLText;
        public LabMode Mode;
    }
    public struct WFSJobToRep
    {
        public string ConnectionProfile;
        public string PointerXML;
    }
    public struct WFSImportOptQAltToLab
    {
        public string ConnectionProfile;
        public string SetSchema;
        public string SectionID;
        public string TaskID;
        public int ScannedSQLID;
    }
    /// <summary>
    /// BestAltCriteria is a plain int rather than an enum, so any integer is accepted and an unset
    /// field holds 0.
    /// </summary>
    public struct WFSSRefreshQueue
    {
        public string SectionId;
        public string TaskId;
        public int ScanSQLId;
        public int OptSQLId;
        public int BestAltCriteria;
    }

    /// <summary>
    /// NotAssigned at 0 is the default; the other members count up, ending with SCLD at 8.
    /// </summary>
    public enum TConversionType
    {
        NotAssigned = 0,
        PLSQL,
        COBOL,
        Indicator,
        ExternalParameter,
        Date,
        Package,
        LocalVar,
        SCLD
    }
    /// <summary>
    /// TGroupType and TGroupSource both start at NotAssigned 0 but number Scanner differently: 1
    /// here and 2 in TGroupSource. Casting the integer of one to the other therefore does not keep
    /// the name.
    /// </summary>
    public enum TGroupType
    {
        NotAssigned = 0,
        Scanner,
        Inspector
    }
    public enum TGroupSource
    {
        NotAssigned = 0,
        Queue,
        Scanner
    }
    /// <summary>
    /// With no explicit values, Production is 0 and so is the default of an unset field.
    /// </summary>
    public enum TProductEdition
    {
        Production,
        Trial,
        Beta
    }
    /// <summary>
    /// Values are written out from 0 to 5. SELECT is the default, and UNKNOWN is 5 rather than a
    /// negative sentinel.
    /// </summary>
    public enum TSQLStatementType
    {
        SELECT = 0,
        DELETE = 1,
        UPDATE = 2,
        INSERT = 3,
        MERGE = 4,
        UNKNOWN = 5
    }
    public enum TStatusBarID
    {
        First = 0,
        Second = 1,
        Third = 2
    }
    /// <summary>
    /// Normal is 0, and after it each operation has a Start and End pair. Every Start member is odd
    /// and its End is one more, from StartEnable 1 and EndEnable 2 up to StartMigrate 19 and
    /// EndMigrate 20.
    /// </summary>
    public enum TBaselineMilestone
    {
        Normal,
        StartEnable,
        EndEnable,
        StartDisable,
        EndDisable,
        StartFix,
        EndFix,
        StartNotFix,
        EndNotFix,
        StartAutoPurge,
        EndAutoPurge,
        StartNotAutoPurge,
        EndNotAutoPurge,
        StartDelete,
        EndDelete,
        StartImport,
        EndImport,
        StartExport,
        EndExport,
        StartMigrate,
        EndMigrate
    }
    #endregion
}

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// Backed by short, with no member for 0. default(TSCRuleTypes) and an unset field therefore
    /// hold a value with no name, distinct from Unknow at -1.
    /// </summary>
    public enum TSCRuleTypes : short
    {
        Unknow = -1,
        R001 = 1,
        R002 = 2,
        R003 = 3,
        R004 = 4,
        R005 = 5,
        R006 = 6,
        R007 = 7,
        R008 = 8
    }


    /// <summary>
    /// Unknow is 0 here and so the default, unlike TSCRuleTypes where it is -1.
    /// </summary>
    public enum HtmlLinkActions
    {
        Unknow = 0,
        SelectOperation = 1,
        ExcludingDUAL = 2,
        SelectOperCount = 3,
        SelectObjCount = 4,
        SelectObjectSize = 5,
        SelectCardinalitySize = 6,
        NestedLoopCardinalitySize = 7
    }
}
