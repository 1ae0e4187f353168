/*
 * Round-trips scan groups through XML. Each test builds a CommonScanGroup in memory, writes it
 * with toXML, and passes the text to the CommonScanGroup constructor that reads it back. The
 * result is then compared with the original. The Job helper fills the four fields every job kind
 * shares, and each test sets the kind-specific fields afterwards. One test checks that group
 * properties and four job kinds survive the trip; the other checks that two jobs with the same
 * JobID read back as one.
 */
using System;
using System.Linq;
using Quest.Tuning.Oracle.Common;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    public class ScanGroupXmlTests
    {
        /// <summary>
        /// Sets only kind, sub-kind, name and path or schema. JobID and every other field keep what
        /// the CommonScanJob constructor gives them, and the comparisons below take them as they
        /// come.
        /// </summary>
        static CommonScanJob Job(TCommonScanJobType type, TCommonScanJobSubType subType, string name, string schemaOrPath)
        {
            CommonScanJob job = new CommonScanJob();
            job.JobType = type;
            job.JobSubType = subType;
            job.Name = name;
            job.PathORSchema = schemaOrPath;
            return job;
        }

        [Fact]
        public void ScanGroupWithFileObjectInspectorAndRepositoryJobsReadsBackEqual()
        {
            CommonScanGroup group = new CommonScanGroup();
            group.GroupID = "7";
            // The name holds '<', '>' and '&', so an equal read-back also shows these characters
            // are escaped on write and restored on read.
            group.GroupName = "Nightly <scan> & more";
            group.ConnectionProfile = "scott@orcl";
            group.Description = "files, objects and an inspector";
            group.GroupPath = @"C:\src\app";
            // The milliseconds part (123) makes the ModifyDT assertion show that the stored time
            // keeps sub-second precision.
            group.ModifyDT = new DateTime(2026, 12, 14, 10, 30, 5, 123);
            CommonScanJob file = Job(TCommonScanJobType.File, TCommonScanJobSubType.Cobol, "payroll.cbl", @"C:\src\app\payroll.cbl");
            file.ChkSubDir = 1;
            CommonScanJob obj = Job(TCommonScanJobType.Object, TCommonScanJobSubType.Package, "PKG_ORDERS", "SCOTT");
            obj.ParsingSchema = "SCOTT";
            // An inspector job gets null for path or schema, so writing and reading must cope with
            // a missing value.
            CommonScanJob insp = Job(TCommonScanJobType.Inspector, TCommonScanJobSubType.Unknown, "Top SQL", null);
            insp.FromGroupID = "3";
            insp.FromJobID = "12";
            // The SQL text has '>' and quotes; besides the per-job XML comparison it is checked on
            // its own at the end.
            insp.FromSQLText = "select * from emp where sal > 1000 and ename like 'A%'";
            CommonScanJob pa = Job(TCommonScanJobType.QuestPARepository, TCommonScanJobSubType.Unknown, "PA ORCL", null);
            pa.QstPARepo_InstanceName = "ORCL2";
            pa.QstPARepo_ServerName = "db1";
            pa.QstPARepo_OSUserName = "batch";
            pa.QstPARepo_ProgramName = "sqlplus";
            pa.QstPARepo_StartTime = new DateTime(2026, 3, 4, 5, 6, 7);
            pa.QstPARepo_EndTime = new DateTime(2026, 3, 5, 5, 6, 7);
            pa.QstPARepo_RowCount = 10;
            pa.QstPARepo_Statistic = "Physical reads";
            pa.QstPARepo_Descending = "True";
            pa.QstPARepo_ConnectionProfileForPA = "scott@orcl";
            group.CommonScanJobs.AddRange(new[] { file, obj, insp, pa });

            CommonScanGroup back = new CommonScanGroup(group.toXML());

            Assert.Equal(group.GroupID, back.GroupID);
            Assert.Equal(group.GroupName, back.GroupName);
            Assert.Equal(group.ConnectionProfile, back.ConnectionProfile);
            Assert.Equal(group.Description, back.Description);
            Assert.Equal(group.GroupPath, back.GroupPath);
            Assert.Equal(group.ModifyDT, back.ModifyDT);
            Assert.Equal(4, back.CommonScanJobs.Count);
            // Zip pairs jobs by position, so the order of jobs must also survive. Zip stops at the
            // shorter list, which is why the count is asserted first.
            foreach (var pair in group.CommonScanJobs.Zip(back.CommonScanJobs, (a, b) => new { a, b }))
            {
                // Comparing each job's own XML covers every written field at once, including the
                // kind-specific ones not asserted one by one.
                Assert.Equal(pair.a.toXML(), pair.b.toXML());
                Assert.Equal(pair.a.JobID, pair.b.JobID);
                Assert.Equal(pair.a.JobType, pair.b.JobType);
                Assert.Equal(pair.a.Name, pair.b.Name);
            }
            Assert.Equal(insp.FromSQLText, back.CommonScanJobs[2].FromSQLText);
            Assert.Equal(1, back.CommonScanJobs[0].ChkSubDir);
        }

        [Fact]
        public void JobsWithAnIdAlreadyInTheGroupAreNotAddedTwice()
        {
            CommonScanGroup group = new CommonScanGroup();
            CommonScanJob job = Job(TCommonScanJobType.File, TCommonScanJobSubType.SQLPlus, "a.sql", "/tmp/a.sql");
            group.CommonScanJobs.Add(job);
            // Built from the first job's XML, this copy carries the same JobID, so the group holds
            // two jobs with one id.
            group.CommonScanJobs.Add(new CommonScanJob(job.toXML()));

            CommonScanGroup back = new CommonScanGroup(group.toXML());

            Assert.Single(back.CommonScanJobs);
        }
    }
}
