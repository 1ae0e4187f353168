/*
 * Declares a scenario kind enum and a long enum naming session settings. Both are numbered
 * implicitly by position, so member order fixes every value.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// NotAssigned at 0 is the default; Original is 1, and Baseline, the last member, is 5.
    /// </summary>
    public enum TScenarioType
    {
        NotAssigned = 0,
        Original,
        EngGenerated,
        UserDefined,
        Index,
        Baseline
    }
    /// <summary>
    /// Numbering starts with _OptimizerSortmergeJoinEnabled at 0, which is therefore the default of
    /// an unset field rather than None. Any member inserted in the list shifts the numbers of every
    /// member after it.
    /// </summary>
    public enum TSessionParameterProperties
    {
        _OptimizerSortmergeJoinEnabled = 0,
        _UnnestSubquery,
        AsmPowerLimit,
        CellOffloadPlanDisplay,
        CellOffloadProcessing,
        CreateStoredOutlines,
        CursorSharing,
        DbBlockChecking,
        DbCreateFileDest,
        DbCreateOnlineLogDest1,
        DbCreateOnlineLogDest2,
        DbCreateOnlineLogDest3,
        DbCreateOnlineLogDest4,
        DbCreateOnlineLogDest5,
        DbFileMultiblockReadCount,
        DbFileNameConvert,
        DDLWaitForLocks,
        FileSystemIOOptions,
        GlobalName,
        HashAreaSize,
        HashJoinEnabled,
        /// <summary>
        /// The numbered groups run consecutively, so LogArchiveDestN is 20 + N (LogArchiveDest1 is
        /// 21, LogArchiveDest10 is 30) and LogArchiveDestStateN is 30 + N.
        /// </summary>
        LogArchiveDest1,
        LogArchiveDest2,
        LogArchiveDest3,
        LogArchiveDest4,
        LogArchiveDest5,
        LogArchiveDest6,
        LogArchiveDest7,
        LogArchiveDest8,
        LogArchiveDest9,
        LogArchiveDest10,
        LogArchiveDestState1,
        LogArchiveDestState2,
        LogArchiveDestState3,
        LogArchiveDestState4,
        LogArchiveDestState5,
        LogArchiveDestState6,
        LogArchiveDestState7,
        LogArchiveDestState8,
        LogArchiveDestState9,
        LogArchiveDestState10,
        LogArchiveMinSucceedDest,
        MaxDumpFileSize,
        NLSCalendar,
        NLSComp,
        NLSCurrency,
        NLSDateFormat,
        NLSDateLanguage,
        NLSDualCurrency,
        NLSIsoCurrency,
        NLSLanguage,
        NLSLengthSemantics,
        NLSNcharConvExcp,
        NLSNumericCharacters,
        NLSSort,
        NLSTerritory,
        NLSTimeFormat,
        NLSTimeTzFormat,
        NLSTimestampFormat,
        NLSTimestampTzFormat,
        ObjectCacheMaxSizePercent,
        ObjectCacheOptimalSize,
        OLapPagePoolSize,
        OptimizerDynamicSampling,
        OptimizerFeaturesEnable,
        OptimizerIndexCaching,
        OptimizerIndexCostAdj,
        OptimizerMode,
        ParallelInstanceGroup,
        ParallelMinPercent,
        PLSQLCodeType,
        PLSQLCompilerFlags,
        PLSQLDebug,
        PLSQLOptimizerLevel,
        PLSQLV2Compatibility,
        PLSQLWarnings,
        QueryRewriteEnabled,
        QueryRewriteIntegrity,
        RemoteDependenciesMode,
        ResumableTimeout,
        SessionCachedCursors,
        SkipUnusableIndexes,
        SortAreaRetainedSize,
        SortAreaSize,
        SQLTrace,
        SQLVersion,
        SQLTuneCategory,
        StarTransformationEnabled,
        StatisticsLevel,
        TimedOSStatistics,
        TimedStatistics,
        TracefileIdentifier,
        UseStoredOutlines,
        WorkareaSizePolicy,
        /// <summary>
        /// Being last, None is 94, one past WorkareaSizePolicy at 93, and so equals the number of
        /// members before it.
        /// </summary>
        None
    }
}
