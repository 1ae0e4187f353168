/*
 * Gives the performance repository page the localized names of its ranking statistics as static
 * properties. Each property reads its key from one shared ResourceManager on every access.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The names of the statistics the performance repository page ranks SQL by, from rcAddJobWizardQuestPARepository.resx.
    /// </summary>
    public class rcAddJobWizardQuestPARepository
    {
        /// <summary>
        /// Null until ResourceManager is first read, then kept for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The creation isn't locked, so two first readers on different threads can each build a
        /// manager; both read the same resources, and the later assignment is kept.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's namespace-qualified name; a
                // mismatch makes every property below throw MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcAddJobWizardQuestPARepository", typeof(rcAddJobWizardQuestPARepository).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// No getter caches its text, so a change of CurrentUICulture between calls gives the next
        /// name in the new language. A key missing from every culture returns null.
        /// </summary>
        public static string PA_RS_BlockReadsBlocks { get { return ResourceManager.GetString("PA_RS_BlockReadsBlocks"); } }
        public static string PA_RS_BytesSentViaSQLNETToClientKB { get { return ResourceManager.GetString("PA_RS_BytesSentViaSQLNETToClientKB"); } }
        public static string PA_RS_BytesSentViaSQLNETToDblinkKB { get { return ResourceManager.GetString("PA_RS_BytesSentViaSQLNETToDblinkKB"); } }
        public static string PA_RS_CPUUsageSeconds { get { return ResourceManager.GetString("PA_RS_CPUUsageSeconds"); } }
        public static string PA_RS_ConsistentReadsBlocks { get { return ResourceManager.GetString("PA_RS_ConsistentReadsBlocks"); } }
        /// <summary>
        /// The remaining properties follow the same pattern, each with its own key, and differ only
        /// in which statistic they name.
        /// </summary>
        public static string PA_RS_ElapsedTime { get { return ResourceManager.GetString("PA_RS_ElapsedTime"); } }
        public static string PA_RS_ParseCount { get { return ResourceManager.GetString("PA_RS_ParseCount"); } }
        public static string PA_RS_PhysicalReads { get { return ResourceManager.GetString("PA_RS_PhysicalReads"); } }
        public static string PA_RS_PhysicalReadsDirect { get { return ResourceManager.GetString("PA_RS_PhysicalReadsDirect"); } }
        public static string PA_RS_RowsProcessed { get { return ResourceManager.GetString("PA_RS_RowsProcessed"); } }
        public static string PA_RS_SortRows { get { return ResourceManager.GetString("PA_RS_SortRows"); } }
        public static string PA_RS_SortsInMemory { get { return ResourceManager.GetString("PA_RS_SortsInMemory"); } }
        public static string PA_RS_SortsToDisk { get { return ResourceManager.GetString("PA_RS_SortsToDisk"); } }
        public static string PA_RS_TableFetchByRowID { get { return ResourceManager.GetString("PA_RS_TableFetchByRowID"); } }
        public static string PA_RS_TableFetchContinuedRow { get { return ResourceManager.GetString("PA_RS_TableFetchContinuedRow"); } }
        public static string PA_RS_TableScansLongTables { get { return ResourceManager.GetString("PA_RS_TableScansLongTables"); } }
        public static string PA_RS_TableScansRowIDRanges { get { return ResourceManager.GetString("PA_RS_TableScansRowIDRanges"); } }
        public static string PA_RS_TableScansRowsGotten { get { return ResourceManager.GetString("PA_RS_TableScansRowsGotten"); } }
        public static string PA_RS_TableScansShortTables { get { return ResourceManager.GetString("PA_RS_TableScansShortTables"); } }
    }
}
