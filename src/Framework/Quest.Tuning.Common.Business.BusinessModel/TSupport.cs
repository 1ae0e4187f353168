using System;
using System.Collections.Generic;

namespace Quest.Tuning.Common.Business.BusinessModel
{
    /// <summary>
    /// The support bundle: the parts of the program register what they write into it.
    /// </summary>
    public static class TSupport
    {
        /// <summary>
        /// Writes one file of support information into aTempFolder.
        /// </summary>
        public delegate void WriteSupportInfoToDir(string aTempFolder, string aFileName);

        /// <summary>
        /// Where support requests go; the debug log page asks for one.
        /// </summary>
        public static string SupportEmail = "support@localhost";

        /// <summary>
        /// aPath with the user's name and domain replaced by %USERNAME% and %USERDOMAIN%, so a
        /// support bundle does not carry them.
        /// </summary>
        public static string ReplaceUserAndDomainFromPath(string aPath)
        {
            string result = aPath ?? string.Empty;
            if (!string.IsNullOrEmpty(Environment.UserName))
                result = result.Replace(Environment.UserName, "%USERNAME%");
            if (!string.IsNullOrEmpty(Environment.UserDomainName) && Environment.UserDomainName != Environment.UserName)
                result = result.Replace(Environment.UserDomainName, "%USERDOMAIN%");
            return result;
        }

        private static readonly List<KeyValuePair<string, WriteSupportInfoToDir>> FHandlers = new List<KeyValuePair<string, WriteSupportInfoToDir>>();

        /// <summary>
        /// Registers aHandler to write aFileName; a file name already registered is replaced.
        /// </summary>
        public static void AddSupportInfoHandler(WriteSupportInfoToDir aHandler, string aFileName)
        {
            lock (FHandlers)
            {
                FHandlers.RemoveAll(h => h.Key == aFileName);
                FHandlers.Add(new KeyValuePair<string, WriteSupportInfoToDir>(aFileName, aHandler));
            }
        }
    }
}
