using System;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Where an execution plan comes from; a set of flags.
    /// </summary>
    [Flags]
    public enum TPlanType
    {
        RT_NONE = 0,
        RT_SQL_PLAN = 1,
        RT_SGA = 2,
        RT_VIRTUAL = 4
    }
}
