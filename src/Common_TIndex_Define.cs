/*
 * Declares index display modes, a combinable status bit set, and plain codes for index kinds,
 * options and user actions.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public enum TIndexControlDisplayMode
    {
        Full            = 0,
        ReadonlyGrid    = 1
    };
    /// <summary>
    /// Each status is its own power of two, so statuses combine with bitwise OR: NoTable | NoColumn
    /// is 3. None is the empty set, so HasFlag(None) is always true.
    /// </summary>
    [FlagsAttribute]
    public enum TIndexStatus : uint
    {
        None = 0,
        NoTable = 1,
        NoColumn = 2,
        SameObjectName = 4,
        SameColumnOrder = 8,
        ActualError = 16,
        SameColumn = 32,
        OK = 64,
        Applied = 128
    }
    /// <summary>
    /// These are sequential codes, not bits, so OR mixes them into other members: Warning |
    /// Incomplete gives 3, which is Error.
    /// </summary>
    public enum TIndexStatusType
    {
        None = 0,
        Warning =1,
        Incomplete =2,
        Error = 3,
        Used =4,
        Unused =5
    }
    public enum TIndexType
    {
        None = 0,
        Unique,
        Bitmap,
        NonUnique
    }
    public enum TIndexOptionParallelism
    {
        None = 0,
        NoParallel,
        Parallel
    }
    public enum TIndexOptionCompression
    {
        None = 0,
        NoCompress,
        Compress
    }
    public enum TIdxUIActions
    {
        None = 0,
        LabModifyIndex,             
        LabModifyIndexStatus,       
        LabNewIndex,                
        LabAddIndex,                
        LabDeleteIndex,
        LabUnlinkIndex,              
        LabModifyTablespace         
    }
}
