/*
 * Contract for a named group with an ID, connection profile, modify time and description, plus a
 * clone that leaves out jobs.
 */
using System;

using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    public interface IGroup
    {
        string ConnectionProfile { get; set; }
        string GroupName { get; set; }
        string GroupID { get; }
        DateTime ModifyDT { get; }
        string Description { get; set; }

        IGroup CloneWithoutJobs();
    }
}
