/*
 * Supplies shared helpers for usage-statistics reporting: it sorts a numeric measurement into one
 * of a set of ranges, labels the chosen range with a letter, and returns product, sub-product and
 * license-tier identifiers. A caller passes a value and a RangeValue array to Between, then hands
 * the returned index and the attribute to GetValueStringFromRange, which asks GetOrder for a
 * prefix such as "(a)" and joins it to the range's display text. GetSubProductGuid maps a version
 * string to an identifier, and GetLicenseTypeForTier reads the license version from
 * TConnectionManager. The lettering table, the separator and the open-bound sentinel are static
 * fields shared by these methods.
 */
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;

namespace Quest.Tuning.Oracle.Common
{
    public class TUsageStatisticsCommon
    {
        #region Product GUID

        public const string ProductID = "PRODUCT_ID_PLACEHOLDER";
        public const string SubProductID_QSOSS910 = "SUB_PRODUCT_ID_910_PLACEHOLDER";
        public const string SubProductID_QSOSS920 = "SUB_PRODUCT_ID_920_PLACEHOLDER";
        public const string SubProductID_GA = "SUB_PRODUCT_ID_GA_PLACEHOLDER";
        #endregion Product GUID

        /// <summary>
        /// One bucket of a range set, with inclusive bounds; setting MinValue or MaxValue to
        /// DEFAULT_INT_FOR_IGNORE leaves that side open, so (DEFAULT_INT_FOR_IGNORE, 10, text)
        /// matches any value up to and including 10.
        /// </summary>
        public struct RangeValue
        {
            public double MinValue;
            public double MaxValue;
            public string DisplayRangeText;

            public RangeValue(double aMinValue, double aMaxValue, string aDisplayRangeText)
            {
                MinValue = aMinValue;
                MaxValue = aMaxValue;
                DisplayRangeText = aDisplayRangeText;
            }
        }
        /// <summary>
        /// Sentinel for an open range side, stored as the double -2147483648.0 and compared with
        /// exact equality in Between, so a real bound of exactly this value would also be read as
        /// open.
        /// </summary>
        public static double DEFAULT_INT_FOR_IGNORE = Int32.MinValue;
        /// <summary>
        /// Holds 26 labels, so GetOrder returns an empty string once the index plus its shift
        /// reaches 26, and later ranges get no letter.
        /// </summary>
        public static string[] C_AlphabetOrder = { "(a)", "(b)", "(c)", "(d)", "(e)", "(f)", "(g)", "(h)", "(i)", "(j)", "(k)", "(l)", "(m)", "(n)", "(o)", "(p)", "(q)", "(r)", "(s)", "(t)", "(u)", "(v)", "(w)", "(x)", "(y)", "(z)" };
        public static string C_Space = " ";

        // Index Advisor tab
        //View menu --> Graphical Summary
        public enum CustomStatistics_Attributes
        {
            /// <summary>
            /// None is the zero value; GetOrder treats only the three
            /// DeletedOptimizedIndexesSession members specially, and all other members letter their
            /// ranges from "(a)".
            /// </summary>
            None,
            OptimizeIndexes_SQLWorkloadSize,
            OptimizeIndexes_NumberOfTablesInWorkload,
            OptimizeIndexes_SELECTStatementPercentage,
            OptimizeIndexes_PrimaryGoal,
            OptimizeIndexes_StartOrSchedule,
            OptimizeIndexes_StopCondidtion,
            OptimizeIndexes_AdvancedOptionsConcatIndexMaxLength,
            OptimizeIndexes_AdvancedOptionsMaxNumberOfIndexes,
            OptimizeIndexes_AdvancedOptionsFunctionBasedIndexes,
            OptimizeIndexes_AdvancedOptionsBitmapIndexes,
            OptimizeIndexes_PercentageImprovementOfViewedResult,
            OptimizeIndexes_PercentageImprovementofDeletedOptimizedIndexesSession,
            OptimizeIndexes_PercentageofAffectedSQLinViewedResult,
            OptimizeIndexes_PercentageofAffectedSQLinDeletedOptimizedIndexesSession,//ori spelling:Percentageof
            OptimizeIndexes_PercentageofImprovedSQLinViewedResult,
            OptimizeIndexes_PercentageofImprovedSQLinDeletedOptimizedIndexesSession,//ori spelling:Percentageof
            OptimizeIndexes_IndexesRecommendedinViewedResult,
            OptimizeIndexes_IndexesRecommendedinDeletedOptimizedIndexesSession,

            AnalyzeImpact_SQLWorkloadSize,
            AnalyzeImpact_SELECTstatementspercentage,
            AnalyzeImpact_AnalyzeType,
            AnalyzeImpact_NumberofParametersChanged,
            AnalyzeImpact_NumberofIndexesCreated,
            AnalyzeImpact_PercentageofAffectedSQL,
            AnalyzeImpact_PercentageofCreatedIndexUsed,
            AnalyzeImpact_NumberofDifferentDatabaseParametersFound,
            AnalyzeImpact_PercentageofImprovementonCPU,
            AnalyzeImpact_PercentageofImprovementonCost,
            AnalyzeImpact_PercentageofImprovementonElapsedTime,
            AnalyzeImpact_PercentageofImprovementonBufferGets,

            // SQL tab for SQL Rewrite
            SQLRewrite_OptimizeIntelligenceType,
            SQLRewrite_OptimizeIntelligenceLevel,
            SQLRewrite_OptimizeCustomTotalQuota,
            SQLRewrite_OptimizeCustomNumberofHintsSelected,
            SQLRewrite_IndexGenerationIntelligenceType,
            SQLRewrite_CustomIndexGenerationQuota,
            SQLRewrite_CustomIndexSetGenerationQuota,
            SQLRewrite_IndexType,

            // Test Run tab
            SQLRewrite_BatchRunIntelligenceLevel,
            SQLRewrite_BatchRunCustomExecutionMethod,
            SQLRewrite_BatchRunCustomSQLTerminationCriteria,
            SQLRewrite_BatchRunCustomBestAlternativeSelectionCriteria,
            SQLRewrite_SQLClassification,
            SQLRewrite_PercentageofBestAlternativeImprovement,
            SQLRewrite_NumberofSQLAlternativesGenerated,
            SQLRewrite_NumberofIndexAlternativesGenerated,

            // Result tab
            // Multi Bind Test session
            SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRunSession,
            SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRunSession,

            // Multi Bind Test
            SQLRewrite_NumberOfAlternativesIncludedInTheMultiBindTestRun,
            SQLRewrite_NumberOfBindSetsIncludedInTheMultiBindTestRun,

            // Same with Optimize,Result tab
            // End of SQL tab for SQL Rewrite

            // SQL tab for Plan control
            PlanControl_BatchRunIntelligenceLevel,
            PlanControl_BatchRunCustomExecutionMethod,
            PlanControl_BatchRunCustomSQLTerminationCriteria,
            PlanControl_BatchRunCustomBestAlternativeSelectionCriteria,
            PlanControl_OptimizeIntelligenceType,
            PlanControl_CustomExtendedTotalQuota,

            // Test run tab
            PlanControl_SQLClassification,
            PlanControl_PercentageofBestAlternativeImprovement,
            PlanControl_NumberofAlternativesGenerated,

            // Result tab
            // Multi Bind Test Run session
            PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRunSession,
            PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRunSession,

            // Multi Bind Test Run
            PlanControl_NumberOfAlternativesIncludedInTheMultiBindTestRun,
            PlanControl_NumberOfBindSetsIncludedInTheMultiBindTestRun
            // Same with Optimize,Result tab
            // End of SQL tab for Plan Control

        };

        // Return display text and order string of a value
        private static string GetOrder(CustomStatistics_Attributes aAttributeName, int aIndex)
        {
            // Stays empty when the shifted index runs past the table, and GetValueStringFromRange
            // then shows the text without a prefix.
            string aReturn = string.Empty;
            int lFixOrder = 0;

            // Here fix order for all percentage improvement:
            // Default range orders: (a),(b),(c),(d),(e),(f),...
            // We need to fix the order of percentage improvement attributes to: (c),(d),(e),(f),(g)...
            switch (aAttributeName)
            {
                case CustomStatistics_Attributes.OptimizeIndexes_PercentageImprovementofDeletedOptimizedIndexesSession:
                case CustomStatistics_Attributes.OptimizeIndexes_PercentageofAffectedSQLinDeletedOptimizedIndexesSession:
                case CustomStatistics_Attributes.OptimizeIndexes_PercentageofImprovedSQLinDeletedOptimizedIndexesSession:

                    //For above attribute, Default range order: (a),(b),(c),(d),(e),(f),...
                    //But we need the order of these attribute range to start with (c),(d),(e),(f),...
                    //So for these value range, fix the range order,which will be (c),(d),(e),(f),...
                    lFixOrder = 2;
                    break;
                default:
                    lFixOrder = 0;
                    break;
            }

            // With the shift of 2, index 0 gives "(c)", index 23 gives 25 and "(z)", and index 24
            // gives 26, which fails this check and returns an empty string.
            if (C_AlphabetOrder.Length > aIndex + lFixOrder)
            {
                aReturn = C_AlphabetOrder[(aIndex + lFixOrder)];
            }
            return aReturn;
        }

        /// <summary>
        /// Scans the ranges in array order and returns the index of the first match, so a value on
        /// a shared boundary goes to the earlier range, and -1 means no match or an empty array.
        /// With ranges (sentinel,10), (10,50), (50,sentinel), the value 10 returns 0, 30 returns 1
        /// and 60 returns 2.
        /// </summary>
        public static int Between(double aTargetValue, RangeValue[] aRangeSet)
        {
            int lReturn = -1;

            for (int i = 0; i < aRangeSet.Length; i++)
            {
                // The general case of: a <= x <= b
                if ((aRangeSet[i].MinValue != DEFAULT_INT_FOR_IGNORE) &&
                    (aRangeSet[i].MaxValue != DEFAULT_INT_FOR_IGNORE))
                {
                    // Both bounds are inclusive, so a range whose MinValue is greater than its
                    // MaxValue never matches.
                    if ((aRangeSet[i].MinValue <= aTargetValue) && (aTargetValue <= aRangeSet[i].MaxValue))
                    {
                        lReturn = i;
                        break;
                    }
                }
                else if (aRangeSet[i].MinValue == DEFAULT_INT_FOR_IGNORE)
                {
                    // Special case of: x <= b
                    if (aTargetValue <= aRangeSet[i].MaxValue)
                    {
                        lReturn = i;
                        break;
                    }
                }
                else if ((aRangeSet[i].MaxValue == DEFAULT_INT_FOR_IGNORE))
                {
                    // Special case of: x >= a
                    if (aTargetValue >= aRangeSet[i].MinValue)
                    {
                        lReturn = i;
                        break;
                    }
                }
            }

            return lReturn;
        }

        //aRangeSet.Length is supposed to be greater than 0;
        public static string GetValueStringFromRange(CustomStatistics_Attributes aAttributeName, RangeValue[] aRangeSet,
            int aIndex)
        {
            string lRangeString = string.Empty;

            // Rejects a negative or too-large index, so Between's -1 result can be passed straight
            // in and yields an empty string.
            if (aIndex >= 0 && aRangeSet.Length > 0 && aRangeSet.Length > aIndex)
            {
                //Get Range Order Alphabetically
                string lOrderString = GetOrder(aAttributeName, aIndex);

                string lValueString = aRangeSet[aIndex].DisplayRangeText;
                // Empty or null display text yields an empty result even when a letter is
                // available. For an ordinary attribute, index 1 with the text "10-50" yields "(b)
                // 10-50".
                if (!string.IsNullOrEmpty(lValueString))
                {
                    if (!string.IsNullOrEmpty(lOrderString))
                        lRangeString = lOrderString + C_Space;

                    lRangeString += lValueString;
                }
            }
            return lRangeString;
        }

        /// <summary>
        /// Returns the fixed product identifier regardless of version or license.
        /// </summary>
        public static string GetProductGuid()
        {
            return ProductID;
        }
        /// <summary>
        /// Matches the version string exactly and case-sensitively, and several releases can share
        /// one identifier: "9.2.0" through "9.2.2" give SubProductID_QSOSS920, and "9.2.3" through
        /// "9.3.4" give SubProductID_GA.
        /// </summary>
        public static string GetSubProductGuid(string aProductVersion)
        {
            if (aProductVersion != null)
            {
                switch (aProductVersion)
                {
                    case "9.1.0":
                        return SubProductID_QSOSS910;
                    case "9.2.0":
                    case "9.2.1":
                    case "9.2.2":
                        return SubProductID_QSOSS920;
                    case "9.2.3":
                    case "9.3.0":
                    case "9.3.1":
                    case "9.3.2":
                    case "9.3.3":
                    case "9.3.4":
                        return SubProductID_GA;
                    default:
                        break;
                }
            }
            // A null or unlisted version falls through to here, so every release needs its own
            // case above, or every caller of this method gets an exception.
            throw new NotImplementedException("Please update the sub-product ID for user statistics collection.");
        }
        /// <summary>
        /// Maps the license version to a tier name by checking Beta, Trial and Commercial in turn,
        /// and returns an empty string for any other version value.
        /// </summary>
        public static string GetLicenseTypeForTier()
        {
            // The license is fetched anew on each call, so the tier follows whatever
            // TConnectionManager reports at that moment.
            LicenseInfo lLicenseInfo = TConnectionManager.GetLicenseInfo();
            if (lLicenseInfo.Version == ProductVersion.BETA_VERSION)
                return "Beta";
            if (lLicenseInfo.Version == ProductVersion.TRIAL_VERSION)
                return "Trial";
            if (lLicenseInfo.Version == ProductVersion.COMMERCIAL_VERSION)
                return "Commercial";
            return string.Empty;
        }
    }
}
