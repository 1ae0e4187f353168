/*
 * Declares plain codes for index actions and for the kinds, statuses and subkinds of inspection
 * and scan jobs; several reserve -1 for an unassigned state.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    #region Enumerations
    public enum TIdxAction
    {
        None = 0,
        NewIndex,
        AddIndexReference,
        RemoveIndexReference,
        ModifyIndex,
        ModifyIndexStatus,
        UnlinkIndex        
    }
    public enum TInspJobType
    {
        NotAssigned = 0,
        Snapshot,
        Monitor
    }
    /// <summary>
    /// Because NOTAssigned is -1, an unset field holds Blank at 0. The statuses then run from
    /// WaitingForInspect 1 to InQuenetoInspect 8.
    /// </summary>
    public enum TInspJobStatus
    {
        NOTAssigned = -1,
        Blank = 0,
        WaitingForInspect,
        Inspecting,
        Error,
        Aborted,
        Completed,
        PreparingSQL,
        Terminating,
        InQuenetoInspect
    }

    /// <summary>
    /// File takes 0 and is the default, not NOTAssigned. QuestPARepository is 6 here but 11 in
    /// TCommonScanJobSubType.
    /// </summary>
    public enum TCommonScanJobType
    {
        NOTAssigned = -1,
        File = 0,
        Inspector,
        Object,
        Buffer,
        Scanner,
        Scan_Inspector,
        QuestPARepository
    }
    public enum TCommonScanJobSubType
    {
        NOTAssigned = -1,
        Unknown = 0,
        Procedure,
        Package,
        Function,
        MView,
        Trigger,
        View,
        Binary,
        Cobol,
        SQLPlus,
        Buffer,
        QuestPARepository
    }
    #endregion
}
