/*
 * Provides Text methods that turn a TCommonScanJobType into a display string taken from a resource
 * class. The alias at the top binds rcWorkflowCommon to rcWorkflowCommon_TempForReport, so both
 * classes read the same resources and return the same text.
 */
using System;
using Quest.Tuning.Oracle.Common;
using rcWorkflowCommon = Quest.Tuning.Oracle.Common.rcWorkflowCommon_TempForReport;

namespace Quest.Tuning.Oracle.Common
{
    public static class TCommonScanJobType_ToString
    {
        public static string Text(TCommonScanJobType aST)
        {
            // Buffer and Scan_Inspector have no case in either switch, so they return this empty
            // string, as does any other unlisted value.
            string ret = string.Empty;

            switch (aST)
            {
                case TCommonScanJobType.NOTAssigned: ret = rcWorkflowCommon.TCommonScanJobType_NOTAssigned; break;
                case TCommonScanJobType.File: ret = rcWorkflowCommon.TCommonScanJobType_File; break;
                case TCommonScanJobType.Inspector: ret = rcWorkflowCommon.TCommonScanJobType_Inspector; break;
                case TCommonScanJobType.Scanner: ret = rcWorkflowCommon.TCommonScanJobType_Scanner; break;
                case TCommonScanJobType.Object: ret = rcWorkflowCommon.TCommonScanJobType_Object; break;
                case TCommonScanJobType.QuestPARepository: ret = rcWorkflowCommon.TCommonScanJobType_PARepository; break;
            }

            return ret;
        }
    }

    // 8.6.0.613 - Merging Sqi_v8.3.8/Sqi(Diamond) and SqiServer/Sqi(Diamond)
    public static class TCommonScanJobType_ToString_TempForReport
    {
        public static string Text(TCommonScanJobType aST)
        {
            // Same mapping and same empty-string fallback as Text above.
            string ret = string.Empty;

            switch (aST)
            {
                case TCommonScanJobType.NOTAssigned: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_NOTAssigned; break;
                case TCommonScanJobType.File: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_File; break;
                case TCommonScanJobType.Inspector: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_Inspector; break;
                case TCommonScanJobType.Scanner: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_Scanner; break;
                case TCommonScanJobType.Object: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_Object; break;
                case TCommonScanJobType.QuestPARepository: ret = rcWorkflowCommon_TempForReport.TCommonScanJobType_PARepository; break;
            }

            return ret;
        }
    }
}
