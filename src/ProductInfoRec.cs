/*
 * Holds the product's identity, edition, version and build, its install path and per-module data
 * directories in one record.
 */
using System;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This is a struct, so assigning it copies every field, and changing a copy leaves the source
    /// unchanged.
    /// </summary>
    public struct ProductInfoRec
    {
        public String strUpgradedFromVersion;
        public String strProductID;
        public String strProductName;
        public TProductEdition peEdition;
        public String strInstallPath;
        public String strVersion;
        public String strBuildNumber;
        public String strLabDataDirectory;
        public String strQueueDataDirectory;
        public String strScannerDataDirectory;
        public String strInspectorDataDirectory;
        public String strAnalyzerDataDirectory;
        public String strExplainPlanXMLDirectory;
        public String strLayoutFileDirectory;
    }
}
