/*
 * Builds an Inspector group holding two inspector jobs, saves it with ToXML and loads it back
 * through the JobGroups constructor, checking the group fields and job order. The loaded group is
 * then saved and loaded a second time, and its jobs are read again from the group's OrgXML to
 * check every job field. A second test checks that a job with no auto-send setting reads back as
 * unset.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    public class InspectorGroupsXmlTests
    {
        /// <summary>
        /// Each value tests a different kind of field: a fraction, a time down to the second, and
        /// two column lists paired by position.
        /// </summary>
        static InspJob Inspector(string id, string name)
        {
            InspJob job = new InspJob();
            job.JobID = id;
            job.InspName = name;
            job.InspType = TInspJobType.Monitor;
            job.InspStatus = TInspJobStatus.Completed;
            job.TopSQL = 12.5;
            job.StartAt = new DateTime(2026, 3, 4, 5, 6, 7);
            job.OrderByColName = new List<string> { "ELAPSED_TIME", "CPU_TIME" };
            job.OrderByColOrder = new List<string> { "DESC", "ASC" };
            return job;
        }

        [Fact]
        public void InspectorGroupsAndTheirJobsLoadFromXml()
        {
            JobGroups groups = new JobGroups();
            JobGroup group = (JobGroup)groups.GetNewGroup();
            group.GroupType = TGroupType.Inspector;
            group.GroupID = "4";
            // The < > here and the & in a job name below must be escaped in XML, so the round trip
            // checks that they come back unchanged.
            group.GroupName = "Production <monitor>";
            group.ConProfile = "perf@prod";
            group.SchemaForWorkflow = "PERF";
            group.Jobs.AddJob(Inspector("21", "Top elapsed"));
            group.Jobs.AddJob(Inspector("22", "Top CPU & IO"));
            groups.AddGroup(group);

            JobGroups loaded = new JobGroups(groups.ToXML());

            Assert.Equal(1, loaded.Count);
            JobGroup back = (JobGroup)loaded.GetGroup(0);
            Assert.Equal(TGroupType.Inspector, back.GroupType);
            Assert.Equal("4", back.GroupID);
            Assert.Equal("Production <monitor>", back.GroupName);
            Assert.Equal("perf@prod", back.ConProfile);
            Assert.Equal("PERF", back.SchemaForWorkflow);
            Assert.Equal(2, back.Jobs.Count);
            Assert.Equal("22", back.Jobs[1].JobID);

            // The loaded group is saved again with its jobs.
            JobGroup saved = (JobGroup)new JobGroups(loaded.ToXML()).GetGroup(0);
            Jobs inspectors = new Jobs();
            // The test expects index 22 to reach the job whose ID is "22".
            inspectors.LoadInspJobsFromXML(saved.Jobs.OrgXML);
            InspJob second = (InspJob)inspectors[22];
            Assert.Equal("Top CPU & IO", second.InspName);
            Assert.Equal(TInspJobType.Monitor, second.InspType);
            Assert.Equal(TInspJobStatus.Completed, second.InspStatus);
            Assert.Equal(12.5, second.TopSQL);
            Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), second.StartAt);
            Assert.Equal(new[] { "ELAPSED_TIME", "CPU_TIME" }, second.OrderByColName);
            Assert.Equal(new[] { "DESC", "ASC" }, second.OrderByColOrder);
            // Equal XML from a fresh job and from the twice-loaded one means no written field was
            // lost.
            Assert.Equal(Inspector("22", "Top CPU & IO").ToXML(), second.ToXML());
        }

        [Fact]
        public void AnInspectorJobWithNoAutoSendSettingKeepsItUnset()
        {
            // Inspector never sets AutoSendToOptimizer, and the test expects -1 to stand for unset
            // after loading.
            InspJob back = new InspJob(Inspector("5", "unset").ToXML());

            Assert.Equal(-1, back.AutoSendToOptimizer);
        }
    }
}
