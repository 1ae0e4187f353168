using System;

namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Product-wide members shared by every module.
    /// </summary>
    public class TBaseCommon
    {
        /// <summary>
        /// The module a request or job comes from.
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
            ANALYZE_IMPACT,
            INSPECT_SGA,
            OPTIMIZE_SQL,
            BATCH_OPTIMIZER,
            SCAN_SQL,
            UPLOAD_INSTANCE_ACTIVITY
        }

        /// <summary>
        /// Asked for the application's data path.
        /// </summary>
        public static event Func<string> OnGetApplicationPath;
    }
}
