/*
 * Writes timestamped lines tagged with a kind and a category to one debug log file. Every public
 * method only chooses a kind label and calls Write. Write takes a shared lock, rolls the file over
 * when it is too large, then appends. The static settings are read on each call, so changing them
 * affects the next message.
 */
using System;
using System.IO;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Common.DebugLog
{
    /// <summary>
    /// The debug log: while WriteToLogFile is set, each message is appended to LogFileName in
    /// LogFilePath; a file past LogFileMaxSize (KB) is rolled over, keeping LogFileTotal files.
    /// </summary>
    public static class TLogMessage
    {
        /// <summary>
        /// One lock for all callers, so a rollover on one thread never interleaves with an append
        /// on another.
        /// </summary>
        private static readonly object FLock = new object();

        public static bool WriteToLogFile;
        public static string LogFilePath;
        public static string LogFileName = "Debug.log";
        public static int LogFileMaxSize = 1024;
        public static int LogFileTotal = 5;

        public static void SendLog(LogCategory aCategory, string aMessage)
        {
            Write("LOG", aCategory, aMessage);
        }

        public static void SendWarning(LogCategory aCategory, string aMessage)
        {
            Write("WARNING", aCategory, aMessage);
        }

        public static void SendError(LogCategory aCategory, string aMessage)
        {
            Write("ERROR", aCategory, aMessage);
        }

        public static void SendException(LogCategory aCategory, Exception aException)
        {
            Write("EXCEPTION", aCategory, aException == null ? string.Empty : aException.ToString());
        }

        public static void EnterMethod(LogCategory aCategory, string aMethod)
        {
            Write("ENTER", aCategory, aMethod);
        }

        public static void ExitMethod(LogCategory aCategory, string aMethod)
        {
            Write("EXIT", aCategory, aMethod);
        }

        private static void Write(string aKind, LogCategory aCategory, string aMessage)
        {
            // Nothing is written until the flag is set and a directory is given; a null or empty
            // path skips logging.
            if (!WriteToLogFile || string.IsNullOrEmpty(LogFilePath))
                return;
            lock (FLock)
            {
                try
                {
                    Directory.CreateDirectory(LogFilePath);
                    string file = Path.Combine(LogFilePath, LogFileName);
                    // LogFileMaxSize is in KB, so the default 1024 rolls over past 1,048,576
                    // bytes; the long literal keeps the product from overflowing int.
                    if (File.Exists(file) && new FileInfo(file).Length > LogFileMaxSize * 1024L)
                        RollOver(file);
                    File.AppendAllText(file, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}{4}",
                        DateTime.Now, aKind, aCategory, aMessage, Environment.NewLine));
                }
                catch (IOException)
                {
                    // The log must never stop the program.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        private static void RollOver(string aFile)
        {
            // Runs from the highest number down so each file moves before its slot is overwritten;
            // with LogFileTotal 5, .4 is deleted, then .3→.4, .2→.3, .1→.2.
            for (int i = LogFileTotal - 1; i >= 1; i--)
            {
                string older = aFile + "." + i;
                if (!File.Exists(older))
                    continue;
                if (i + 1 >= LogFileTotal)
                    File.Delete(older);
                else
                    File.Copy(older, aFile + "." + (i + 1), true);
            }
            // With LogFileTotal 1 or less, no numbered copy is kept and the current file is just
            // deleted.
            if (LogFileTotal > 1)
                File.Copy(aFile, aFile + ".1", true);
            File.Delete(aFile);
        }
    }
}
