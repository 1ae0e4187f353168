using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Common.Business.Integration
{
    /// <summary>
    /// Reads a request file given on the command line. The product's module hooks its parser in
    /// DecodeCmdLineXML; the processor keeps which products launched it and the id of each module
    /// a request opened.
    /// </summary>
    public static class TCmdLineProcessor
    {
        /// <summary>
        /// Parses one request file and returns the id of the module it opened ("" for none).
        /// </summary>
        public delegate string DecodeCmdLineXMLDelegate(string aXmlFile);

        /// <summary>
        /// One module opened by a request: the feature asked for, the product that asked and the
        /// module's id.
        /// </summary>
        public struct TModuleIDEntry
        {
            public string Feature;
            public TBaseCommon.ProductModule CallFrom;
            public string ModuleID;
        }

        public static DecodeCmdLineXMLDelegate DecodeCmdLineXML;

        private static readonly List<TBaseCommon.ProductModule> FLaunchOrigins = new List<TBaseCommon.ProductModule>();
        private static readonly List<TModuleIDEntry> FModuleIDs = new List<TModuleIDEntry>();
        private static int FLastModuleNo;

        /// <summary>
        /// Hands each argument that names an existing file to DecodeCmdLineXML; returns the module
        /// ids it gave back.
        /// </summary>
        public static List<string> ProcessCmdLine(string[] aArgs)
        {
            List<string> result = new List<string>();
            if (aArgs == null || DecodeCmdLineXML == null)
                return result;
            foreach (string arg in aArgs)
            {
                if (!File.Exists(arg))
                {
                    TLogMessage.SendLog(LogCategory.TQPIProcessor, string.Format("Command line argument is not a request file: {0}", arg));
                    continue;
                }
                TLogMessage.SendLog(LogCategory.TQPIProcessor, string.Format("Decoding request file: {0}", arg));
                try
                {
                    result.Add(DecodeCmdLineXML(Path.GetFullPath(arg)));
                }
                catch (XmlException ex)
                {
                    // A file that is not XML at all is no request: the user is told, the rest go on.
                    TLogMessage.SendException(LogCategory.TQPIProcessor, ex);
                    ShowMessage.Error(string.Format("The request file {0} could not be read: {1}", arg, ex.Message), MessageBoxButtons.OK);
                    result.Add(string.Empty);
                }
            }
            return result;
        }

        public static void AddLaunchOriginToList(TBaseCommon.ProductModule aCallFrom)
        {
            if (!FLaunchOrigins.Contains(aCallFrom))
                FLaunchOrigins.Add(aCallFrom);
        }

        /// <summary>
        /// The id for a module shown at aLocation: the caller's handle when it gave one (not -1),
        /// else a new number.
        /// </summary>
        public static string GetModuleID(TMessageLocation aLocation, string aHandle)
        {
            string handle = (aHandle ?? string.Empty).Trim();
            if (handle.Length == 0 || handle == "-1")
                handle = (++FLastModuleNo).ToString();
            return string.Format("{0}_{1}", aLocation, handle);
        }

        /// <summary>
        /// Records the module opened for aFeature; a module with no id of its own is given the
        /// feature's name and a new number. Returns the id recorded.
        /// </summary>
        public static string UpdateModuleIDArray(string aFeature, TBaseCommon.ProductModule aCallFrom, string aModuleID)
        {
            if (string.IsNullOrEmpty(aModuleID))
                aModuleID = string.Format("{0}_{1}", aFeature, ++FLastModuleNo);
            TModuleIDEntry entry;
            entry.Feature = aFeature;
            entry.CallFrom = aCallFrom;
            entry.ModuleID = aModuleID;
            FModuleIDs.Add(entry);
            return aModuleID;
        }

        /// <summary>
        /// The module recorded under aOldModuleID now goes by aNewModuleID.
        /// </summary>
        public static void UpdateModuleIDArrayByModuleID(string aOldModuleID, string aNewModuleID)
        {
            for (int i = 0; i < FModuleIDs.Count; i++)
            {
                if (FModuleIDs[i].ModuleID == aOldModuleID)
                {
                    TModuleIDEntry entry = FModuleIDs[i];
                    entry.ModuleID = aNewModuleID;
                    FModuleIDs[i] = entry;
                }
            }
        }
    }
}
