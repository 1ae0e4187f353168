using System;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Common.Business.CollectUserStatistics
{
    /// <summary>
    /// Records which features are used and for how long. Nothing is sent anywhere: each use is
    /// written to the debug log.
    /// </summary>
    public class UserStatisticsCollector
    {
        public static class FeatureAreaName
        {
            public const string Connection = "Connection";
        }

        public static class FeatureName
        {
            public const string ConnectionManager = "ConnectionManager";
        }

        public static readonly UserStatisticsCollector Instance = new UserStatisticsCollector();

        private UserStatisticsCollector()
        {
        }

        /// <summary>
        /// Records the start of a use of aFeature; the token identifies it at its end.
        /// </summary>
        public Guid SendFeatureEnterEvent(string aArea, string aFeature)
        {
            Guid token = Guid.NewGuid();
            TLogMessage.SendLog(LogCategory.UI, string.Format("Feature entered: {0}/{1} ({2})", aArea, aFeature, token));
            return token;
        }

        public void SendFeatureExitEvent(Guid aToken, string aArea, string aFeature)
        {
            TLogMessage.SendLog(LogCategory.UI, string.Format("Feature left: {0}/{1} ({2})", aArea, aFeature, aToken));
        }
    }
}
