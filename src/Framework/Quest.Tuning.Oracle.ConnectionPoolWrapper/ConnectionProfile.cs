using System;

namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
    /// <summary>
    /// How a profile reaches its database. The product's parts name the four methods three ways;
    /// the later names are the same values.
    /// </summary>
    public enum OraConnectMethod
    {
        cmTNSNames,
        cmServiceName,
        cmSID,
        cmLDAP,
        TNS = cmTNSNames,
        Direct = cmServiceName,
        DirectSID = cmSID,
        LDAP = cmLDAP,
        LOCAL = cmTNSNames,
        TraditionalServiceName = cmServiceName,
        LdapEntry = cmLDAP
    }

    /// <summary>
    /// The privilege a session logs on with.
    /// </summary>
    public enum OraConnectMode
    {
        cmNormal,
        cmSYSDBA,
        cmSYSOPER
    }

    /// <summary>
    /// One connection profile: the login and the way to the database. ProfileString names it. A
    /// value type: the text fields of a new one are null.
    /// </summary>
    public struct ConnectionProfile
    {
        public string ProfileString;
        public string LoginName;
        public string Pin;
        /// <summary>
        /// The TNS alias, the direct connect text (//host:port/service) or the LDAP name.
        /// </summary>
        public string Host;
        public string DirectHost;
        public string Port;
        public string ServiceName;
        public string SID;
        public string LDAPDesc;
        public OraConnectMethod ConnectMethod;
        public OraConnectMode ConnectAs;
        public bool SavePin;
        /// <summary>
        /// SavePin is taken from this profile, not kept from the stored one.
        /// </summary>
        public bool OverrideSavePin;
        public string OraHome;
        public bool SaveHome;
        public bool InstantClient;
        public string InstantClientPath;
        public string ErrorMessage;
        public string LookupDisplay;

        /// <summary>
        /// "NORMAL", "SYSDBA" or "SYSOPER", as the login dialogs list them.
        /// </summary>
        public static string ConnectModeToDisplayString(OraConnectMode aMode)
        {
            switch (aMode)
            {
                case OraConnectMode.cmSYSDBA:
                    return "SYSDBA";
                case OraConnectMode.cmSYSOPER:
                    return "SYSOPER";
                default:
                    return "NORMAL";
            }
        }

        /// <summary>
        /// The display text of a mode stored as its name (cmSYSDBA) or its display text (SYSDBA).
        /// </summary>
        public static string ConnectModeStringToDisplayString(string aMode)
        {
            return ConnectModeToDisplayString(ParseConnectMode(aMode));
        }

        /// <summary>
        /// Reads a mode from its name or display text, in any case; anything else is NORMAL.
        /// </summary>
        public static OraConnectMode ParseConnectMode(string aMode)
        {
            string mode = (aMode ?? string.Empty).Trim().ToUpperInvariant();
            if (mode.StartsWith("CM"))
                mode = mode.Substring(2);
            switch (mode)
            {
                case "SYSDBA":
                    return OraConnectMode.cmSYSDBA;
                case "SYSOPER":
                    return OraConnectMode.cmSYSOPER;
                default:
                    return OraConnectMode.cmNormal;
            }
        }
    }
}
