/*
 * Maps each ProductModule value to the name its module is shown under. Short and long enum forms
 * of one module share a name, and any value not listed gives an empty string.
 */
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.SQLWorkload
{
    /// <summary>
    /// The names the product's modules are shown under.
    /// </summary>
    public static class TProductModule_ToString
    {
        /// <summary>
        /// Works on the enum value alone, so AIM and ANALYZE_IMPACT both give "Analyze Impact", and
        /// pmSQLabBase is shown as "Optimize SQL" just like SQLTuner and OPTIMIZE_SQL.
        /// </summary>
        public static string Text(TBaseCommon.ProductModule aModule)
        {
            switch (aModule)
            {
                case TBaseCommon.ProductModule.AIM:
                case TBaseCommon.ProductModule.ANALYZE_IMPACT:
                    return "Analyze Impact";
                case TBaseCommon.ProductModule.UIA:
                case TBaseCommon.ProductModule.UPLOAD_INSTANCE_ACTIVITY:
                    return "Upload Instance Activity";
                case TBaseCommon.ProductModule.Inspector:
                case TBaseCommon.ProductModule.INSPECT_SGA:
                    return "Inspect SGA";
                case TBaseCommon.ProductModule.SQLTuner:
                case TBaseCommon.ProductModule.OPTIMIZE_SQL:
                case TBaseCommon.ProductModule.pmSQLabBase:
                    return "Optimize SQL";
                case TBaseCommon.ProductModule.BATCH_OPTIMIZER:
                    return "Batch Optimize SQL";
                case TBaseCommon.ProductModule.SCAN_SQL:
                    return "Scan SQL";
                case TBaseCommon.ProductModule.Analysis:
                    return "Analysis";
                case TBaseCommon.ProductModule.pmDev_PackAdvisor:
                    return "Pack Advisor";
                // Every other module value, such as one with no shown name, yields an empty string
                // rather than an exception.
                default:
                    return string.Empty;
            }
        }
    }
}
