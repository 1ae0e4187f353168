using System;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Product-wide members shared by every module.
    /// </summary>
    public class TBaseCommon
    {
        /// <summary>
        /// The module a request or job comes from. The modules' data folders are named both ways
        /// (pmSQLab and OPTIMIZE_SQL, ...): one module, one value.
        /// </summary>
        public enum ProductModule
        {
            pmNone,
            pmUIA,
            pmSQLab,
            pmSQLabBase,
            pmDev_PackAdvisor,
            pmBatchOptimizer,
            pmInspector,
            pmScanner,
            pmAnalyzer,
            AIM,
            UIA,
            Analysis,
            Inspector,
            SQLTuner,
            ANALYZE_IMPACT = pmAnalyzer,
            INSPECT_SGA = pmInspector,
            OPTIMIZE_SQL = pmSQLab,
            BATCH_OPTIMIZER = pmBatchOptimizer,
            SCAN_SQL = pmScanner,
            UPLOAD_INSTANCE_ACTIVITY = pmUIA
        }

        /// <summary>
        /// Asked for the application's data path.
        /// </summary>
        public static event Func<string> OnGetApplicationPath;
    }
}
