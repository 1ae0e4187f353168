namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// One Oracle client home: a folder whose network/admin holds the naming files.
    /// </summary>
    public class OracleHome
    {
        public string HomeName = string.Empty;
        public string Home = string.Empty;
        /// <summary>
        /// Where the home is registered: the registry key, or the environment variable.
        /// </summary>
        public string HomeReg = string.Empty;
        public string SID = string.Empty;
        public string NLS_Lang = string.Empty;
        public string SQLPath = string.Empty;
        public bool BinExist;
        public bool BinInPath;
        public string ClientDLL = string.Empty;
        public string ClientVersion = string.Empty;
        public bool ValidHome;
        public bool InstantClient;
        /// <summary>
        /// The home the user chose as the program's default.
        /// </summary>
        public bool DefaultHome;
        /// <summary>
        /// Oracle's own default home (ORACLE_HOME).
        /// </summary>
        public bool OracleDefault;
        /// <summary>
        /// The home in use now.
        /// </summary>
        public bool CurrentHome;
    }
}
