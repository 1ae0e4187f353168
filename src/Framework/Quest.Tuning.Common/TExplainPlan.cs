using System;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The preferences every execution plan view shares. Whoever changes them calls
    /// RunPrefUpdateHandles, and the open plan views, subscribed to PrefUpdate, redraw.
    /// </summary>
    public class TExplainPlan
    {
        /// <summary>
        /// The folder of the plan views' own XML preferences.
        /// </summary>
        public static string RegUserPrefFullPath { get; set; } = string.Empty;

        /// <summary>
        /// A full table scan of more rows than this is flagged.
        /// </summary>
        public static int FullScanWarningThreshold { get; set; } = 1000;

        /// <summary>
        /// Percent by which compared plans may differ before the difference is flagged.
        /// </summary>
        public static int ComparisonWarningThreshold { get; set; } = 10;

        public static bool PlanAbbreviateJoinText { get; set; } = true;

        /// <summary>
        /// The plan colours, as the XML that ucExplainPlan.GlobalPreferencesXML gives; empty for
        /// the default colours.
        /// </summary>
        public static string GlobalPreferences { get; set; } = string.Empty;

        /// <summary>
        /// Raised by RunPrefUpdateHandles.
        /// </summary>
        public static event EventHandler PrefUpdate;

        /// <summary>
        /// Tells every subscribed plan view that the preferences changed. A handler that throws
        /// is logged and the others still run.
        /// </summary>
        public static void RunPrefUpdateHandles()
        {
            EventHandler handlers = PrefUpdate;
            if (handlers == null)
                return;
            foreach (EventHandler handler in handlers.GetInvocationList())
            {
                try
                {
                    handler(null, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    TLogMessage.SendException(LogCategory.UI, ex);
                }
            }
        }
    }
}
