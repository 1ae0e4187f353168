/*
 * Holds const strings, each formed by prefixing XSL_ to a word run that mirrors its identifier.
 * They are grouped into a region for PA conversion output and a larger set about index, plan
 * generation and optimization summaries, quotas, warnings and errors. The class holds no logic;
 * the strings are plain compile-time values, and a changed value reaches callers only after they
 * are rebuilt.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The static class has only const fields, so it holds no state; values such as XSL_SQL and
    /// XSL_SQLName share a prefix but are separate strings.
    /// </summary>
    public static class ConstXSL
    {
        #region Required for PAConversion

        /// <summary>
        /// The constants in this region back the PA conversion output: rule classification,
        /// conversion results, error text, host, instance, OS user and program names, and SQL text.
        /// </summary>
        public const string ClassificationRules = "XSL_ClassificationRules";
        public const string ClassificationRulesDetails = "XSL_ClassificationRulesDetails";
        public const string Conversion = "XSL_Conversion";
        public const string ConversionDetails = "XSL_ConversionDetails";
        /// <summary>
        /// Two negative-result texts sit side by side: one for items with no PA information and one
        /// for SQL that meets no conversion rule; Norulematched and Noconversionapplied below are
        /// separate strings.
        /// </summary>
        public const string DoesnothaveanyPAInformation = "XSL_DoesnothaveanyPAInformation";
        public const string Doesnotsatisfyanyoftheconversionrules = "XSL_Doesnotsatisfyanyoftheconversionrules";
        public const string ErrorDetails = "XSL_ErrorDetails";
        public const string ErrorMessage = "XSL_ErrorMessage";
        public const string HostName = "XSL_HostName";
        public const string InstanceName = "XSL_InstanceName";
        public const string Noconversionapplied = "XSL_Noconversionapplied";
        public const string Norulematched = "XSL_Norulematched";
        public const string NoSQL = "XSL_NoSQL";
        public const string OriginalSQL = "XSL_OriginalSQL";
        public const string OSUserName = "XSL_OSUserName";
        public const string PAInformation = "XSL_PAInformation";
        public const string ProgramName = "XSL_ProgramName";
        public const string SQL = "XSL_SQL";
        public const string SQLClassification = "XSL_SQLClassification";
        public const string SQLDetails = "XSL_SQLDetails";
        public const string SQLName = "XSL_SQLName";
        public const string SQLScript = "XSL_SQLScript";
        public const string Text = "XSL_Text";
        /// <summary>
        /// Unavailable closes the PA conversion region; the constants after it lie outside the
        /// region, which affects only editor folding, not their values.
        /// </summary>
        public const string Unavailable = "XSL_Unavailable";

        #endregion

        /// <summary>
        /// From here the strings cover alerts, alternative execution plans, and summary labels for
        /// index generation, plan generation and optimization.
        /// </summary>
        public const string AlertDetails = "XSL_AlertDetails";
        public const string Alternativeexecutionplansproduced = "XSL_Alternativeexecutionplansproduced";

        /// <summary>
        /// Each average, total and started/finished pair has a separate string for index,
        /// optimization and plan generation, so the three phases use parallel sets of names.
        /// </summary>
        public const string Averageindextime = "XSL_Averageindextime";
        public const string Averageoptimizationtime = "XSL_Averageoptimizationtime";
        public const string Averageplangenerationtime = "XSL_Averageplangenerationtime";

        public const string Classification = "XSL_Classification";

        public const string Content = "XSL_Content";

        public const string Description = "XSL_Description";
        public const string Doesnothaveanypageerrorinformation = "XSL_Doesnothaveanypageerrorinformation";

        public const string IndexDetails = "XSL_IndexDetails";
        public const string Indexeshavebeengenerated = "XSL_Indexeshavebeengenerated";
        public const string IndexSetshavebeengenerated = "XSL_IndexSetshavebeengenerated";
        public const string Indexeshavebeenusedinindexsets = "XSL_Indexeshavebeenusedinindexsets";
        public const string Indexesstatus = "XSL_Indexesstatus";
        public const string Indexfinishedat = "XSL_Indexfinishedat";
        /// <summary>
        /// Two index-set outcomes are named here: sets eliminated because their execution plans
        /// were identical, and sets composed to produce different plans.
        /// </summary>
        public const string Indexsetseliminatedduetoidenticalexecutionplan = "XSL_Indexsetseliminatedduetoidenticalexecutionplan";
        public const string Indexsetswerecomposedtogeneratedifferentexecutionplans = "XSL_Indexsetswerecomposedtogeneratedifferentexecutionplans";
        public const string Indexstartedat = "XSL_Indexstartedat";
        public const string IndexSummary = "XSL_IndexSummary";
        public const string IndexTime = "XSL_IndexTime";
        public const string IndexTimeDetails = "XSL_IndexTimeDetails";
        public const string Intelligencelevel = "XSL_Intelligencelevel";

        /// <summary>
        /// Each quota-reached string names one limit: MAXDOP, index generation, index set
        /// generation, syntax transformation, table join permutation or total hints.
        /// </summary>
        public const string MAXDOPQuotareached = "XSL_MAXDOPQuotareached";
        public const string MaximumIndexgenerationquotareached = "XSL_MaximumIndexgenerationquotareached";
        public const string MaximumIndexsetgenerationquotareached = "XSL_MaximumIndexsetgenerationquotareached";
        public const string MaximumSyntaxTransformationQuotareached = "XSL_MaximumSyntaxTransformationQuotareached";
        public const string MaximumTableJoinPermutationQuotareached = "XSL_MaximumTableJoinPermutationQuotareached";
        public const string MaximumTotalHintsQuotareached = "XSL_MaximumTotalHintsQuotareached";

        public const string Notes = "XSL_Notes";

        public const string OptimizationDetails = "XSL_OptimizationDetails";
        public const string Optimizationfinishedat = "XSL_Optimizationfinishedat";
        public const string Optimizationstartedat = "XSL_Optimizationstartedat";
        /// <summary>
        /// The identifier is OptimizationStatus, but its value is XSL_Optimizationstatus with a
        /// lowercase s, unlike PlanGenerationStatus; the value, not the identifier, decides the
        /// exact text.
        /// </summary>
        public const string OptimizationStatus = "XSL_Optimizationstatus";
        public const string OptimizationSummary = "XSL_OptimizationSummary";
        public const string OptimizationTime = "XSL_OptimizationTime";
        public const string OptimizationTimeDetails = "XSL_OptimizationTimeDetails";

        public const string PageErrorInformation = "XSL_PageErrorInformation";
        public const string PlanGenerationDetails = "XSL_PlanGenerationDetails";
        public const string Plangenerationfinishedat = "XSL_Plangenerationfinishedat";
        public const string Plangenerationstartedat = "XSL_Plangenerationstartedat";
        public const string PlanGenerationStatus = "XSL_PlanGenerationStatus";
        public const string PlanGenerationSummary = "XSL_PlanGenerationSummary";
        public const string PlanGenerationTime = "XSL_PlanGenerationTime";
        public const string PlanGenerationTimeDetails = "XSL_PlanGenerationTimeDetails";

        /// <summary>
        /// There are four variants of the semantically-equivalent-statements text: plain, and
        /// suffixed with Baseline, SplitRule or Hint, each its own string.
        /// </summary>
        public const string SemanticallyequivalentSQLstatements = "XSL_SemanticallyequivalentSQLstatements";
        public const string SemanticallyequivalentSQLstatementsBaseline = "XSL_SemanticallyequivalentSQLstatementsBaseline";
        public const string SemanticallyequivalentSQLstatementsSplitRule = "XSL_SemanticallyequivalentSQLstatementsSplitRule";
        public const string SemanticallyequivalentSQLstatementsHint = "XSL_SemanticallyequivalentSQLstatementsHint";
        public const string SQLInformation = "XSL_SQLInformation";
        public const string SQLstatementseliminatedduetoidenticalexecutionplan = "XSL_SQLstatementseliminatedduetoidenticalexecutionplan";

        public const string Title = "XSL_Title";
        public const string Totalindextime = "XSL_Totalindextime";
        public const string Totaloptimizationtime = "XSL_Totaloptimizationtime";
        public const string Totalplangenerationtime = "XSL_Totalplangenerationtime";

        /// <summary>
        /// Warning and WarningDetails are separate strings; the latter is not built from the former
        /// at run time.
        /// </summary>
        public const string Warning = "XSL_Warning";
        public const string WarningDetails = "XSL_WarningDetails";
    }
}
