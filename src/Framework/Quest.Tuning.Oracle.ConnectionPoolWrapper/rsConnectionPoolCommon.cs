/*
 * Serves the four connection-method texts as static strings. Each is read from this assembly's
 * embedded resources through one shared ResourceManager, which is created lazily.
 */
namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// The texts of the connection layer, from rsConnectionPoolCommon.resx.
    /// </summary>
    public class rsConnectionPoolCommon
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on the first read of any text and reused after that. The
                // base name must match the embedded resource's full name, or every lookup below
                // fails.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.ConnectionPoolWrapper.rsConnectionPoolCommon", typeof(rsConnectionPoolCommon).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Each lookup uses the current UI culture and returns null when the name is missing from
        /// the resources.
        /// </summary>
        public static string ConnectionMethod_Direct { get { return ResourceManager.GetString("ConnectionMethod_Direct"); } }
        public static string ConnectionMethod_DirectSID { get { return ResourceManager.GetString("ConnectionMethod_DirectSID"); } }
        public static string ConnectionMethod_LDAP { get { return ResourceManager.GetString("ConnectionMethod_LDAP"); } }
        public static string ConnectionMethod_TNS { get { return ResourceManager.GetString("ConnectionMethod_TNS"); } }
    }
}
