/*
 * Supplies the virtual index editor's user-visible texts as static string properties. Each
 * property looks up its text by key in an embedded resource set at the moment it is read. All
 * properties go through the one ResourceManager property, which creates the manager on first use
 * and keeps it in a static field, so every later read reuses it. GetString is called without a
 * culture argument, so each text comes from the current UI culture, with the usual fallback to the
 * neutral resources.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The texts of the virtual index editor, from rcIndex.resx.
    /// </summary>
    public class rcIndex
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs; after that it holds the one manager
        /// shared by every property of the class.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Public, so a caller can read other keys or pass an explicit culture to GetString; it
        /// returns the same lazily created manager that the properties use.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created only on the first read. The base name must match the name
                // under which the resources were embedded in this class's assembly. If it does
                // not, the constructor still succeeds, and the first GetString call throws
                // MissingManifestResourceException instead.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcIndex", typeof(rcIndex).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each property looks its key up again on every read rather than storing the text, so a
        /// change of CurrentUICulture between reads is picked up. A key absent from the resources
        /// gives null, which the caller then receives as the text.
        /// </summary>
        public static string Bitmap { get { return ResourceManager.GetString("Bitmap"); } }
        /// <summary>
        /// The key passed to GetString is always the property's own name, so renaming a property
        /// without renaming its resource entry breaks the lookup quietly: the property returns null
        /// instead of throwing.
        /// </summary>
        public static string DoYouWantToRemoveTheSelectedFunctionalIndex { get { return ResourceManager.GetString("DoYouWantToRemoveTheSelectedFunctionalIndex"); } }
        public static string FirstDisplayColumn { get { return ResourceManager.GetString("FirstDisplayColumn"); } }
        public static string FirstDisplayColumn_Desc { get { return ResourceManager.GetString("FirstDisplayColumn_Desc"); } }
        public static string IncludedInExistingIndexEs { get { return ResourceManager.GetString("IncludedInExistingIndexEs"); } }
        public static string IndexIsNotUsedInAnyRetrievedPlans { get { return ResourceManager.GetString("IndexIsNotUsedInAnyRetrievedPlans"); } }
        public static string IndexIsUsedInAllRetrievedPlans { get { return ResourceManager.GetString("IndexIsUsedInAllRetrievedPlans"); } }
        public static string IndexIsUsedInOnlySomeRetrievedPlans { get { return ResourceManager.GetString("IndexIsUsedInOnlySomeRetrievedPlans"); } }
        public static string IndexModificationIsNotAllowedDuringTheOtherProcessIsRunning { get { return ResourceManager.GetString("IndexModificationIsNotAllowedDuringTheOtherProcessIsRunning"); } }
        public static string IndexModificationIsNotAllowedForSystemGeneratedIndex { get { return ResourceManager.GetString("IndexModificationIsNotAllowedForSystemGeneratedIndex"); } }
        public static string IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioS { get { return ResourceManager.GetString("IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioS"); } }
        /// <summary>
        /// No property formats its text; each returns the stored resource string exactly as it is,
        /// leaving any combining with other values to the caller.
        /// </summary>
        public static string IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioSClick0ToBreakTheLinkage { get { return ResourceManager.GetString("IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioSClick0ToBreakTheLinkage"); } }
        public static string IndexOption_Compress { get { return ResourceManager.GetString("IndexOption_Compress"); } }
        public static string IndexOption_Parallel { get { return ResourceManager.GetString("IndexOption_Parallel"); } }
        public static string IndexOption_Reverse { get { return ResourceManager.GetString("IndexOption_Reverse"); } }
        public static string IndexRefTooltip { get { return ResourceManager.GetString("IndexRefTooltip"); } }
        public static string IndexStatusType_Error { get { return ResourceManager.GetString("IndexStatusType_Error"); } }
        public static string IndexStatusType_Incomplete { get { return ResourceManager.GetString("IndexStatusType_Incomplete"); } }
        public static string IndexStatusType_Unused { get { return ResourceManager.GetString("IndexStatusType_Unused"); } }
        public static string IndexStatusType_Used { get { return ResourceManager.GetString("IndexStatusType_Used"); } }
        public static string IndexStatusType_Warning { get { return ResourceManager.GetString("IndexStatusType_Warning"); } }
        public static string IndexStatus_DuplicateColumnPermutationWithOtherIndexes { get { return ResourceManager.GetString("IndexStatus_DuplicateColumnPermutationWithOtherIndexes"); } }
        public static string IndexStatus_DuplicateColumnsWithinIndex { get { return ResourceManager.GetString("IndexStatus_DuplicateColumnsWithinIndex"); } }
        public static string IndexStatus_DuplicateObjectName { get { return ResourceManager.GetString("IndexStatus_DuplicateObjectName"); } }
        public static string IndexStatus_ErrorCreatingIndex { get { return ResourceManager.GetString("IndexStatus_ErrorCreatingIndex"); } }
        public static string IndexStatus_IndexIsNotUsedInAnyImpactedSQL { get { return ResourceManager.GetString("IndexStatus_IndexIsNotUsedInAnyImpactedSQL"); } }
        public static string IndexStatus_IndexIsUsedInSomeImpactedSQL { get { return ResourceManager.GetString("IndexStatus_IndexIsUsedInSomeImpactedSQL"); } }
        public static string IndexStatus_NoColumnSelected { get { return ResourceManager.GetString("IndexStatus_NoColumnSelected"); } }
        public static string IndexStatus_NoTableSelected { get { return ResourceManager.GetString("IndexStatus_NoTableSelected"); } }
        public static string LeadingColumnIncludedInExistingIndexEs { get { return ResourceManager.GetString("LeadingColumnIncludedInExistingIndexEs"); } }
        public static string Linked { get { return ResourceManager.GetString("Linked"); } }
        public static string NonFirstDisplayColumn { get { return ResourceManager.GetString("NonFirstDisplayColumn"); } }
        public static string NonFirstDisplayColumn_Desc { get { return ResourceManager.GetString("NonFirstDisplayColumn_Desc"); } }
        public static string NonUnique { get { return ResourceManager.GetString("NonUnique"); } }
        public static string PleaseInputAValidSQLToGetAnUpdatedTableList { get { return ResourceManager.GetString("PleaseInputAValidSQLToGetAnUpdatedTableList"); } }
        public static string PleaseMakeConnectionToGetAnUpdatedTableList { get { return ResourceManager.GetString("PleaseMakeConnectionToGetAnUpdatedTableList"); } }
        public static string ReferencedByOtherScenarios { get { return ResourceManager.GetString("ReferencedByOtherScenarios"); } }
        public static string ReferencedByOtherScenariosClickToUnlink { get { return ResourceManager.GetString("ReferencedByOtherScenariosClickToUnlink"); } }
        public static string SelectATable { get { return ResourceManager.GetString("SelectATable"); } }
        public static string SelectIndexColumnsAndOptions { get { return ResourceManager.GetString("SelectIndexColumnsAndOptions"); } }
        public static string SelectedIndexColumnsAndOptions { get { return ResourceManager.GetString("SelectedIndexColumnsAndOptions"); } }
        public static string TheIndexIsReferencedByOtherScenarios { get { return ResourceManager.GetString("TheIndexIsReferencedByOtherScenarios"); } }
        public static string TheTableListIsNotUpToDateClick0ToRefreshIt { get { return ResourceManager.GetString("TheTableListIsNotUpToDateClick0ToRefreshIt"); } }
        public static string UnableToGetTableList { get { return ResourceManager.GetString("UnableToGetTableList"); } }
        public static string Unique { get { return ResourceManager.GetString("Unique"); } }
        public static string Usage { get { return ResourceManager.GetString("Usage"); } }
        public static string _0FunctionalBased { get { return ResourceManager.GetString("_0FunctionalBased"); } }
        /// <summary>
        /// Key lookup is case-sensitive while ResourceManager.IgnoreCase stays at its default of
        /// false, so this lowercase key must match the resource entry's case exactly.
        /// </summary>
        public static string here { get { return ResourceManager.GetString("here"); } }
    }
}
