/*
 * Contract for a counted, index-addressed collection of IGroup items that adds, removes, creates
 * and clones groups.
 */
using System;

namespace Quest.Tuning.Oracle.Common
{
    public interface IGroups
    {
        bool AddGroup(IGroup aNewGroup);
        bool RemoveGroup(IGroup aGroup);
        IGroup GetGroup(Int32 Index);
        IGroup GetNewGroup();
        IGroup GetaCloneGroupWithoutJobs(Int32 Index);

        Int32 Count { get;}
    }
}
