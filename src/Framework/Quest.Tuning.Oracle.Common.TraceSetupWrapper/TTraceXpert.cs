using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Devart.Data.Oracle;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Common.TraceSetupWrapper
{
    /// <summary>
    /// What the trace setup page asks of the database and of the ways to reach its trace files:
    /// the dump destination, host, utl_file_dir and directory objects of the connected database,
    /// whether the session runs on a dedicated server, and the validation of each way (FTP, NFS,
    /// UTL_FILE). A getter returns false with the database's error text in its out value; a
    /// validation returns the text shown under the page's Validate button.
    /// </summary>
    public static class TTraceXpert
    {
        public const string cValidationSucceeded = "Validation succeeded: {0}";
        public const string cFTPFolderReached = "the folder {0} on {1} is reached through FTP ({2} entries, {3} trace files).";
        public const string cNFSFolderReached = "the folder {0} is reached ({1} entries, {2} trace files).";
        public const string cUTLDirectoryReadable = "the database reads {0} ({1}) through UTL_FILE.";
        public const string cUTLFileDirCovers = "utl_file_dir of the database covers {0}.";
        public const string cFolderDoesNotExist = "Validation failed: the folder {0} does not exist or cannot be reached.";
        public const string cNoFolder = "Validation failed: no folder is given.";
        public const string cNoSession = "Validation failed: no session of the connection {0} could be opened.";
        public const string cInvalidDirectory = "ORA-29280: invalid directory path: {0}";
        public const string cDirectoryNotReadable = "ORA-29289: directory access denied: {0} is not readable by {1}";
        public const string cTraceFileExtension = ".trc";

        /// <summary>
        /// A TDBAccessHelper that runs one statement with bind values on the profile's session.
        /// Errors are thrown with the database's message.
        /// </summary>
        private class TTraceDBAccess : TDBAccessHelper
        {
            public TTraceDBAccess(string aProfile) : base(aProfile)
            {
            }

            public DataTable Query(string aSQL, params OracleParameter[] aParameters)
            {
                if (FGeneralConn == null)
                {
                    string schema = "";
                    OracleConnection_RequestAndOpen(ConnProfileStr, ref schema, ref FGeneralConn);
                }
                if (FGeneralConn == null)
                    throw new InvalidOperationException(string.Format(cNoSession, ConnProfileStr));
                if (FGeneralConn.State != ConnectionState.Open)
                    FGeneralConn.Open();
                using (OracleCommand command = new OracleCommand(aSQL, FGeneralConn))
                {
                    foreach (OracleParameter parameter in aParameters)
                        command.Parameters.Add(parameter);
                    DataTable result = new DataTable();
                    using (OracleDataReader reader = command.ExecuteReader())
                        result.Load(reader);
                    return result;
                }
            }
        }

        /// <summary>
        /// The first column of the first row of aSQL; null when there is no row.
        /// </summary>
        private static object QueryValue(string aProfile, string aSQL, params OracleParameter[] aParameters)
        {
            using (TTraceDBAccess access = new TTraceDBAccess(aProfile))
            {
                DataTable table = access.Query(aSQL, aParameters);
                if (table.Rows.Count == 0 || table.Rows[0].IsNull(0))
                    return null;
                return table.Rows[0][0];
            }
        }

        /// <summary>
        /// A parameter's value from SYS.V_$PARAMETER ("" when unset); false with the error text.
        /// </summary>
        private static bool GetParameter(string aProfile, string aName, out string aValue)
        {
            try
            {
                aValue = Convert.ToString(QueryValue(aProfile, "select VALUE from SYS.V_$PARAMETER where NAME = :name",
                    new OracleParameter("name", aName)));
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                aValue = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// user_dump_dest: the server folder where a session's trace files are written.
        /// </summary>
        public static bool GetUserDumpDestDir(string aProfile, out string aUserDumpDest)
        {
            return GetParameter(aProfile, "user_dump_dest", out aUserDumpDest);
        }

        /// <summary>
        /// utl_file_dir: the comma-separated server folders (or "*") UTL_FILE may open by path.
        /// </summary>
        public static bool GetUTLFileDir(string aProfile, out string aUTLFileDir)
        {
            return GetParameter(aProfile, "utl_file_dir", out aUTLFileDir);
        }

        /// <summary>
        /// The host name of the database server; false with the error text.
        /// </summary>
        public static bool GetHOSTName(string aProfile, out string aHostName)
        {
            try
            {
                aHostName = Convert.ToString(QueryValue(aProfile, "select HOST_NAME from SYS.V_$INSTANCE"));
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                aHostName = "";
                return false;
            }
        }

        /// <summary>
        /// Fills the parallel lists with each directory object the user sees, its server path and
        /// whether the user may read it ("True"/"False"). False when the list cannot be read.
        /// </summary>
        public static bool GetDirectoryObject(string aProfile, List<string> aNames, List<string> aPaths, List<string> aReadable)
        {
            try
            {
                using (TTraceDBAccess access = new TTraceDBAccess(aProfile))
                {
                    DataTable table = access.Query(
                        "select d.DIRECTORY_NAME, d.DIRECTORY_PATH, " +
                        "(select count(*) from SYS.ALL_TAB_PRIVS p where p.TABLE_NAME = d.DIRECTORY_NAME and p.PRIVILEGE = 'READ') as READABLE " +
                        "from SYS.ALL_DIRECTORIES d order by d.DIRECTORY_NAME");
                    foreach (DataRow row in table.Rows)
                    {
                        aNames.Add(row[0].ToString());
                        aPaths.Add(row[1].ToString());
                        aReadable.Add((Convert.ToDecimal(row[2]) > 0).ToString());
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                return false;
            }
        }

        /// <summary>
        /// False only when the server says the session runs on a shared server (its trace files
        /// then go elsewhere); a session whose mode cannot be read counts as dedicated.
        /// </summary>
        public static bool GetDatabaseDedicated(string aProfile)
        {
            try
            {
                object server = QueryValue(aProfile,
                    "select SERVER from SYS.V_$SESSION where SID = (select max(SID) from SYS.V_$MYSTAT)");
                return server == null || string.Equals(server.ToString(), "DEDICATED", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                return true;
            }
        }

        private static bool IsTraceFile(string aName)
        {
            return aName.EndsWith(cTraceFileExtension, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Logs on to the FTP server, changes to aFolder and lists it. Returns the page's own
        /// refusal (wrong user, password, folder) or what was found there.
        /// </summary>
        public static string FTPValidation(string aProfile, string aHost, string aUser, string aPassword, string aFolder, int aPort, bool aPassive)
        {
            if (string.IsNullOrEmpty(aFolder))
                return cNoFolder;
            using (FTPFactory ftp = new FTPFactory())
            {
                ftp.SetFTPHost(aHost);
                ftp.SetFTPUser(aUser);
                ftp.SetFTPPassword(aPassword);
                ftp.SetFTPPort(aPort);
                ftp.SetFTPPassive(aPassive);
                ftp.SetFTPLogDir(aFolder);
                string msg;
                if (!ftp.Login(out msg))
                    return msg;
                try
                {
                    ftp.Chdir(aFolder);
                    int entries = 0, traces = 0;
                    foreach (string line in ftp.Dir())
                    {
                        string entry = line.TrimEnd('\r');
                        if (entry.Trim().Length == 0 || entry.StartsWith("total ", StringComparison.Ordinal))
                            continue;
                        entries++;
                        if (IsTraceFile(entry))
                            traces++;
                    }
                    return string.Format(cValidationSucceeded, string.Format(cFTPFolderReached, aFolder, aHost, entries, traces));
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
                finally
                {
                    ftp.Close();
                }
            }
        }

        /// <summary>
        /// Checks that the shared folder exists here and lists it.
        /// </summary>
        public static string NFSValidation(string aProfile, string aFolder)
        {
            if (string.IsNullOrEmpty(aFolder))
                return cNoFolder;
            try
            {
                if (!Directory.Exists(aFolder))
                    return string.Format(cFolderDoesNotExist, aFolder);
                string[] entries = Directory.GetFileSystemEntries(aFolder);
                int traces = 0;
                foreach (string entry in entries)
                    if (IsTraceFile(entry))
                        traces++;
                return string.Format(cValidationSucceeded, string.Format(cNFSFolderReached, aFolder, entries.Length, traces));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// aLocation is a directory object name, or a server path that utl_file_dir must cover.
        /// A directory object must exist and be readable by the user.
        /// </summary>
        public static string UTLValidation(string aProfile, string aLocation)
        {
            if (string.IsNullOrEmpty(aLocation))
                return cNoFolder;
            try
            {
                if (aLocation.IndexOfAny(new[] { '/', '\\' }) >= 0)
                {
                    string utlFileDir;
                    if (!GetUTLFileDir(aProfile, out utlFileDir))
                        return utlFileDir;
                    string location = TCommon.ExcludeTrailingPathDelimiter(aLocation);
                    foreach (string item in utlFileDir.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string dir = TCommon.ExcludeTrailingPathDelimiter(item.Trim());
                        if (dir == "*" || dir == location)
                            return string.Format(cValidationSucceeded, string.Format(cUTLFileDirCovers, aLocation));
                    }
                    return string.Format(cInvalidDirectory, aLocation);
                }
                using (TTraceDBAccess access = new TTraceDBAccess(aProfile))
                {
                    DataTable table = access.Query(
                        "select d.DIRECTORY_PATH, " +
                        "(select count(*) from SYS.ALL_TAB_PRIVS p where p.TABLE_NAME = d.DIRECTORY_NAME and p.PRIVILEGE = 'READ') as READABLE " +
                        "from SYS.ALL_DIRECTORIES d where d.DIRECTORY_NAME = :name",
                        new OracleParameter("name", aLocation));
                    if (table.Rows.Count == 0)
                        return string.Format(cInvalidDirectory, aLocation);
                    if (Convert.ToDecimal(table.Rows[0][1]) == 0)
                        return string.Format(cDirectoryNotReadable, aLocation, access.CurrentSchema);
                    return string.Format(cValidationSucceeded, string.Format(cUTLDirectoryReadable, aLocation, table.Rows[0][0]));
                }
            }
            catch (Exception ex)
            {
                TLogMessage.SendException(LogCategory.Tuning, ex);
                return ex.Message;
            }
        }
    }
}
