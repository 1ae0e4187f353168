namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Features that can be requested from another module. Names mix styles (open_scanner and
    /// OpenScanner both exist), so match members exactly. Keep the order unchanged if numeric
    /// values are stored anywhere.
    /// </summary>
    public enum QAITFeature
    {
        /// <summary>
        /// As the first member, home is the default value, not none.
        /// </summary>
        home,
        open_opt_queue,
        open_scanner,
        open_inspector,
        open_lab,
        open_cross_index_analyzer,
        open_pvt,
        open_outline_mgr,
        optimize,
        scanner,
        advisor,
        indexrewrite,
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
        none,
        /*
        * Last Step - move the selected SQL statement to SQL lab
        */
        SendToLab,
        /*
         * Last Step - move the selected SQL statements to operation queue  - Plan Control option
         */
        SendToPlanControl,
        /*
         * Last Step - Move the geometric mean report to Batch Optimize
         */
        SendToBatchOptimize,
        /// <summary>
        /// Members from here on were added after the SendTo steps; none and Unknown are separate
        /// values.
        /// </summary>
        GlobalIndexing,
        Optimize,
        Unknown,
        open_uia,
        OpenScanner,
        OpenInspector,
        OpenAnalyzeImpact,
        OpenManagePlans,
    }
}
