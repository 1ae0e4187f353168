/*
 * Drives the scan-job wizard pages and the group manager as live WinForms controls, reaching their
 * private controls and handlers by reflection through Get and Call. Each test builds a page and
 * hosts it in a TestWizard through Host, or uses the program's own wizard through ProgramWizard.
 * It then sets controls, invokes handlers and asserts on the CommonScanJobs the page exposes or on
 * the group store. A timer started in the constructor closes message boxes and records their texts
 * in FMessages, which tests check at the end. Dispose stops the timer, removes every profile made
 * through Profile and deletes the data folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Npgsql;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The add-scan-job wizard's pages, each in a wizard that hands them a scott connection and
    /// groups made by the test, and the group manager over a group list; the database is the
    /// PostgreSQL stand-in (stubs/oracle). Message boxes are closed as they open and their texts
    /// kept, so no test waits on one.
    /// </summary>
    public class ScanGroupWizardTests : IDisposable
    {
        /// <summary>The wizard as the program derives it: the test's connection and groups.</summary>
        class TestWizard : frmAddCommonScanJobWizard
        {
            /// <summary>
            /// Profile string returned by both connection getters; null for pages that never touch
            /// the database.
            /// </summary>
            public string Profile;
            public CommonScanGroups ScanGroups = new CommonScanGroups();
            public JobGroups InspectorGroups = new JobGroups();
            public override CommonScanGroups GetScanGroups() { return ScanGroups; }
            /// <summary>
            /// Hands the group back unchanged, so a page sees exactly the jobs the test put into
            /// it.
            /// </summary>
            public override CommonScanGroup GetScanJobs(CommonScanGroup aScanGroup) { return aScanGroup; }
            public override JobGroups GetInspGroups() { return InspectorGroups; }
            public override Jobs GetInspJobs(JobGroup aInspGroup) { return aInspGroup.Jobs; }
            public override string GetAddJobConnectionProfile() { return Profile; }
            public override string GetAddJobConnectionProfileEXE() { return Profile; }
        }

        /// <summary>
        /// Texts of the message boxes FCloser has closed, in the order it met them; tests assert
        /// after their using blocks so boxes raised while forms close are counted too.
        /// </summary>
        readonly List<string> FMessages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread only while messages are pumped, such as
        /// inside a modal box's own loop or Application.DoEvents, so a box shown during a handler
        /// is closed within about 50 ms.
        /// </summary>
        readonly Timer FCloser = new Timer { Interval = 50 };
        readonly List<ConnectionProfile> FProfiles = new List<ConnectionProfile>();
        string FScott;
        string FDataFolder;

        public ScanGroupWizardTests()
        {
            FCloser.Tick += (s, e) =>
            {
                // ToArray takes a snapshot because Close changes Application.OpenForms while the
                // loop runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Only forms whose type name contains MessageBox are closed; the wizards and
                    // dialogs under test stay open.
                    if (!form.GetType().Name.Contains("MessageBox"))
                        continue;
                    // Reads the private msgbox_text field when the box type has one; otherwise the
                    // caption in form.Text is recorded instead.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    FMessages.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.Close();
                }
            };
            FCloser.Start();
        }

        public void Dispose()
        {
            // The timer goes first so no tick runs during the cleanup below.
            FCloser.Dispose();
            // Unregisters each profile made through Profile, including the cached scott one, so
            // profiles do not pile up across tests.
            foreach (ConnectionProfile profile in FProfiles)
                TConnectionManager.RemoveConnection(profile);
            // Removing the handler is harmless even when ProgramWizard never added it.
            TCommon.OnGetApplicationPath -= DataFolder;
            // Stays null unless ProgramWizard ran, so tests without a program wizard delete
            // nothing.
            if (FDataFolder != null)
                Directory.Delete(FDataFolder, true);
        }

        string DataFolder()
        {
            return FDataFolder;
        }

        /// <summary>The start program's wizard on a scott connection, its groups file in a folder of the test's own.</summary>
        frmScanGroupWizard ProgramWizard()
        {
            // Each call makes a new unique name; FDataFolder keeps only the latest, and that is
            // the folder Dispose deletes.
            FDataFolder = Path.Combine(Path.GetTempPath(), "scan-groups-" + Guid.NewGuid().ToString("N"));
            // Hooked before the wizard is built, so anything it resolves through the application
            // path from construction onward points into the test's folder.
            TCommon.OnGetApplicationPath += DataFolder;
            frmScanGroupWizard wizard = new frmScanGroupWizard { ShowInTaskbar = false };
            // Scott registers the profile first, so the lookup gets a profile string that the
            // connection manager knows.
            wizard.edtConnection.lkpConnection.EditValue = Scott();
            wizard.Show();
            // Lets Load and other queued messages run before the test touches the wizard's
            // controls.
            Application.DoEvents();
            return wizard;
        }

        string Scott()
        {
            // Registered once per test instance; later calls return the cached string.
            return FScott ?? (FScott = Profile("scott", "tiger"));
        }

        string Profile(string aLogin, string aPin)
        {
            // Direct asserts that NewConnection returns DONE, so a failed registration fails the
            // test here.
            ConnectionProfile profile = StandInProfiles.Direct(aLogin, aPin);
            // Recorded before returning, so Dispose removes it even if the test fails later.
            FProfiles.Add(profile);
            return profile.ProfileString;
        }

        static void Sql(string aText)
        {
            // A separate Npgsql connection, opened and closed on each call, used only to seed and
            // clear tables; its statements, split by semicolons, run in one command.
            using (NpgsqlConnection connection = new NpgsqlConnection("Host=localhost;Port=5432;Database=orcl;Username=scott;Password=tiger"))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(aText, connection))
                    command.ExecuteNonQuery();
            }
        }

        static T Get<T>(object aOwner, string aField)
        {
            // If the field name is wrong, GetField returns null and GetValue throws
            // NullReferenceException; a wrong T throws InvalidCastException.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);
        }

        static object Call(object aOwner, string aMethod, params object[] aArgs)
        {
            // Finds only non-public instance methods by name; handler exceptions reach the test
            // wrapped in TargetInvocationException.
            return aOwner.GetType().GetMethod(aMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aOwner, aArgs);
        }

        static TestWizard Host(Control aPage, string aProfile)
        {
            TestWizard wizard = new TestWizard { Profile = aProfile, ShowInTaskbar = false };
            // The page is added before Show, so it is already part of the wizard when the wizard
            // loads.
            wizard.AddPage(aPage, "page");
            wizard.Show();
            Application.DoEvents();
            return wizard;
        }

        static CommonScanGroup Group(string aID, string aName, params string[] aJobNames)
        {
            CommonScanGroup group = new CommonScanGroup();
            group.GroupID = aID;
            group.GroupName = aName;
            // A fixed profile string; groups built here are never connected.
            group.ConnectionProfile = "scott@orcl";
            group.ModifyDT = DateTime.Now;
            for (int i = 0; i < aJobNames.Length; i++)
            {
                CommonScanJob job = new CommonScanJob();
                job.JobType = TCommonScanJobType.File;
                job.JobSubType = TCommonScanJobSubType.SQLPlus;
                // Job IDs run 1, 2, 3 in the order the names are given.
                job.JobID = i + 1;
                job.Name = aJobNames[i];
                job.PathORSchema = "/src";
                group.CommonScanJobs.Add(job);
            }
            return group;
        }

        [Fact]
        public void SourceCodePageBuildsAJobForEachFileAndFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "source-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                ucAddJobWizardSourceCodeCtrl page = new ucAddJobWizardSourceCodeCtrl();
                using (Host(page, null))
                {
                    // The checked type decides the subtype of the files added next: SQL gives
                    // SQLPlus.
                    Get<CheckEdit>(page, "chkTypeSQL").Checked = true;
                    Call(page, "AddSelectedFileToDT", 1, Path.Combine(folder, "a.sql"));
                    Call(page, "AddSelectedFileToDT", 1, Path.Combine(folder, "b.sql"));
                    // a.sql is added a second time; the assertion expects a single a.sql job, so
                    // the page drops the repeat.
                    Call(page, "AddSelectedFileToDT", 1, Path.Combine(folder, "a.sql"));
                    Get<CheckEdit>(page, "chkTypeCOB").Checked = true;
                    // With COB checked, the folder becomes one job named by its path plus a
                    // trailing separator, of subtype Cobol.
                    Call(page, "AddSelectedFolderToDT", 2, folder);

                    List<CommonScanJob> jobs = page.AddGroupJob_SourceCodeFile.CommonScanJobs;

                    Assert.Equal(new[] { "a.sql", "b.sql", folder + Path.DirectorySeparatorChar }, jobs.Select(j => j.Name));
                    Assert.All(jobs.Take(2), j => Assert.Equal(folder, j.PathORSchema));
                    Assert.Equal(new[] { TCommonScanJobSubType.SQLPlus, TCommonScanJobSubType.SQLPlus, TCommonScanJobSubType.Cobol }, jobs.Select(j => j.JobSubType).ToArray());
                    // File jobs carry -1 in ChkSubDir and the folder job carries 1.
                    Assert.Equal(new[] { -1, -1, 1 }, jobs.Select(j => j.ChkSubDir));
                }
            }
            finally
            {
                // Only the folder exists on disk; the .sql paths were never created, so deleting
                // the folder clears everything.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ScannerPageCopiesTheJobsOfTheChosenGroup()
        {
            ucAddJobWizardSQLScannerCtrl page = new ucAddJobWizardSQLScannerCtrl();
            CommonScanGroup nightly = Group("1", "Nightly", "a.sql", "b.sql");
            CommonScanGroup other = Group("2", "Other", "c.sql");
            using (TestWizard wizard = Host(page, null))
            {
                wizard.ScanGroups.AddGroup(nightly);
                wizard.ScanGroups.AddGroup(other);
                ucCommonGroupList list = Get<ucCommonGroupList>(page, "ucCommonGroupList1");
                // The list shows the wizard's groups; the selected group is the one whose jobs
                // btnAddAll copies.
                list.Groups = wizard.ScanGroups;
                list.SelectedGroup = nightly;
                Get<SimpleButton>(page, "btnAddAll").PerformClick();

                List<CommonScanJob> jobs = page.AddGroupJob_Scanner.CommonScanJobs;

                // Sorted because the page's order of jobs is not what is checked here.
                Assert.Equal(new[] { "a.sql", "b.sql" }, jobs.Select(j => j.Name).OrderBy(n => n));
                // FromGroupID names the source group; c.sql from the Other group is absent.
                Assert.All(jobs, j => Assert.Equal("1", j.FromGroupID));
            }
        }

        /// <summary>
        /// Accepts only exceptions whose stack trace mentions rsLayoutsRM; any other exception
        /// makes the Assert throw inside the handler.
        /// </summary>
        internal static void IgnoreLayoutFailure(object aSender, System.Threading.ThreadExceptionEventArgs e)
        {
            Assert.Contains("rsLayoutsRM", e.Exception.StackTrace);
        }

        [Fact]
        public void GroupManagerCreatesRenamesReconnectsAndDeletesGroupsAndRefusesAnEmptyName()
        {
            CommonScanGroups store = new CommonScanGroups();
            store.AddGroup(Group("4", "Kept", "a.sql"));
            ucCommonGroupList list = new ucCommonGroupList { Groups = store };
            string scott = Scott();
            string system = Profile("system", "manager");
            // The manager works on a copy of the list's group table, taken after the list has
            // built it from store.
            using (frmCommonAmendGroups form = new frmCommonAmendGroups(list, Get<DataTable>(list, "FGroupTable").Copy()) { ShowInTaskbar = false })
            {
                // Load reads the saved grid layout through the entry assembly's resources; the
                // test host has none, so that failure is kept from closing the application.
                Application.ThreadException += IgnoreLayoutFailure;
                form.Show();
                Application.DoEvents();
                // Removed right after loading, so later unhandled exceptions are no longer checked
                // by this handler.
                Application.ThreadException -= IgnoreLayoutFailure;
                TextEdit name = Get<TextEdit>(form, "edtGroupName");
                ucChooseConnection connection = Get<ucChooseConnection>(form, "edtConnectionProfile");
                connection.lkpConnection.EditValue = scott;

                // A whitespace-only name is refused: the count stays 1 and the
                // GroupNameHasNotBeenEntered box is recorded for the final assert.
                name.Text = "   ";
                Call(form, "btnNew_Click", form, EventArgs.Empty);
                Assert.Equal(1, store.Count);

                name.Text = "Nightly";
                Call(form, "btnNew_Click", form, EventArgs.Empty);
                Assert.Equal(2, store.Count);
                CommonScanGroup made = store[1];
                // The only existing group has ID 4, and the new group gets 5.
                Assert.Equal("5", made.GroupID);
                Assert.Equal(scott, made.ConnectionProfile);

                DevExpressGridView view = Get<DevExpressGridView>(form, "grdGroupListView");
                // Modify and Delete act on the focused row, so the row is found by name; Single
                // fails if Nightly is missing or appears twice.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetDataRow(i)["GroupName"] == "Nightly");
                name.Text = "Weekly";
                Get<MemoEdit>(form, "edtDescription").Text = "all files";
                connection.lkpConnection.EditValue = system;
                Call(form, "btnModify_Click", form, EventArgs.Empty);
                Assert.Equal("Weekly", made.GroupName);
                Assert.Equal("all files", made.Description);
                Assert.Equal(system, made.ConnectionProfile);

                // Deletes the focused group, now named Weekly, leaving only Kept in store.
                Call(form, "btnDelete_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "Kept" }, Enumerable.Range(0, store.Count).Select(i => store[i].GroupName));

                // A change of the comment alone keeps the group, with its name and jobs, in the
                // list that the manager hands back.
                Get<MemoEdit>(form, "edtDescription").Text = "one file";
                Call(form, "btnModify_Click", form, EventArgs.Empty);
                // OK hands the groups back to the list; the checks follow after the form is
                // disposed.
                Call(form, "btnOK_Click", form, EventArgs.Empty);
            }
            // Pumps the messages left by closing the form before the list is inspected.
            Application.DoEvents();
            // The list holds the same group object as store, not a copy.
            Assert.Same(store[0], list.FGroups.GetGroup(0));
            Assert.Equal("one file", store[0].Description);
            Assert.Contains(rsOracleCommon.GroupNameHasNotBeenEntered, FMessages);
            Assert.Equal(new[] { "Kept" }, Get<DataTable>(list, "FGroupTable").Rows.Cast<DataRow>().Select(r => (string)r["GroupName"]));
        }

        [Fact]
        public void AddDatabaseObjectsDialogAddsAViewWhosePageJobsFollowItsDependents()
        {
            // Drops run first, views before the tables they read, so a run left over from an
            // earlier failure starts clean; scan_v_sales selects from scan_v_emp, which joins both
            // tables.
            Sql("drop view if exists scan_v_sales; drop view if exists scan_v_emp; drop table if exists scan_emp; drop table if exists scan_dept;" +
                "create table scan_dept (deptno int primary key, dname text); create table scan_emp (empno int primary key, deptno int, ename text);" +
                "create view scan_v_emp as select e.ename, d.dname from scan_emp e join scan_dept d using (deptno);" +
                "create view scan_v_sales as select ename from scan_v_emp where dname = 'SALES';");
            try
            {
                ucAddJobWizardDatabaseObjectsCtrl page = new ucAddJobWizardDatabaseObjectsCtrl();
                using (TestWizard wizard = Host(page, Scott()))
                {
                    page.SearchUser();
                    using (frmAddDatabaseObjects dialog = new frmAddDatabaseObjects(page, wizard.DBAccessHelper) { ShowInTaskbar = false })
                    {
                        Application.ThreadException += IgnoreLayoutFailure;
                        dialog.Show();
                        Application.DoEvents();
                        Application.ThreadException -= IgnoreLayoutFailure;
                        Get<LookUpEdit>(dialog, "lkpObjectType").EditValue = "View";
                        // % is a wildcard, so the filter matches SCAN_V_SALES but not SCAN_V_EMP.
                        Get<TextEdit>(dialog, "edtFilter").Text = "SCAN_V_SA%";
                        Call(dialog, "btnRefresh_Click", dialog, EventArgs.Empty);
                        ListBoxControl list = Get<ListBoxControl>(dialog, "lstDatabaseObjects");
                        Assert.Equal(new[] { "SCAN_V_SALES" }, Enumerable.Range(0, list.Items.Count).Select(list.GetItemText));
                        list.SetSelected(0, true);
                        Call(dialog, "btnOK_Click", dialog, EventArgs.Empty);
                    }

                    DataTable selected = Get<DataSet>(page, "DatabaseObjectDataSet").Tables["tblSelectedObject"];
                    Assert.Single(selected.Rows);
                    Assert.Equal(new[] { "SCAN_V_SALES" }, page.AddGroupJob_DatabaseObject.CommonScanJobs.Select(j => j.Name));

                    // After IncludeDependents is set in the row, the next read of CommonScanJobs
                    // adds SCAN_V_EMP, the view that scan_v_sales selects from.
                    selected.Rows[0]["IncludeDependents"] = true;
                    List<CommonScanJob> jobs = page.AddGroupJob_DatabaseObject.CommonScanJobs;

                    Assert.Equal(new[] { "SCAN_V_EMP", "SCAN_V_SALES" }, jobs.Select(j => j.Name));
                    // The schema is the connection's owner in upper case.
                    Assert.All(jobs, j => Assert.Equal("SCOTT", j.PathORSchema));
                    Assert.All(jobs, j => Assert.Equal(TCommonScanJobType.Object, j.JobType));

                    // The whole Views category, then another connection: a view is added on its own.
                    DevExpressTreeList tree = Get<DevExpressTreeList>(page, "trvDatabaseObjects");
                    // Looks the Views node up again on each call, so each use gets the node of the
                    // tree as it is at that moment.
                    Func<DevExpress.XtraTreeList.Nodes.TreeListNode> views = () => tree.Nodes.Single(n => (string)n.GetValue("DatabaseObject") == rsOracleCommon.Views);
                    tree.FocusedNode = views();
                    Call(page, "btnAdd_Click", page, EventArgs.Empty);
                    // Clears the page's state before the tree is searched again; the last assert
                    // shows only the one view is left.
                    page.ResetDatabaseObjectCtrl();
                    page.SearchUser();
                    views().Expanded = true;
                    // Child nodes are named as owner and object joined by a dot.
                    tree.FocusedNode = views().Nodes.Single(n => (string)n.GetValue("DatabaseObject") == "SCOTT.SCAN_V_SALES");
                    Call(page, "btnAdd_Click", page, EventArgs.Empty);
                    Assert.Equal(new[] { "SCAN_V_SALES" }, page.AddGroupJob_DatabaseObject.CommonScanJobs.Select(j => j.Name));
                }
            }
            finally
            {
                Sql("drop view if exists scan_v_sales; drop view if exists scan_v_emp; drop table if exists scan_emp; drop table if exists scan_dept;");
            }
            // Checked after cleanup, so a box raised anywhere in the test counts.
            Assert.Empty(FMessages);
        }

        [Fact]
        public void RepositoryPageBuildsAJobOfTheRepositoryConnectionAndTimeRange()
        {
            // Every row is keyed 9016; the same deletes run before the inserts and in finally, so
            // rows left by an earlier run cannot collide.
            const string cClean = "delete from scott.quest_time_dim where time_id = 9016; delete from scott.quest_ctrl_pyramid_levels where level_id = 9016;" +
                "delete from scott.quest_instance_dim where instance_id = 9016;";
            // One pyramid level row, one time row and one instance row named ORCL16, which the
            // page reads through the wizard's connection.
            Sql(cClean + "insert into scott.quest_ctrl_pyramid_levels values (9016, 3); insert into scott.quest_time_dim values (9016, '2026-03-04 23:06:07', 9016);" +
                "insert into scott.quest_instance_dim values (9016, 'ORCL16', 'dbhost16');");
            try
            {
                ucAddJobWizardQuestPARepository page = new ucAddJobWizardQuestPARepository();
                using (Host(page, Scott()))
                {
                    // Checking the repository on the wizard's connection ticks
                    // chkQuestPARepository once the tables are found.
                    Call(page, "btnCheckPARep_Click", page, EventArgs.Empty);
                    Assert.True(Get<CheckEdit>(page, "chkQuestPARepository").Checked);
                    // Calling the popup handler directly fills the instance list from the instance
                    // table.
                    Call(page, "cbxInstanceName_QueryPopUp", page, new System.ComponentModel.CancelEventArgs());
                    Assert.Contains("ORCL16", Get<ComboBoxEdit>(page, "cbxInstanceName").Properties.Items.Cast<object>().Select(i => i.ToString()));
                    Get<CheckEdit>(page, "chkSetStartTime").Checked = true;
                    Get<CheckEdit>(page, "chkSetEndTime").Checked = true;

                    // Single fails unless exactly one job is built.
                    CommonScanJob job = page.AddGroupJob_PARepository.CommonScanJobs.Single();

                    Assert.Equal(TCommonScanJobType.QuestPARepository, job.JobType);
                    Assert.Equal(Scott(), job.QstPARepo_ConnectionProfileForPA);
                    Assert.Equal("SCOTT", job.PathORSchema);
                    // The start time is the inserted time row; the end is one hour later, 23:06:07
                    // becoming 00:06:07 on the next day.
                    Assert.Equal(new DateTime(2026, 3, 4, 23, 6, 7), job.QstPARepo_StartTime);
                    Assert.Equal(new DateTime(2026, 3, 5, 0, 6, 7), job.QstPARepo_EndTime);

                    // An end set before the start moves to an hour after it, across midnight too.
                    Get<DateEdit>(page, "edtEndDate").EditValue = new DateTime(2026, 3, 4);
                    // The end date is moved back to the start's own day, before the start time;
                    // the end is set again to start plus one hour.
                    Assert.Equal(new DateTime(2026, 3, 5, 0, 6, 7), page.AddGroupJob_PARepository.CommonScanJobs.Single().QstPARepo_EndTime);
                }
            }
            finally
            {
                Sql(cClean);
            }
            Assert.Empty(FMessages);
        }

        [Fact]
        public void InspectorPageCopiesTheInspectorJobsOfEachChosenGroup()
        {
            ucAddJobWizardSQLInspectorCtrl page = new ucAddJobWizardSQLInspectorCtrl();
            TestWizard wizard = new TestWizard { ShowInTaskbar = false };
            // The index g gives the two groups IDs 4 and 5 and jobs 21 and 22.
            JobGroup[] groups = new[] { "Production", "Test" }.Select((name, g) =>
            {
                JobGroup group = (JobGroup)wizard.InspectorGroups.GetNewGroup();
                group.GroupType = TGroupType.Inspector;
                group.GroupID = (4 + g).ToString();
                group.GroupName = name;
                group.Jobs.AddJob(new InspJob { JobID = (21 + g).ToString(), InspName = "Top elapsed " + name });
                wizard.InspectorGroups.AddGroup(group);
                return group;
            }).ToArray();
            // The groups are in place before the page is added and the wizard is shown.
            wizard.AddPage(page, "page");
            using (wizard)
            {
                wizard.Show();
                Application.DoEvents();
                foreach (JobGroup group in groups)
                {
                    // Each group in turn is selected and all its jobs are added; the jobs from
                    // both groups accumulate on the page.
                    Get<ucCommonGroupList>(page, "ucCommonGroupList1").SelectedGroup = group;
                    Get<SimpleButton>(page, "btnAddAll").PerformClick();
                }

                // Sorted by FromJobID so the assertions below have a fixed order.
                List<CommonScanJob> jobs = page.AddGroupJob_Inspector.CommonScanJobs.OrderBy(j => j.FromJobID).ToList();

                Assert.Equal(new[] { "Top elapsed Production", "Top elapsed Test" }, jobs.Select(j => j.Name));
                Assert.Equal(new[] { "21", "22" }, jobs.Select(j => j.FromJobID));
                Assert.Equal(new[] { "4", "5" }, jobs.Select(j => j.FromGroupID));
                // Inspector jobs carry their source group's name in PathORSchema.
                Assert.Equal(new[] { "Production", "Test" }, jobs.Select(j => j.PathORSchema));
                Assert.All(jobs, j => Assert.Equal(TCommonScanJobType.Inspector, j.JobType));
            }
            Assert.Empty(FMessages);
        }

        [Fact]
        public void ProgramWizardListsNoInspectorsForAGroupWithoutJobs()
        {
            // Parses two groups: Production with job 21, and Empty, which has no Jobs element at
            // all.
            JobGroups read = new JobGroups("<Groups><Group><GroupType>Inspector</GroupType><ID>4</ID><Name>Production</Name><Jobs><Job><JobID>21</JobID><InspName>Top elapsed</InspName></Job></Jobs></Group>"
                + "<Group><GroupType>Inspector</GroupType><ID>5</ID><Name>Empty</Name></Group></Groups>");
            using (frmScanGroupWizard wizard = ProgramWizard())
            {
                wizard.GetInspGroups().AddGroup(read.GetGroup(0));
                wizard.GetInspGroups().AddGroup(read.GetGroup(1));
                ucCommonGroupList list = Get<ucCommonGroupList>(wizard.InspectorPage, "ucCommonGroupList1");
                list.Groups = wizard.GetInspGroups();
                // The table the inspector page fills with the selected group's inspectors.
                DataTable available = Get<DataSet>(wizard.InspectorPage, "InspectorDataSet").Tables["tblAvailableInspector"];
                list.SelectedGroup = read.GetGroup(0);
                Assert.Equal(1, available.Rows.Count);
                list.SelectedGroup = read.GetGroup(1);
                // Selecting the group without jobs leaves the table empty instead of keeping
                // Production's row.
                Assert.Equal(0, available.Rows.Count);
            }
            Assert.Empty(FMessages);
        }

        [Fact]
        public void ProgramWizardKeepsEveryJobOfTheGroupItAdds()
        {
            using (frmScanGroupWizard wizard = ProgramWizard())
            {
                wizard.edtGroupName.Text = "Nightly";
                // Next accepts the name and moves on to the source-code page.
                wizard.Next();
                Get<CheckEdit>(wizard.SourceCodePage, "chkTypeSQL").Checked = true;
                Call(wizard.SourceCodePage, "AddSelectedFileToDT", 1, "/src/a.sql");
                Call(wizard.SourceCodePage, "AddSelectedFileToDT", 1, "/src/b.sql");
                // Finish saves the group with the jobs added above.
                wizard.Finish();
            }

            // LoadScanGroups runs while the application-path handler is still hooked, so it reads
            // the groups Finish saved in the test's folder.
            Assert.Equal(new[] { "a.sql", "b.sql" }, frmScanGroupWizard.LoadScanGroups()[0].CommonScanJobs.Select(j => j.Name));
            Assert.Empty(FMessages);
        }

        [Fact]
        public void ProgramWizardRefusesTheNameOfAKeptGroup()
        {
            using (frmScanGroupWizard wizard = ProgramWizard())
            {
                wizard.ScanGroups.AddGroup(Group("3", "Nightly", "a.sql"));
                // The trailing space does not make it a different name.
                wizard.edtGroupName.Text = "Nightly ";
                wizard.Next();
                // The wizard stays on its first page.
                Assert.Equal(0, wizard.PageIndex);
                // Finish after the refusal adds no group.
                wizard.Finish();
                Assert.Equal(1, wizard.ScanGroups.Count);
            }
            Assert.Contains(rsOracleCommon.AGroupWithTheSameNameAlreadyExists, FMessages);
        }
    }
}
