/*
 * Defines one static class of public string constants, so other code can refer to a phrase by name
 * instead of repeating its text. The values are short phrases grouped by #region into feature
 * areas. Many follow a few fixed shapes: a leading word such as Main, MajorUse, Workflow or
 * Custom, then a feature name, then an action or setting. The class has no methods and no mutable
 * state, so there is no call order to keep. Every member is const, so the compiler copies each
 * value into any assembly that uses it, and a changed value reaches that assembly only after it is
 * rebuilt.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Holds strings for session literal usage.
    /// </summary>
    static public class ReactiveOraConst
    {
        #region AnalyzeImpact

        /// <summary>
        /// These two values share the prefix "AnalyzeImpact UserMarkSQL " and differ only in their
        /// last word, so any check that looks at the start of the string cannot tell them apart.
        /// Code that needs to distinguish them has to compare the full text, including case and
        /// spacing.
        /// </summary>
        public const string AnalyzeImpactUserMarkSQLIgnored = "AnalyzeImpact UserMarkSQL Ignored";
        public const string AnalyzeImpactUserMarkSQLInUse = "AnalyzeImpact UserMarkSQL InUse";
        /// <summary>
        /// The three ScanCode values differ only in their third word: File, DBObject or Clipboard.
        /// The same trio appears in the OptimizeIndex region with only the leading word changed, so
        /// the last two words of each pair are identical.
        /// </summary>
        public const string AnalyzeImpactScanCodeFile = "AnalyzeImpact ScanCode File";
        public const string AnalyzeImpactScanCodeDBObject = "AnalyzeImpact ScanCode DBObject";
        public const string AnalyzeImpactScanCodeClipboard = "AnalyzeImpact ScanCode Clipboard";

        /// <summary>
        /// Each Workflow value has the shape "Workflow &lt;from&gt; to &lt;to&gt;". Splitting this
        /// one on spaces gives four tokens: "Workflow", "AnalyzeImpact", "to" and "BatchOptimize",
        /// with the source second and the target fourth. The next two lines keep the source and
        /// change only the target.
        /// </summary>
        public const string WorkflowAnalyzeImpactToBatchOptimize = "Workflow AnalyzeImpact to BatchOptimize";
        public const string WorkflowAnalyzeImpactToPlanControl = "Workflow AnalyzeImpact to PlanControl";
        public const string WorkflowAnalyzeImpactToSQLRewrite = "Workflow AnalyzeImpact to SQLRewrite";

        /// <summary>
        /// The second word, "AnalyzeImpact", is the same text as the C_AnalyzeImpact value in the
        /// SessionName region. The Main values for InspectSGA, ScanSQL and OptimizeIndexes match
        /// their session names in the same way.
        /// </summary>
        public const string MainAnalyzeImpactAnalyze = "Main AnalyzeImpact Analyze";

        /// <summary>
        /// Each MajorUse value in this class is two words: "MajorUse" followed by one feature name
        /// with no spaces inside it.
        /// </summary>
        public const string MajorUseAnalyzeImpact = "MajorUse AnalyzeImpact";

        /// <summary>
        /// The Create values here alternate with Custom values in the file. Members are always read
        /// by name, so their position and order in the class have no effect on what any caller
        /// receives.
        /// </summary>
        public const string AnalyzeImpactCreateCustom = "AnalyzeImpact Create Custom";

        /// <summary>
        /// Custom values are longer phrases that mix upper- and lowercase words with single spaces.
        /// Changing a space, the case of a word or the wording produces a different string for
        /// every caller once that caller is rebuilt.
        /// </summary>
        public const string CustomAnalyzeImpactPercentageOfAffectedSQL = "Custom AnalyzeImpact Percentage of Affected SQL";

        public const string AnalyzeImpactCreateParametersChanges = "AnalyzeImpact Create ParametersChanges";

        public const string AnalyzeImpactCreateIndexing = "AnalyzeImpact Create Indexing";

        public const string CustomAnalyzeImpactPercentageOfCreatedIndexUsed = "Custom AnalyzeImpact Percentage of Created Index Used";

        public const string AnalyzeImpactCreateDatbaseVersion = "AnalyzeImpact Create DatbaseVersion";

        /// <summary>
        /// Each ChooseSource value names its source in the third word. The OptimizeIndex region
        /// holds a matching group in which only the leading feature word differs.
        /// </summary>
        public const string AnalyzeImpactChooseSourceSQLArea = "AnalyzeImpact ChooseSource SQLArea";

        public const string CustomAnalyzeImpactNumberOfDifferentDatabaseParametersFound = "Custom AnalyzeImpact Number of different database parameters found";

        public const string AnalyzeImpactChooseSourcePA = "AnalyzeImpact ChooseSource PI";
        public const string AnalyzeImpactChooseSourceScanCode = "AnalyzeImpact ChooseSource ScanCode";

        public const string CustomAnalyzeImpactPercentageOfImprovementOnElapsedTime = "Custom AnalyzeImpact Percentage of Improvement on Elapsed Time";

        public const string AnalyzeImpactChooseSourceAWR = "AnalyzeImpact ChooseSource AWR";

        /// <summary>
        /// This value is two words, with "ResumeValidateSQL" written as one token, unlike the
        /// three- and four-word values around it.
        /// </summary>
        public const string AnalyzeImpactResumeValidateSQL = "AnalyzeImpact ResumeValidateSQL";

        public const string CustomAnalyzeImpactPercentageOfImprovementOnCPU = "Custom AnalyzeImpact Percentage of Improvement on CPU";

        /// <summary>
        /// This value and the CollectedSQLAgain value below share the prefix "AnalyzeImpact
        /// ReuseAnalyzeImpactSession " and differ only in their last word. Anything that compares
        /// only the start of the string treats them as the same.
        /// </summary>
        public const string AnalyzeImpactReuseAnalyzeImpactSessionKeepSQL = "AnalyzeImpact ReuseAnalyzeImpactSession KeepSQL";

        public const string CustomAnalyzeImpactPercentageOfImprovementOnCost = "Custom AnalyzeImpact Percentage of Improvement on Cost";

        public const string AnalyzeImpactReuseAnalyzeImpactSessionCollectedSQLAgain = "AnalyzeImpact ReuseAnalyzeImpactSession CollectedSQLAgain";

        public const string CustomAnalyzeImpactPercentageOfImprovementOnBufferGets = "Custom AnalyzeImpact Percentage of Improvement on Buffer Gets";

        /// <summary>
        /// A summary-style Custom value. Like the other Custom entries, its exact text matters
        /// rather than its position in the class.
        /// </summary>
        public const string CustomAnalyzeImpactImpactAnalysisResultSummary = "Custom AnalyzeImpact Impact Analysis Result Summary";

        public const string CustomAnalyzeImpactNumberOfIndexesCreated = "Custom AnalyzeImpact Number of indexes created";
        public const string CustomAnalyzeImpactNumberOfParametersChanged = "Custom AnalyzeImpact Number of parameters changed";

        /// <summary>
        /// These three Custom values follow the same "Custom AnalyzeImpact &lt;phrase&gt;" shape.
        /// The SELECT Statements Percentage and SQL Workload Size phrases appear again in the
        /// OptimizeIndex region under "Custom OptimizeIndexes".
        /// </summary>
        public const string CustomAnalyzeImpactAnalyzeType = "Custom AnalyzeImpact Analyze Type";
        public const string CustomAnalyzeImpactSELECTStatementsPercentage = "Custom AnalyzeImpact SELECT Statements Percentage";
        public const string CustomAnalyzeImpactSQLWorkloadSize = "Custom AnalyzeImpact SQL Workload Size";

        /// <summary>
        /// The "&lt;feature&gt; Report" shape also appears for InspectSGA, SQLRewrite, PlanControl
        /// and OptimizeIndexes, always as two words.
        /// </summary>
        public const string AnalyzeImpactReport = "AnalyzeImpact Report";

        #endregion AnalyzeImpact

        #region InspectSGA


        /// <summary>
        /// The #region and #endregion lines only group code for display in an editor. They do not
        /// change names, values or compilation.
        /// </summary>
        public const string InspectSGAReport = "InspectSGA Report";
        public const string InspectSGAFlushSharedPool = "InspectSGA FlushSharedPool";

        public const string MajorUseInspectSGA = "MajorUse InspectSGA";

        /// <summary>
        /// The two Workflow values from InspectSGA to BatchOptimize have a fifth word, SendSQL or
        /// SendJob. The other Workflow values in this class have four words, so code that splits on
        /// spaces sees a different token count here.
        /// </summary>
        public const string WorkflowInspectSGAToBatchOptimizeSendSQL = "Workflow InspectSGA to BatchOptimize SendSQL";

        public const string WorkflowInspectSGAToPlanControl = "Workflow InspectSGA to PlanControl";

        public const string WorkflowInspectSGAToSQLRewrite = "Workflow InspectSGA to SQLRewrite";

        public const string WorkflowInspectSGAToBatchOptimizeSendJob = "Workflow InspectSGA to BatchOptimize SendJob";

        public const string WorkflowInspectSGAToOptimizeIndexes = "Workflow InspectSGA to OptimizeIndexes";

        /// <summary>
        /// "Main InspectSGA Inspect" is a prefix of this value. A check for strings that start with
        /// the shorter value would therefore also match this one.
        /// </summary>
        public const string MainInspectSGAInspectNow = "Main InspectSGA InspectNow";

        public const string MainInspectSGAInspect = "Main InspectSGA Inspect";

        /// <summary>
        /// The same CreateBMFScript action word appears after ScanSQL in the ScanSQL region, with
        /// only the first word changed.
        /// </summary>
        public const string InspectSGACreateBMFScript = "InspectSGA CreateBMFScript";

        /// <summary>
        /// The Custom values in this region spell the feature as "Inspect SGA", with a space. The
        /// other values in the region use "InspectSGA", so a text search for one spelling does not
        /// find the other.
        /// </summary>
        public const string CustomInspectSGAOracleInternalSQL = "Custom Inspect SGA Oracle Internal SQL";

        public const string CustomInspectSGACollectionTime = "Custom Inspect SGA Collection Time";

        public const string CustomInspectSGASQLTypeToCollect = "Custom Inspect SGA SQL Type to Collect";

        public const string CustomInspectSGASessionCriteria = "Custom Inspect SGA Session Criteria";

        public const string CustomInspectSGACollectingCriteria = "Custom Inspect SGA Collecting Criteria";

        /// <summary>
        /// This value and the ScanSQL region's Add Job Type value follow the same shape but use
        /// different feature spellings: "Inspect SGA" here and "ScanSQL" there.
        /// </summary>
        public const string CustomInspectSGAAddJobType = "Custom Inspect SGA Add Job Type";

        #endregion InspectSGA

        #region Product Common

        /// <summary>
        /// The constants in this region alternate between lowercase words and digit strings. The
        /// identifiers for the digit strings are the digits with a leading underscore, because a C#
        /// identifier cannot start with a digit.
        /// </summary>
        public const string _000 = "000";
        public const string Versionbuild = "versionbuild";
        public const string _0 = "0";
        public const string Patchversion = "patchversion";
        public const string _1 = "1";
        public const string Minorversion = "minorversion";
        public const string _9 = "9";
        public const string Majorversion = "majorversion";
        public const string _910000 = "9.1.0.000";
        public const string Version = "version";
        public const string _910 = "9.1.0";

        /// <summary>
        /// Unlike the key-like phrases elsewhere in this class, this value is written as a display
        /// phrase with a lowercase word in the middle.
        /// </summary>
        public const string SQLOptimizerForOracle = "SQL Optimizer for Oracle";

        #endregion Product Common

        #region ManageBaselines

        /// <summary>
        /// The three ModifyBaseline values share the prefix "ManageBaselines ModifyBaseline " and
        /// differ only in the flag word at the end: Enabled, Fixed or AutoPurge.
        /// </summary>
        public const string ManageBaselinesDeleteBaseline = "ManageBaselines DeleteBaseline";
        public const string ManageBaselinesModifyBaselineEnabled = "ManageBaselines ModifyBaseline Enabled";
        public const string ManageBaselinesModifyBaselineFixed = "ManageBaselines ModifyBaseline Fixed";
        public const string ManageBaselinesModifyBaselineAutoPurge = "ManageBaselines ModifyBaseline AutoPurge";

        /// <summary>
        /// The four Configure values share the prefix "ManageBaselines Configure " and name a
        /// single setting as one token in the last word.
        /// </summary>
        public const string ManageBaselinesConfigurePlanRetentionWeeks = "ManageBaselines Configure PlanRetentionWeeks";
        public const string ManageBaselinesConfigureSysAuxSpacePercent = "ManageBaselines Configure SysAuxSpacePercent";
        public const string ManageBaselinesConfigureUseBaseline = "ManageBaselines Configure UseBaseline";
        public const string ManageBaselinesConfigureAutoCapture = "ManageBaselines Configure AutoCapture";

        #endregion ManageBaselines

        #region Outlines

        /// <summary>
        /// This region also holds ManageBaselines, Workflow and MajorUse values. The region name
        /// does not predict a value's first word, so a search by value text finds entries that
        /// grouping by region would miss.
        /// </summary>
        public const string ManageOutlinesModifyOutlineResetUsedFlag = "ManageOutlines ModifyOutline ResetUsedFlag";
        public const string ManageOutlinesModifyOutlineRenameOutline = "ManageOutlines ModifyOutline RenameOutline";
        public const string ManageOutlinesConfigureUsedStoredOutline = "ManageOutlines Configure UsedStoredOutline";

        /// <summary>
        /// The ManageBaselines and ManageOutlines workflow trios target the same three features as
        /// the AnalyzeImpact trio: BatchOptimize, PlanControl and SQLRewrite.
        /// </summary>
        public const string WorkflowManageBaselinesToBatchOptimize = "Workflow ManageBaselines to BatchOptimize";
        public const string WorkflowManageBaselinesToPlanControl = "Workflow ManageBaselines to PlanControl";
        public const string WorkflowManageBaselinesToSQLRewrite = "Workflow ManageBaselines to SQLRewrite";

        public const string WorkflowManageOutlinesToBatchOptimize = "Workflow ManageOutlines to BatchOptimize";
        public const string WorkflowManageOutlinesToPlanControl = "Workflow ManageOutlines to PlanControl";
        public const string WorkflowManageOutlinesToSQLRewrite = "Workflow ManageOutlines to SQLRewrite";
        public const string ManageOutlinesDeleteOutline = "ManageOutlines DeleteOutline";
        public const string ManageOutlinesModifyOutlineChangeCategory = "ManageOutlines ModifyOutline ChangeCategory";

        /// <summary>
        /// Migrate, Import and Export are each the single word after "ManageBaselines". None of
        /// them has a ModifyBaseline or Configure part in between.
        /// </summary>
        public const string ManageBaselinesMigrate = "ManageBaselines Migrate";
        public const string ManageBaselinesImport = "ManageBaselines Import";
        public const string ManageBaselinesExport = "ManageBaselines Export";
        public const string MajorUseManageBaselines = "MajorUse ManageBaselines";
        /// <summary>
        /// The two CreateSession values differ only in their second word. Neither feature name is
        /// among the SessionName values, which include "ManagePlans" instead.
        /// </summary>
        public const string MainManageBaselinesCreateSession = "Main ManageBaselines CreateSession";

        public const string MainManageOutlinesCreateSession = "Main ManageOutlines CreateSession";

        public const string MajorUseManageOutlines = "MajorUse ManageOutlines";

        #endregion Outlines

        #region LabSession/Custom

        #region SQLRewrite

        /// <summary>
        /// The SQLRewrite region is nested inside the LabSession/Custom region. Each #region must
        /// be closed by its own #endregion, and the text after #endregion is ignored by the
        /// compiler.
        /// </summary>
        public const string CustomSQLRewriteNumberOfIndexAlternativesGenerated = "Custom SQLRewrite Number of Index Alternatives Generated";

        /// <summary>
        /// These index-generation values share "Custom SQLRewrite " and then a multiword phrase.
        /// The two Quota values differ only by the word "Set", so neither is a prefix of the other.
        /// </summary>
        public const string CustomSQLRewriteIndexType = "Custom SQLRewrite Index Type";
        public const string CustomSQLRewriteIndexGenerationIntelligenceType = "Custom SQLRewrite Index Generation Intelligence Type";
        public const string CustomSQLRewriteCustomIndexSetGenerationQuota = "Custom SQLRewrite Custom Index Set Generation Quota";
        public const string CustomSQLRewriteCustomIndexGenerationQuota = "Custom SQLRewrite Custom Index Generation Quota";

        /// <summary>
        /// The Test Run Custom values put " - " (space, hyphen, space) between the group name and
        /// the setting name, for example "Test Run Custom - Execution Order". That separator is
        /// part of the value.
        /// </summary>
        public const string CustomSQLRewriteTestRunCustomAdditionalSQLToExecute = "Custom SQLRewrite Test Run Custom - Additional SQL to Execute";
        public const string CustomSQLRewriteTestRunCustomBestAlternativeCriteria = "Custom SQLRewrite Test Run Custom - Best Alternative Criteria";
        public const string CustomSQLRewriteTestRunCustomTerminationCriteria = "Custom SQLRewrite Test Run Custom - Termination Criteria";
        public const string CustomSQLRewriteTestRunCustomExecutionOrder = "Custom SQLRewrite Test Run Custom - Execution Order";
        public const string CustomSQLRewriteTestRunCustomRunTimeRetrievalMethod = "Custom SQLRewrite Test Run Custom - Run Time Retrieval Method";
        public const string CustomSQLRewriteTestRunCustomRowsRetrieved = "Custom SQLRewrite Test Run Custom - Rows Retrieved";

        public const string CustomSQLRewriteTestRunCustomExectuionMethod = "Custom SQLRewrite Test Run Custom - Exectuion Method";

        public const string TestRunUsageFreqeuncyAndSlowFirstExecution = "Test Run Usage - Freqeuncy and Slow First Execution";
        public const string CustomSQLRewriteTestRunUsageSymptoms = "Custom SQLRewrite Test Run Usage - Symptoms";
        public const string CustomSQLRewriteTestRunUsageWhereAndHowSQLUsed = "Custom SQLRewrite Test Run Usage - Where and How SQL Used";

        /// <summary>
        /// The Setting Mode and Original SQL Classification values have no hyphen, unlike the Test
        /// Run Custom values above them.
        /// </summary>
        public const string CustomSQLRewriteTestRunSettingMode = "Custom SQLRewrite Test Run Setting Mode";
        public const string CustomSQLRewriteOriginalSQLClassification = "Custom SQLRewrite Original SQL Classification";

        public const string CustomSQLRewritePercentageOfBestAlternativeImprovement = "Custom SQLRewrite Percentage of Best Alternative Improvement";

        public const string CustomSQLRewriteNumberOfSQLAlternativesGenerated = "Custom SQLRewrite Number of SQL Alternatives Generated";

        /// <summary>
        /// The Optimize Custom values share "Custom SQLRewrite Optimize Custom ". The BatchOptimize
        /// values near the end of the LabSession/Custom region have matching phrases under a
        /// different leading feature phrase.
        /// </summary>
        public const string CustomSQLRewriteOptimizeCustomNumberOfHintsSelected = "Custom SQLRewrite Optimize Custom Number of Hints Selected";

        public const string CustomSQLRewriteOptimizeCustomTotalQuota = "Custom SQLRewrite Optimize Custom Total Quota";

        public const string CustomSQLRewriteOptimizeIntelligenceType = "Custom SQLRewrite Optimize Intelligence Type";
        public const string CustomSQLRewriteOptimizeIntelligenceLevel = "Custom SQLRewrite Optimize Intelligence Level";
        /// <summary>
        /// This value spells the feature as "SQL Rewrite", with a space, while the other values in
        /// this region write "SQLRewrite". A search for either spelling alone misses part of the
        /// group.
        /// </summary>
        public const string CustomSQLRewriteContinuousOptimization = "Custom SQL Rewrite Continuous Optimization";

        /// <summary>
        /// The TestRun Special values write "TestRun" as one word, while the Test Run Custom values
        /// above write "Test Run" as two words. Both spellings appear in this region.
        /// </summary>
        public const string CustomSQLRewriteTestRunSpecialRunTimeRetrievalMethod = "Custom SQLRewrite TestRun Special RunTimeRetrievalMethod";
        public const string CustomSQLRewriteTestRunSpecialRowsRetrieved = "Custom SQLRewrite TestRun Special RowsRetrieved";
        /// <summary>
        /// This identifier uses underscores, and its value is the same text as the identifier. The
        /// two values just above use spaces for the same pattern.
        /// </summary>
        public const string Custom_SQLRewrite_TestRun_Special_RunOn = "Custom_SQLRewrite_TestRun_Special_RunOn";

        #endregion SQLRewrite

        #region Plan Control

        /// <summary>
        /// These three values spell the feature as "PlanControl", one word. They mirror the three
        /// SQLRewrite TestRun Special values word for word apart from the feature name.
        /// </summary>
        public const string CustomPlanControlTestRunSpecialRunTimeRetrievalMethod = "Custom PlanControl TestRun Special RunTimeRetrievalMethod";
        public const string CustomPlanControlTestRunSpecialRowsRetrieved = "Custom PlanControl TestRun Special RowsRetrieved";
        public const string CustomPlanControlTestRunSpecialRunOn = "Custom PlanControl TestRun Special RunOn";

        /// <summary>
        /// From here to the end of this region the values spell the feature as "Plan Control", with
        /// a space. The three values above use "PlanControl", so code or searches that expect one
        /// spelling will not match the other.
        /// </summary>
        public const string CustomPlanControlTestRunCustomAdditionalSQLToExecute = "Custom Plan Control Test Run Custom - Additional SQL to Execute";
        public const string CustomPlanControlTestRunCustomBestAlternativeCriteria = "Custom Plan Control Test Run Custom - Best Alternative Criteria";
        public const string CustomPlanControlTestRunCustomTerminationCriteria = "Custom Plan Control Test Run Custom - Termination Criteria";
        public const string CustomPlanControlTestRunCustomExecutionOrder = "Custom Plan Control Test Run Custom - Execution Order";
        public const string CustomPlanControlTestRunCustomRunTimeRetrievalMethod = "Custom Plan Control Test Run Custom - Run Time Retrieval Method";
        public const string CustomPlanControlTestRunCustomRowsRetrieved = "Custom Plan Control Test Run Custom - Rows Retrieved";

        public const string CustomPlanControlTestRunCustomExectuionMethod = "Custom Plan Control Test Run Custom - Exectuion Method";

        public const string CustomPlanControlTestRunUsageFreqeuncyAndSlowFirstExecution = "Custom Plan Control Test Run Usage - Freqeuncy and Slow First Execution";
        public const string CustomPlanControlTestRunUsageSymptoms = "Custom Plan Control Test Run Usage - Symptoms";
        public const string CustomPlanControlTestRunUsageWhereAndHowSQLUsed = "Custom Plan Control Test Run Usage - Where and How SQL Used";

        public const string CustomPlanControlTestRunSettingMode = "Custom Plan Control Test Run Setting Mode";

        public const string CustomPlanControlPercentageOfBestAlternativeImprovement = "Custom Plan Control Percentage of Best Alternative Improvement";

        public const string CustomPlanControlOriginalSQLClassification = "Custom Plan Control Original SQL Classification";

        /// <summary>
        /// This value's identifier and text say "Alternatives Generated" with no "SQL" before it.
        /// The SQLRewrite counterpart says "SQL Alternatives Generated".
        /// </summary>
        public const string CustomPlanControlNumberOfAlternativesGenerated = "Custom Plan Control Number of Alternatives Generated";

        public const string CustomPlanControlCustomExtendedTotalQuota = "Custom Plan Control Custom Extended Total Quota";

        public const string CustomPlanControlOptimizeIntelligenceType = "Custom Plan Control Optimize Intelligence Type";

        #endregion Plan Control

        #region Common SQLRewrite Plancontrol

        /// <summary>
        /// Many values in this region come in pairs that differ only in the leading word,
        /// PlanControl or SQLRewrite, with the rest of the text identical.
        /// </summary>
        public const string PlanControlMultiBindTestRunAutoFillBindValues = "PlanControl MultiBindTestRun AutoFillBindValues";
        public const string SQLRewriteMultiBindTestRunAutoFillBindValues = "SQLRewrite MultiBindTestRun AutoFillBindValues";

        public const string SQLRewriteTestForScalability = "SQLRewrite TestForScalability";

        /// <summary>
        /// BatchOptimize values also sit in this region, mixed with the PlanControl and SQLRewrite
        /// pairs. Their placement here has no effect on how they are reached.
        /// </summary>
        public const string BatchOptimizeRenameBatch = "BatchOptimize RenameBatch";

        public const string PlanControlFormatSQL = "PlanControl FormatSQL";
        public const string SQLRewriteFormatSQL = "SQLRewrite FormatSQL";

        public const string PlanControlRenameScenario = "PlanControl RenameScenario";
        public const string SQLRewriteRenameScenario = "SQLRewrite RenameScenario";

        public const string MajorUsePlanControl = "MajorUse PlanControl";

        /// <summary>
        /// The ReuseLab values differ only in the last word, KeepOriginal or ClearOriginal, and the
        /// same pair exists under both PlanControl and SQLRewrite.
        /// </summary>
        public const string PlanControlReuseLabKeepOriginal = "PlanControl ReuseLab KeepOriginal";
        public const string PlanControlReuseLabClearOriginal = "PlanControl ReuseLab ClearOriginal";

        public const string SQLRewriteReuseLabKeepOriginal = "SQLRewrite ReuseLab KeepOriginal";
        public const string SQLRewriteReuseLabClearOriginal = "SQLRewrite ReuseLab ClearOriginal";

        public const string MajorUseBatchOptimize = "MajorUse BatchOptimize";

        public const string SQLRewriteSetIntelligenceLevelOption = "SQLRewrite SetIntelligenceLevelOption";
        public const string PlanControlSetIntelligenceLevelOption = "PlanControl SetIntelligenceLevelOption";
        /// <summary>
        /// This value names a SQLRewrite feature inside a BatchOptimize action word. Its first word
        /// is BatchOptimize, so grouping by first word puts it with BatchOptimize.
        /// </summary>
        public const string BatchOptimizeSetBestAltFromSQLRewrite = "BatchOptimize SetBestAltFromSQLRewrite";

        public const string SQLRewriteImportRebarLabSession = "SQLRewrite ImportRebarLabSession";
        public const string BatchOptimizeViewOptimizationDetails = "BatchOptimize ViewOptimizationDetails";

        public const string BatchOptimizeSendReturnScript = "BatchOptimize SendReturnScript";
        public const string BatchOptimizeAddJobFromOtherApplications = "BatchOptimize AddJob FromOtherApplications";

        public const string BatchOptimizeReportSummary = "BatchOptimize Report Summary";

        public const string BatchOptimizeTestForScalability = "BatchOptimize TestForScalability";

        public const string WorkflowBatchOptimizeToOptimizeIndexes = "Workflow BatchOptimize to OptimizeIndexes";

        public const string BatchOptimizeReportJob = "BatchOptimize Report Job";

        /// <summary>
        /// The OptimizeSQL, OptimizeJob and ExecuteSQL values share the prefix "BatchOptimize " and
        /// differ only in their second word.
        /// </summary>
        public const string BatchOptimizeOptimizeSQL = "BatchOptimize OptimizeSQL";
        public const string BatchOptimizeOptimizeJob = "BatchOptimize OptimizeJob";
        public const string BatchOptimizeExecuteSQL = "BatchOptimize ExecuteSQL";
        public const string SQLRewriteAddVirtualIndex = "SQLRewrite AddVirtualIndex";

        public const string PlanControlRunResult = "PlanControl RunResult";
        public const string SQLRewriteRunResult = "SQLRewrite RunResult";
        /// <summary>
        /// "Main SQLRewrite GenerateRewrites" is a prefix of both the AndBatchRun value below and
        /// the AndIndexes value further down. A starts-with test for it would also match both
        /// longer values.
        /// </summary>
        public const string MainSQLRewriteGenerateRewrites = "Main SQLRewrite GenerateRewrites";
        public const string MainSQLRewriteGenerateRewritesAndBatchRun = "Main SQLRewrite GenerateRewritesAndBatchRun";
        /// <summary>
        /// "SQLRewrite GetPlan" is a prefix of this value and of "SQLRewrite GetPlan RefreshAll".
        /// Only an exact comparison tells the three apart, and the same holds for the PlanControl
        /// GetPlan values.
        /// </summary>
        public const string SQLRewriteGetPlanFillMissing = "SQLRewrite GetPlan FillMissing";
        public const string PlanControlGetPlanRefreshAll = "PlanControl GetPlan RefreshAll";
        public const string SQLRewriteGetPlanRefreshAll = "SQLRewrite GetPlan RefreshAll";
        public const string MainSQLRewriteGenerateIndexes = "Main SQLRewrite GenerateIndexes";
        public const string SQLRewriteGenerateBestPractices = "SQLRewrite GenerateBestPractices";
        public const string MainPlanControlGeneratePlans = "Main PlanControl GeneratePlans";
        public const string PlanControlGetPlan = "PlanControl GetPlan";
        public const string SQLRewriteGetPlan = "SQLRewrite GetPlan";

        /// <summary>
        /// These four SQLRewrite values are matched one to one by the four PlanControl values that
        /// follow, which differ only in the first word.
        /// </summary>
        public const string SQLRewriteMultiBindTestRunTestRunCurrentSQL = "SQLRewrite MultiBindTestRun TestRunCurrentSQL";
        public const string SQLRewriteMultiBindTestRunTestRunCurrentSpecialSQL = "SQLRewrite MultiBindTestRun TestRunCurrentSpecialSQL";
        public const string SQLRewriteExecuteSpecialSQL = "SQLRewrite ExecuteSpecialSQL";
        public const string SQLRewriteExecuteSQL = "SQLRewrite ExecuteSQL";

        public const string PlanControlMultiBindTestRunTestRunCurrentSQL = "PlanControl MultiBindTestRun TestRunCurrentSQL";
        public const string PlanControlMultiBindTestRunTestRunCurrentSpecialSQL = "PlanControl MultiBindTestRun TestRunCurrentSpecialSQL";
        public const string PlanControlExecuteSpecialSQL = "PlanControl ExecuteSpecialSQL";
        public const string PlanControlExecuteSQL = "PlanControl ExecuteSQL";

        /// <summary>
        /// "PlanControl DeployPlan" is a prefix of "PlanControl DeployPlanScript", so only an exact
        /// comparison separates them.
        /// </summary>
        public const string PlanControlDeployPlan = "PlanControl DeployPlan";
        public const string PlanControlDeployPlanScript = "PlanControl DeployPlanScript";

        public const string SQLRewriteDeployOutline = "SQLRewrite DeployOutline";

        public const string MainPlanControlGeneratePlansAndBatchRun = "Main PlanControl GeneratePlansAndBatchRun";
        /// <summary>
        /// The three SQLRewrite BatchRun values end with All, Selected or NonTested. The
        /// PlanControl value below has no such suffix and is two words.
        /// </summary>
        public const string SQLRewriteBatchRunAll = "SQLRewrite BatchRunAll";
        public const string SQLRewriteBatchRunSelected = "SQLRewrite BatchRunSelected";
        public const string SQLRewriteBatchRunNonTested = "SQLRewrite BatchRunNonTested";
        public const string PlanControlBatchRun = "PlanControl BatchRun";

        public const string MainSQLRewriteAutoOptimize = "Main SQLRewrite AutoOptimize";

        public const string MajorUseSQLRewrite = "MajorUse SQLRewrite";

        public const string MainSQLRewriteGenerateRewritesAndIndexes = "Main SQLRewrite GenerateRewritesAndIndexes";

        public const string MainPlanControlAutoOptimize = "Main PlanControl AutoOptimize";

        /// <summary>
        /// These two Workflow values start from SQLRewrite and PlanControl, while most other
        /// Workflow values in the class start from a scanning or management feature.
        /// </summary>
        public const string WorkflowSQLRewriteToAnalyzeImpact = "Workflow SQLRewrite to AnalyzeImpact";
        public const string WorkflowPlanControlToManageBaselines = "Workflow PlanControl to ManageBaselines";

        public const string SQLRewriteAlterSessionParameters = "SQLRewrite AlterSessionParameters";
        public const string SQLRewriteCreateUserDefined = "SQLRewrite CreateUserDefined";
        public const string SQLRewriteRegisterSQLTranslation = "SQLRewrite RegisterSQLTranslation";

        /// <summary>
        /// The InputBindVars values with the last word Job and with the last word SQL are defined
        /// apart from each other in the file. Their order has no effect, since each is reached by
        /// name.
        /// </summary>
        public const string BatchOptimizeInputBindVarsJob = "BatchOptimize InputBindVars Job";

        public const string BatchOptimizeMarkSQLAsUserIgnored = "BatchOptimize MarkSQLAsUserIgnored";

        public const string BatchOptimizeViewSQLClassificationAndConversion = "BatchOptimize ViewSQLClassificationAndConversion";

        public const string SQLRewriteSendSQLBack = "SQLRewrite SendSQLBack";

        public const string BatchOptimizeGenerateOptimizedScript = "BatchOptimize GenerateOptimizedScript";

        public const string BatchOptimizeInputBindVarsSQL = "BatchOptimize InputBindVars SQL";
        /// <summary>
        /// Each AddJob value names the source in the word after "AddJob". AllTypes is one token.
        /// </summary>
        public const string BatchOptimizeAddJobSQLText = "BatchOptimize AddJob SQLText";

        public const string BatchOptimizeAddJobScanSQL = "BatchOptimize AddJob ScanSQL";
        public const string BatchOptimizeAddJobInspectSGA = "BatchOptimize AddJob InspectSGA";
        public const string BatchOptimizeAddJobSourceCode = "BatchOptimize AddJob SourceCode";
        public const string BatchOptimizeAddJobPA = "BatchOptimize AddJob PI";
        public const string BatchOptimizeAddJobDBObject = "BatchOptimize AddJob DBObject ";
        public const string BatchOptimizeAddJobAllTypes = "BatchOptimize AddJob AllTypes";

        /// <summary>
        /// "Custom SQLRewrite BindAutoFill" writes the phrase as one word, while the Per Action and
        /// Per SQL values write "Bind Auto Fill" as three words. Neither kind is a prefix of the
        /// other.
        /// </summary>
        public const string CustomSQLRewriteBindAutoFillPerAction = "Custom SQLRewrite Bind Auto Fill Per Action";
        public const string CustomPlanControlMultiBindTestRunBindAutoFillPerSQL = "Custom PlanControl MultiBindTestRun Bind Auto Fill Per SQL";
        public const string CustomSQLRewriteMultiBindTestRunBindAutoFillPerSQL = "Custom SQLRewrite MultiBindTestRun Bind Auto Fill Per SQL";
        public const string CustomSQLRewriteBindAutoFill = "Custom SQLRewrite BindAutoFill";

        /// <summary>
        /// The four PauseAndResume values share "BatchOptimize PauseAndResume " and combine Pause
        /// or Resume with Job or Batch in their last word.
        /// </summary>
        public const string BatchOptimizePauseAndResumePauseJob = "BatchOptimize PauseAndResume PauseJob";
        public const string BatchOptimizePauseAndResumeResumeJob = "BatchOptimize PauseAndResume ResumeJob";
        public const string BatchOptimizePauseAndResumeResumeBatch = "BatchOptimize PauseAndResume ResumeBatch";
        public const string BatchOptimizePauseAndResumePauseBatch = "BatchOptimize PauseAndResume PauseBatch";

        /// <summary>
        /// These two values differ only in their first word. Their text is the identifier split
        /// into words with spaces, including "With In Complete".
        /// </summary>
        public const string PlanControlMultiBindTestRunIncludeAlternativesWithInCompleteTestRunInNoMoreThan = "PlanControl MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than";
        public const string SQLRewriteMultiBindTestRunIncludeAlternativesWithInCompleteTestRunInNoMoreThan = "SQLRewrite MultiBindTestRun Include Alternatives With In Complete Test Run In No More Than";
        public const string CustomSQLRewriteBindAutoFillPerSQL = "Custom SQLRewrite Bind Auto Fill Per SQL";

        /// <summary>
        /// The UseDataBrowser action appears after MultiBindTestRun, after SQLDetails and directly
        /// after BatchOptimize, so the last word alone does not identify which one is meant.
        /// </summary>
        public const string SQLRewriteMultiBindTestRunUseDataBrowser = "SQLRewrite MultiBindTestRun UseDataBrowser";
        public const string PlanControlMultiBindTestRunUseDataBrowser = "PlanControl MultiBindTestRun UseDataBrowser";

        public const string SQLRewriteSQLDetailsUseDataBrowser = "SQLRewrite SQLDetails UseDataBrowser";
        public const string PlanControlSQLDetailsUseDataBrowser = "PlanControl SQLDetails UseDataBrowser";

        public const string BatchOptimizeUseDataBrowser = "BatchOptimize UseDataBrowser";

        /// <summary>
        /// The ExportBindValues and ImportBindValues values for PlanControl and SQLRewrite are
        /// spread across the next lines. Together they make four values that differ in feature and
        /// direction.
        /// </summary>
        public const string PlanControlMultiBindTestRunExportBindValues= "PlanControl MultiBindTestRun ExportBindValues";

        public const string CustomSQLRewriteMultiBindTestRunTestRunSpecialRunTimeRetrievalMethod = "Custom SQLRewrite MultiBindTestRun TestRun Special RunTimeRetrievalMethod";

        public const string PlanControlMultiBindTestRunImportBindValues = "PlanControl MultiBindTestRun ImportBindValues";

        public const string SQLRewriteMultiBindTestRunExportBindValues = "SQLRewrite MultiBindTestRun ExportBindValues";

        public const string CustomSQLRewriteMultiBindTestRunTestRunSpecialRowsRetrieved = "Custom SQLRewrite MultiBindTestRun TestRun Special RowsRetrieved";

        public const string SQLRewriteMultiBindTestRunImportBindValues = "SQLRewrite MultiBindTestRun ImportBindValues";

        public const string CustomSQLRewriteMultiBindTestRunTestRunSpecialRunOn = "Custom SQLRewrite MultiBindTestRun TestRun Special RunOn";

        /// <summary>
        /// These three PlanControl MultiBindTestRun TestRun Special values mirror the SQLRewrite
        /// ones above, with "MultiBindTestRun TestRun Special" in the middle of each.
        /// </summary>
        public const string CustomPlanControlMultiBindTestRunTestRunSpecialRunTimeRetrievalMethod = "Custom PlanControl MultiBindTestRun TestRun Special RunTimeRetrievalMethod";

        public const string CustomPlanControlMultiBindTestRunTestRunSpecialRowsRetrieved = "Custom PlanControl MultiBindTestRun TestRun Special RowsRetrieved";

        public const string CustomPlanControlMultiBindTestRunTestRunSpecialRunOn = "Custom PlanControl MultiBindTestRun TestRun Special RunOn";

        public const string SQLRewriteReport = "SQLRewrite Report";
        public const string PlanControlReport = "PlanControl Report";

        public const string PlanControlMultiBindTestRunEditSetup = "PlanControl MultiBindTestRun EditSetup";
        public const string SQLRewriteMultiBindTestRunEditSetup = "SQLRewrite MultiBindTestRun EditSetup";

        /// <summary>
        /// These values use "Test Run" with a space and words in title case, unlike the
        /// MultiBindTestRun values around them, which write the phrase as one token.
        /// </summary>
        public const string PlanControlTestRunDifferentBindValues = "PlanControl Test Run Different Bind Values";
        public const string SQLRewriteTestRunDifferentBindValues = "SQLRewrite Test Run Different Bind Values";

        public const string CustomPlanControlMultiBindTestRunSelectWhatToTest = "Custom PlanControl MultiBindTestRun SelectWhatToTest";
        public const string CustomSQLRewriteMultiBindTestRunSelectWhatToTest = "Custom SQLRewrite MultiBindTestRun SelectWhatToTest";

        /// <summary>
        /// Each count phrase appears under both PlanControl and SQLRewrite. The Bind Sets and
        /// Alternatives phrases differ in the case of "Of" and "of", so only a case-insensitive
        /// comparison matches them as one pattern.
        /// </summary>
        public const string CustomPlanControlNumberOfBindSetsIncludedInTheMultiBindTestRunSession = "Custom PlanControl Number Of Bind Sets Included In The Multi Bind Test Run Session";
        public const string CustomPlanControlNumberOfAlternativesIncludedInTheMultiBindTestRunSession = "Custom PlanControl Number of Alternatives included in the Multi Bind Test Run Session";
        public const string CustomSQLRewriteNumberOfBindSetsIncludedInTheMultiBindTestRunSession = "Custom SQLRewrite Number Of Bind Sets Included In The Multi Bind Test Run Session";
        public const string CustomSQLRewriteNumberOfAlternativesIncludedInTheMultiBindTestRunSession = "Custom SQLRewrite Number of Alternatives included in the Multi Bind Test Run Session";

        /// <summary>
        /// In these values "Test Run - " and "TestRun - " both occur within the same group, so the
        /// exact spacing of each value must be kept as written.
        /// </summary>
        public const string CustomPlanControlMultiBindTestRunTestRunBestAlternativeCriteria = "Custom PlanControl MultiBindTestRun Test Run - Best Alternative Criteria";
        public const string CustomPlanControlMultiBindTestRunTestRunTerminationCriteria = "Custom PlanControl MultiBindTestRun Test Run - Termination Criteria";
        public const string CustomPlanControlMultiBindTestRunTestRunExecutionOrder = "Custom PlanControl MultiBindTestRun Test Run - Execution Order";
        public const string CustomPlanControlMultiBindTestRunTestRunRunTimeRetrievalMethod = "Custom PlanControl MultiBindTestRun TestRun - Run Time Retrieval Method";
        public const string CustomPlanControlMultiBindTestRunTestRunRowsRetrieved = "Custom PlanControl MultiBindTestRun TestRun - Rows Retrieved";

        public const string CustomPlanControlMultiBindTestRunTestRunExectuionMethod = "Custom PlanControl MultiBindTestRun TestRun - Exectuion Method";

        public const string CustomSQLRewriteMultiBindTestRunTestRunBestAlternativeCriteria = "Custom SQLRewrite MultiBindTestRun Test Run - Best Alternative Criteria";
        public const string CustomSQLRewriteMultiBindTestRunTestRunTerminationCriteria = "Custom SQLRewrite MultiBindTestRun Test Run - Termination Criteria";
        public const string CustomSQLRewriteMultiBindTestRunTestRunExecutionOrder = "Custom SQLRewrite MultiBindTestRun Test Run - Execution Order";
        public const string CustomSQLRewriteMultiBindTestRunTestRunRunTimeRetrievalMethod = "Custom SQLRewrite MultiBindTestRun TestRun - Run Time Retrieval Method";
        public const string CustomSQLRewriteMultiBindTestRunTestRunRowsRetrieved = "Custom SQLRewrite MultiBindTestRun TestRun - Rows Retrieved";

        public const string CustomSQLRewriteMultiBindTestRunTestRunExectuionMethod = "Custom SQLRewrite MultiBindTestRun TestRun - Exectuion Method";

        /// <summary>
        /// These four values end with "in the Test Run", while the similar group above ends with
        /// "in the Multi Bind Test Run Session". The endings are different strings.
        /// </summary>
        public const string CustomPlanControlNumberOfBindSetsIncludedInTheTestRun = "Custom PlanControl Number of Bind Sets included in the Test Run";
        public const string CustomPlanControlNumberOfAlternativesIncludedInTheTestRun = "Custom PlanControl Number of Alternatives included in the Test Run";
        public const string CustomSQLRewriteNumberOfBindSetsIncludedInTheTestRun = "Custom SQLRewrite Number of Bind Sets included in the Test Run";
        public const string CustomSQLRewriteNumberOfAlternativesIncludedInTheTestRun = "Custom SQLRewrite Number of Alternatives included in the Test Run";

        /// <summary>
        /// PlanControl has Selected and All variants. SQLRewrite adds a NonTestedSQL variant, so
        /// the two groups do not pair one to one.
        /// </summary>
        public const string PlanControlMultiBindTestRunTestRunSelectedSQL = "PlanControl MultiBindTestRun TestRunSelectedSQL";
        public const string PlanControlMultiBindTestRunTestRunAllSQL = "PlanControl MultiBindTestRun TestRunAllSQL";

        public const string SQLRewriteMultiBindTestRunTestRunSelectedSQL = "SQLRewrite MultiBindTestRun TestRunSelectedSQL";
        public const string SQLRewriteMultiBindTestRunTestRunNonTestedSQL = "SQLRewrite MultiBindTestRun TestRunNonTestedSQL";
        public const string SQLRewriteMultiBindTestRunTestRunAllSQL = "SQLRewrite MultiBindTestRun TestRunAllSQL";

        public const string SQLRewriteExecuteBestPracticesScript = "SQLRewrite ExecuteBestPracticesScript";

        #endregion Common SQLRewrite Plancontrol

        #region ScanSQL

        /// <summary>
        /// ScanSQL has Workflow values to five targets: PlanControl, SQLRewrite, BatchOptimize,
        /// OptimizeIndexes and InspectSGA. Each value keeps the four-word shape.
        /// </summary>
        public const string WorkflowScanSQLToPlanControl = "Workflow ScanSQL to PlanControl";

        public const string WorkflowScanSQLToSQLRewrite = "Workflow ScanSQL to SQLRewrite";

        public const string WorkflowScanSQLToBatchOptimize = "Workflow ScanSQL to BatchOptimize";

        public const string MajorUseScanSQL = "MajorUse ScanSQL";

        public const string WorkflowScanSQLToOptimizeIndexes = "Workflow ScanSQL to OptimizeIndexes";

        public const string WorkflowScanSQLToInspectSGA = "Workflow ScanSQL to InspectSGA";

        /// <summary>
        /// The ScanSQL Report values have three words, unlike the two-word "&lt;feature&gt; Report"
        /// values, and name what is reported last: SQL, Job or GroupSummary.
        /// </summary>
        public const string ScanSQLReportSQL = "ScanSQL Report SQL";
        public const string ScanSQLReportJob = "ScanSQL Report Job";

        public const string ScanSQLCreateBMFScript = "ScanSQL CreateBMFScript";

        /// <summary>
        /// The second word, "ScanSQL", is the same text as the C_ScanSQL value in the SessionName
        /// region.
        /// </summary>
        public const string MainScanSQLScan = "Main ScanSQL Scan";

        public const string CustomScanSQLSQLClassification = "Custom ScanSQL SQL Classification";

        public const string CustomScanSQLAddJobType = "Custom ScanSQL Add Job Type";

        public const string ScanSQLReportGroupSummary = "ScanSQL Report GroupSummary";

        #endregion ScanSQL

        #region OptimizeIndex

        /// <summary>
        /// These "in Viewed Result" values have counterparts further down that end "in Deleted
        /// Optimized Indexes Session". Both groups begin "Custom OptimizeIndexes ".
        /// </summary>
        public const string CustomOptimizeIndexesIndexesRecommendedInViewedResult = "Custom OptimizeIndexes Indexes Recommended in Viewed Result";
        public const string CustomOptimizeIndexesPercentageImprovementOfViewedResult = "Custom OptimizeIndexes Percentage Improvement of Viewed Result";
        public const string CustomOptimizeIndexesPercentageOfAffectedSQLInViewedResult = "Custom OptimizeIndexes Percentage of Affected SQL in Viewed Result";
        public const string CustomOptimizeIndexesSELECTStatementsPercentage = "Custom OptimizeIndexes SELECT Statements Percentage";
        public const string CustomOptimizeIndexesNumberOfTablesInWorkload = "Custom OptimizeIndexes Number of Tables in Workload";
        /// <summary>
        /// The four Advanced Options values share "Custom OptimizeIndexes Advanced Options " and
        /// end in a one-token option name.
        /// </summary>
        public const string CustomOptimizeIndexesAdvancedOptionsBitmapIndexes = "Custom OptimizeIndexes Advanced Options BitmapIndexes";
        public const string CustomOptimizeIndexesAdvancedOptionsFunctionBasedIndexes = "Custom OptimizeIndexes Advanced Options FunctionBasedIndexes";
        public const string CustomOptimizeIndexesAdvancedOptionsMaxNumberOfIndexes = "Custom OptimizeIndexes Advanced Options MaxNumberOfIndexes";
        public const string CustomOptimizeIndexesAdvancedOptionsConcatIndexMaxLength = "Custom OptimizeIndexes Advanced Options ConcatIndexMaxLength";
        public const string CustomOptimizeIndexesStopConditions = "Custom OptimizeIndexes Stop Conditions";
        public const string CustomOptimizeIndexesStartOrSchedule = "Custom OptimizeIndexes Start or Schedule";
        public const string CustomOptimizeIndexesPrimaryGoal = "Custom OptimizeIndexes Primary Goal";
        public const string CustomOptimizeIndexesSQLWorkloadSize = "Custom OptimizeIndexes SQL Workload Size";

        /// <summary>
        /// This pair mirrors the AnalyzeImpact UserMarkSQL pair and differs from it only in the
        /// first word.
        /// </summary>
        public const string OptimizeIndexesUserMarkSQLInUse = "OptimizeIndexes UserMarkSQL InUse";
        public const string OptimizeIndexesUserMarkSQLIgnored = "OptimizeIndexes UserMarkSQL Ignored";

        public const string OptimizeIndexesSchedulerUpRunning = "OptimizeIndexes SchedulerUpRunning";

        /// <summary>
        /// Both Main values share "Main OptimizeIndexes Start". Neither is a prefix of the other,
        /// because the words after "Start" differ.
        /// </summary>
        public const string MainOptimizeIndexesStartIndexSearching = "Main OptimizeIndexes StartIndexSearching";
        public const string MainOptimizeIndexesStartSchedule = "Main OptimizeIndexes StartSchedule";

        public const string OptimizeIndexesReuseOptimizeIndexesSession = "OptimizeIndexes ReuseOptimizeIndexesSession";

        public const string MajorUseOptimizeIndexes = "MajorUse OptimizeIndexes";

        public const string WorkflowOptimizeIndexesToBatchOptimize = "Workflow OptimizeIndexes to BatchOptimize";

        public const string WorkflowOptimizeIndexesToSQLRewrite = "Workflow OptimizeIndexes to SQLRewrite";

        public const string WorkflowOptimizeIndexesToPlanControl = "Workflow OptimizeIndexes to PlanControl";

        public const string WorkflowOptimizeIndexesToAnalyzeImpact = "Workflow OptimizeIndexes to AnalyzeImpact";

        /// <summary>
        /// This ScanCode trio has the same last two words as the AnalyzeImpact trio, with only the
        /// leading feature word changed.
        /// </summary>
        public const string OptimizeIndexesScanCodeFile = "OptimizeIndexes ScanCode File";
        public const string OptimizeIndexesScanCodeDBObject = "OptimizeIndexes ScanCode DBObject";
        public const string OptimizeIndexesScanCodeClipboard = "OptimizeIndexes ScanCode Clipboard";

        public const string OptimizeIndexesReport = "OptimizeIndexes Report";

        /// <summary>
        /// These four values describe a deleted session and follow the same "Custom OptimizeIndexes
        /// &lt;phrase&gt;" shape as the Viewed Result values earlier in the region.
        /// </summary>
        public const string CustomOptimizeIndexesPercentageOfImprovedSQLInDeletedOptimizedIndexesSession = "Custom OptimizeIndexes Percentage of Improved SQL in  Deleted Optimized Indexes Session";

        public const string CustomOptimizeIndexesPercentageOfAffectedSQLInDeletedOptimizedIndexesSession = "Custom OptimizeIndexes Percentage of Affected SQL in Deleted Optimized Indexes Session";

        public const string CustomOptimizeIndexesPercentageImprovementOfDeletedOptimizedIndexesSession = "Custom OptimizeIndexes Percentage Improvement of Deleted Optimized Indexes Session";

        public const string CustomOptimizeIndexesIndexesRecommendedInDeletedOptimizedIndexesSession = "Custom OptimizeIndexes Indexes Recommended in Deleted Optimized Indexes Session";

        public const string OptimizeIndexesGenerateIndexScript = "OptimizeIndexes GenerateIndexScript";

        /// <summary>
        /// The four ChooseSource values mirror the AnalyzeImpact group word for word after the
        /// first word.
        /// </summary>
        public const string OptimizeIndexesChooseSourceScanCode = "OptimizeIndexes ChooseSource ScanCode";

        public const string OptimizeIndexesChooseSourceSQLArea = "OptimizeIndexes ChooseSource SQLArea";
        public const string OptimizeIndexesChooseSourcePA = "OptimizeIndexes ChooseSource PI";
        public const string OptimizeIndexesChooseSourceAWR = "OptimizeIndexes ChooseSource AWR";

        #endregion OptimizeIndex

        /// <summary>
        /// These values sit inside the LabSession/Custom region but below all of its inner regions.
        /// The outer #endregion after them closes that region, so this block belongs to no inner
        /// group.
        /// </summary>
        public const string CustomApplicationLanguageName = "Custom Application Language Name";
        public const string CustomOracleVersionDetails = "Custom Oracle Version Details";
        public const string CustomOracleVersions = "Custom Oracle Versions";
        public const string CustomLaunchOrigin = "Custom Launch Origin";
        /// <summary>
        /// These values spell the feature as "Batch Optimize SQL", with spaces, unlike the one-word
        /// BatchOptimize elsewhere. Where the setting name also starts with SQL, the word SQL
        /// appears twice in a row, as in "SQL SQL Classification".
        /// </summary>
        public const string CustomBatchOptimizeSQLAddJobType = "Custom Batch Optimize SQL Add Job Type";
        public const string CustomBatchOptimizeSQLOptimizeIntelligenceType = "Custom Batch Optimize SQL Optimize Intelligence Type";
        public const string CustomBatchOptimizeSQLOptimizeIntelligenceLevel = "Custom Batch Optimize SQL Optimize Intelligence Level";
        public const string CustomBatchOptimizeSQLOptimizeCustomTotalQuota = "Custom Batch Optimize SQL Optimize Custom Total Quota";
        /// <summary>
        /// This value and the three starting with "Type of Additional" have no "Custom" prefix even
        /// though nearby values do. A filter on the leading word "Custom" would skip them.
        /// </summary>
        public const string OptimizeCustomNumberofHintsSelected = "Optimize Custom Number of Hints Selected";
        public const string CustomBatchOptimizeSQLSQLClassificationforAutoOptimize = "Custom Batch Optimize SQL SQL Classification for Auto Optimize";
        public const string CustomBatchOptimizeSQLOriginalSQLClassification = "Custom Batch Optimize SQL Original SQL Classification";
        public const string CustomBatchOptimizeSQLSQLTypeforAutoExecute = "Custom Batch Optimize SQL SQL Type for Auto Execute";
        public const string CustomBatchOptimizeSQLRunTimeRetrievalMethod = "Custom Batch Optimize SQL Run Time Retrieval Method";
        public const string CustomBatchOptimizeSQLRunon = "Custom Batch Optimize SQL Run on";
        public const string CustomBatchOptimizeSQLSQLTerminationCriteria = "Custom Batch Optimize SQL SQL Termination Criteria";
        public const string TypeOfAdditionalSQLAlternativestoExecute = "Type of Additional SQL Alternatives to Execute";
        public const string BestAlternativeSelectionCriteria = "Best Alternative Selection Criteria";
        public const string PercentageofBestAlternativeImprovement = "Percentage of Best Alternative Improvement";
        /// <summary>
        /// The four Bind Auto values combine Capture or Fill with Per SQL or Per Action. Each
        /// combination appears exactly once.
        /// </summary>
        public const string CustomBatchOptimizeSQLBindAutoCapturePerSQL = "Custom Batch Optimize SQL Bind Auto Capture Per SQL";
        public const string CustomBatchOptimizeSQLBindAutoFillPerSQL = "Custom Batch Optimize SQL Bind Auto Fill Per SQL";
        public const string CustomBatchOptimizeSQLBindAutoCapturePerAction = "Custom Batch Optimize SQL Bind Auto Capture Per Action";
        public const string CustomBatchOptimizeSQLBindAutoFillPerAction = "Custom Batch Optimize SQL Bind Auto Fill Per Action";

        #endregion LabSession/Custom

        #region SessionName

        /// <summary>
        /// Each value in this region is its identifier with the "C_" prefix removed. For example,
        /// C_BatchOptimizeSQL holds "BatchOptimizeSQL".
        /// </summary>
        public const string C_AnalyzeImpact = "AnalyzeImpact";
        public const string C_BatchOptimizeSQL = "BatchOptimizeSQL";
        public const string C_InspectSGA = "InspectSGA";
        public const string C_Main = "Main";
        public const string C_ManagePlans = "ManagePlans";
        public const string C_OptimizeIndexes = "OptimizeIndexes";
        public const string C_OptimizeSQL = "OptimizeSQL";
        public const string C_ScanSQL = "ScanSQL";

        #endregion SessionName

        #region Dialog Usage

        /// <summary>
        /// The values in this region also equal their identifiers without "C_", with one exception
        /// two lines below. None of these values contains a space.
        /// </summary>
        public const string C_Options = "Options";
        public const string C_Connection = "Connection";
        public const string C_SupportBundle = "SupportBundle";
        /// <summary>
        /// This value contains a hyphen, "TestRunSpecial-Current", that the identifier cannot hold.
        /// It is the one value in this region that cannot be rebuilt by stripping the prefix from
        /// the identifier.
        /// </summary>
        public const string C_TestRunSpecialCurrent = "TestRunSpecial-Current";
        public const string C_TestRunSettings = "TestRunSettings";
        public const string C_AddDatabaseObjects = "AddDatabaseObjects";
        public const string C_AddBatchOptimizeSQLJobs = "AddBatchOptimizeSQLJobs";
        public const string C_AddScanSQLJobs = "AddScanSQLJobs";
        public const string C_DatabaseObjectBrowser = "DatabaseObjectBrowser";
        public const string C_SQLSelector = "SQLSelector";
        public const string C_SettingBindVariables = "SettingBindVariables";
        public const string C_AddInspectSGAJob = "AddInspectSGAJob";
        public const string C_OpenSQLWorkload = "OpenSQLWorkload";
        public const string C_DeployOutline = "DeployOutline";
        public const string C_ConnectionManager = "ConnectionManager";
        public const string C_RegisterSQLTranslation = "RegisterSQLTranslation";
        public const string C_IndexCreationScript = "IndexCreationScript";
        public const string C_OptimizedScript = "OptimizedScript";
        public const string C_OpenSession = "OpenSession";

        #endregion Dialog Usage
    }
}
