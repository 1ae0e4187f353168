using System.Data;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// Connection profiles on the PostgreSQL stand-in, made and stored as the Connection Manager
    /// makes them.
    /// </summary>
    static class StandInProfiles
    {
        /// <summary>A stored direct profile of the login (//localhost:5432/orcl by service name), its password kept.</summary>
        public static ConnectionProfile Direct(string aLogin, string aPin)
        {
            ConnectionProfile profile = new ConnectionProfile();
            profile.LoginName = aLogin;
            profile.Pin = aPin;
            profile.SavePin = true;
            profile.Host = "//localhost:5432/orcl";
            profile.DirectHost = "localhost";
            profile.Port = "5432";
            profile.ServiceName = "orcl";
            profile.ConnectMethod = OraConnectMethod.cmServiceName;
            DataTable table = null;
            Assert.Equal(TConnectionManager.DONE, TConnectionManager.NewConnection(ref profile, ref table));
            return profile;
        }
    }
}
