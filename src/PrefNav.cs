/*
 * Gathers category names and node names as public string constants in a static class that cannot
 * be instantiated. Because they are const, each value is copied into any assembly that uses it
 * when that assembly is compiled, so a changed value only takes effect there after that assembly
 * is rebuilt.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    public static class PrefNav
    {
        /// <summary>
        /// Each category value is the same text as its identifier, so the identifier can be read as
        /// the stored value.
        /// </summary>
        public const String Category_Gerneral = "Gerneral";
        public const String Category_Outlines = "Outlines";
        public const String Category_Queue = "Queue";
        public const String Category_Scanner = "Scanner";
        public const String Category_SQLab = "SQLab";

        // Node Names
        public const String Appearance = "Appearance";
        public const String TestRunSettings = "TestRunSettings";
        public const String BestAltCriteria = "BestAltCriteria";
        /// <summary>
        /// Unlike most node names, this value contains a space that its identifier lacks, so text
        /// built from the identifier would not equal it.
        /// </summary>
        public const String DirectorySetup = "Directory Setup";
        public const String ExecutionMethod = "ExecutionMethod";
        public const String ExecutionPlan = "ExecutionPlan";
        public const String GeneralOptions = "GeneralOptions";
        public const String IndexIntelligence = "IndexIntelligence";
        public const String IndexOptions = "IndexOptions";
        public const String IndexType = "IndexType";
        public const String Licensing = "Licensing";
        public const String OptAccess = "OptAccess";
        public const String OptIntelligence = "OptIntelligence";
        public const String OptJoinOrder = "OptJoinOrder";
        public const String OptOpt = "OptOpt";
        public const String OptOptApproaches = "OptOptApproaches";
        public const String OptOthers = "OptOthers";
        public const String OptParallel = "OptParallel";
        public const String OptQuota = "OptQuota";
        public const String OptTrans = "OptTrans";
        public const String OrderandTermination = "OrderandTermination";
        public const String OutlinesGeneral = "OutlinesGeneral";
        public const String PlanDeployment = "PlanDeployment";
        public const String PlanDeploymentIntelligence = "PlanDeploymentIntelligence";
        public const String PlanDeploymentQuota = "PlanDeploymentQuota";
        public const String PracticeGeneral = "PracticeGeneral";
        public const String PracticeIndex = "PracticeIndex";
        public const String PracticePlan = "PracticePlan";
        public const String PracticeStatistics = "PracticeStatistics";
        public const String PracticeTable = "PracticeTable";
        /// <summary>
        /// Queue-prefixed names are constants separate from unprefixed ones such as
        /// BestAltCriteria, and their values differ.
        /// </summary>
        public const String QueueBestAltCriteria = "QueueBestAltCriteria";
        public const String QueueExecuteSQL = "QueueExecuteSQL";
        public const String QueueExecutionMethod = "QueueExecutionMethod";
        public const String QueueOptions = "QueueOptions";
        public const String QueueTerminationCriteria = "QueueTerminationCriteria";
        public const String ScannerOptions = "ScannerOptions";
        /// <summary>
        /// The value has a space between its words, so it differs from the identifier.
        /// </summary>
        public const String SQLClassification = "SQL Classification";
        /// <summary>
        /// The value has spaces and a lowercase word, so it differs from the identifier.
        /// </summary>
        public const String TestForScalability = "Test for Scalability";
        public const String TraceSetup = "TraceSetup";
    }
}
