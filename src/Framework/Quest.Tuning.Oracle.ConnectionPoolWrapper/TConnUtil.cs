using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// One-profile forms of the connection manager's checks, for screens that work on one or two
    /// connection profiles.
    /// </summary>
    public static class TConnUtil
    {
        public static string ReverseConnectionString(string aConnectionProfile)
        {
            return TConnectionManager.ReverseConnectionString(aConnectionProfile);
        }

        /// <summary>
        /// Whether the profile can log on now (a session is opened to try it).
        /// </summary>
        public static bool CheckConnection(string aConnectionProfile)
        {
            return TConnectionManager.FormCheckProfile(new string[] { aConnectionProfile });
        }

        /// <summary>
        /// As CheckConnection, for a profile stored with its login for the calling module.
        /// </summary>
        public static bool CheckConnection(string aConnectionProfile, TBaseCommon.ProductModule aCaller)
        {
            return TConnectionManager.IsConnectionProfileValid(new string[] { aConnectionProfile }, aCaller) == 0
                && CheckConnection(aConnectionProfile);
        }

        public static bool CheckConnection(string aConnectionProfile1, string aConnectionProfile2)
        {
            return TConnectionManager.FormCheckProfile(new string[] { aConnectionProfile1, aConnectionProfile2 });
        }

        /// <summary>
        /// Whether a session of the profile has been opened in this run.
        /// </summary>
        public static bool IsConnected(string aConnectionProfile)
        {
            return TConnectionManager.IsConnected(new string[] { aConnectionProfile }) == 0;
        }

        public static bool IsConnectedAlready(string aConnectionProfile)
        {
            return IsConnected(aConnectionProfile);
        }

        /// <summary>
        /// Records the profile as connected in this run, logging on once if it was not.
        /// </summary>
        public static void Connected(string aConnectionProfile)
        {
            if (!IsConnected(aConnectionProfile))
                CheckConnection(aConnectionProfile);
        }
    }
}
