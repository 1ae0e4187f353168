using System;
using System.IO;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// A temporary Oracle client home whose tnsnames.ora names ORCL, the PostgreSQL stand-in on
    /// this machine; it is ORACLE_HOME while it lives.
    /// </summary>
    sealed class TestOracleHome : IDisposable
    {
        readonly string FPath = Path.Combine(Path.GetTempPath(), "orahome" + Guid.NewGuid().ToString("N"));
        readonly string FOldHome = Environment.GetEnvironmentVariable("ORACLE_HOME");

        /// <summary>The home's folder.</summary>
        public string Folder => FPath;

        public TestOracleHome()
        {
            string tnsnames = Path.Combine(FPath, "network", "admin", "tnsnames.ora");
            Directory.CreateDirectory(Path.GetDirectoryName(tnsnames));
            File.WriteAllText(tnsnames, "ORCL = (DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=localhost)(PORT=5432))(CONNECT_DATA=(SERVICE_NAME=orcl)))\n");
            Environment.SetEnvironmentVariable("ORACLE_HOME", FPath);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ORACLE_HOME", FOldHome);
            Directory.Delete(FPath, true);
        }
    }
}
