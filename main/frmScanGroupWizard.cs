using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The new-scan-group wizard: a page for the group's name, connection and comment, then the
    /// library's five pages. It hands the pages the connection chosen on the first page and the
    /// groups the program keeps (CommonScanGroups.xml and JobGroups.xml in the data folder);
    /// Finish adds the group the pages built to the scan groups and writes them.
    /// </summary>
    public class frmScanGroupWizard : frmAddCommonScanJobWizard
    {
        public const string cScanGroupsFile = "CommonScanGroups.xml";
        public const string cInspectorGroupsFile = "JobGroups.xml";

        private readonly CommonScanGroups FScanGroups = LoadScanGroups();
        private readonly JobGroups FInspectorGroups = new JobGroups(ReadDataFile(cInspectorGroupsFile, "<Groups></Groups>"));
        private string FSchema;
        private string FSchemaEXE;
        private string FObjectsProfile;

        public readonly TextEdit edtGroupName = new TextEdit();
        public readonly ucChooseConnection edtConnection = new ucChooseConnection();
        public readonly MemoEdit edtDescription = new MemoEdit();
        public readonly ucAddJobWizardSourceCodeCtrl SourceCodePage = new ucAddJobWizardSourceCodeCtrl();
        public readonly ucAddJobWizardDatabaseObjectsCtrl DatabaseObjectsPage = new ucAddJobWizardDatabaseObjectsCtrl();
        public readonly ucAddJobWizardSQLScannerCtrl ScannerPage = new ucAddJobWizardSQLScannerCtrl();
        public readonly ucAddJobWizardSQLInspectorCtrl InspectorPage = new ucAddJobWizardSQLInspectorCtrl();
        public readonly ucAddJobWizardQuestPARepository RepositoryPage = new ucAddJobWizardQuestPARepository();

        public frmScanGroupWizard()
        {
            Text = "New Scan Group";
            ClientSize = new System.Drawing.Size(720, 560);
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel groupPage = new TableLayoutPanel { ColumnCount = 2, RowCount = 3 };
            groupPage.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            groupPage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow(groupPage, "Group name:", edtGroupName);
            AddRow(groupPage, "Connection:", edtConnection);
            AddRow(groupPage, "Comment:", edtDescription);
            edtDescription.Height = 80;
            edtConnection.OnSelectedGroupChanged += () => { FSchema = FSchemaEXE = null; };
            AddPage(groupPage, "Group: name and connection");
            AddPage(SourceCodePage, "Source code files and folders");
            AddPage(DatabaseObjectsPage, "Database objects");
            AddPage(ScannerPage, "Jobs of other scan groups");
            AddPage(InspectorPage, "Jobs of inspector groups");
            AddPage(RepositoryPage, "Performance repository");
        }

        /// <summary>The scan groups kept, with the new one after Finish.</summary>
        public CommonScanGroups ScanGroups
        {
            get { return FScanGroups; }
        }

        /// <summary>The group Finish added; null before.</summary>
        public CommonScanGroup NewGroup { get; private set; }

        public override CommonScanGroups GetScanGroups() { return FScanGroups; }

        public override CommonScanGroup GetScanJobs(CommonScanGroup aScanGroup) { return aScanGroup; }

        public override JobGroups GetInspGroups() { return FInspectorGroups; }

        /// <summary>The inspector jobs of a group read from the groups file (none without a Jobs element).</summary>
        public override Jobs GetInspJobs(JobGroup aInspGroup)
        {
            Jobs jobs = new Jobs();
            if (aInspGroup.Jobs.OrgXML.Length > 0)
                jobs.LoadInspJobsFromXML(aInspGroup.Jobs.OrgXML);
            return jobs;
        }

        public override string GetAddJobConnectionProfile()
        {
            string profile = Convert.ToString(edtConnection.lkpConnection.EditValue);
            return profile.Length == 0 ? null : profile;
        }

        public override string GetAddJobConnectionProfileEXE() { return GetAddJobConnectionProfile(); }

        /// <summary>The schema set by a page, else the one the connection logs on to.</summary>
        public override string GetAddJobCommonCurrentSchema()
        {
            return FSchema ?? (GetAddJobConnectionProfile() == null ? null : DBAccessHelper.CurrentSchema);
        }

        public override string GetAddJobCommonCurrentSchemaEXE()
        {
            return FSchemaEXE ?? (GetAddJobConnectionProfileEXE() == null ? null : DBAccessHelper_Exec.CurrentSchema);
        }

        public override void SetAddJobConnectionProfile(string aConnProfile) { edtConnection.lkpConnection.EditValue = aConnProfile; }

        public override void SetAddJobConnectionProfileEXE(string aConnProfile) { SetAddJobConnectionProfile(aConnProfile); }

        public override void SetAddJobCommonCurrentSchema(string aCurrSchema) { FSchema = aCurrSchema; }

        public override void SetAddJobCommonCurrentSchemaEXE(string aCurrSchema) { FSchemaEXE = aCurrSchema; }

        /// <summary>
        /// The database objects page lists the users of the connection chosen; a new connection
        /// lists them anew.
        /// </summary>
        protected override void OnPageShown(Control aPage)
        {
            if (aPage == DatabaseObjectsPage && FObjectsProfile != GetAddJobConnectionProfile())
            {
                FObjectsProfile = GetAddJobConnectionProfile();
                DatabaseObjectsPage.ResetDatabaseObjectCtrl();
                DatabaseObjectsPage.SearchUser();
            }
        }

        /// <summary>The first page asks for a name and a connection before the pages read the database.</summary>
        protected override bool OnLeavingPage(Control aPage)
        {
            return PageIndex != 0 || GroupPageComplete();
        }

        /// <summary>
        /// Adds a group of the name, connection and comment given with the jobs of every page to
        /// the scan groups, and writes them.
        /// </summary>
        protected override bool OnFinishing()
        {
            if (!GroupPageComplete())
                return false;
            CommonScanGroup group = (CommonScanGroup)FScanGroups.GetNewGroup();
            int id = 0;
            for (int i = 0; i < FScanGroups.Count; i++)
                id = Math.Max(id, int.TryParse(FScanGroups[i].GroupID, out int known) ? known : 0);
            group.GroupID = (id + 1).ToString();
            group.GroupName = edtGroupName.Text.Trim();
            group.ConnectionProfile = GetAddJobConnectionProfile();
            group.Description = edtDescription.Text;
            group.ModifyDT = DateTime.Now;
            foreach (CommonScanGroup part in new[] { SourceCodePage.AddGroupJob_SourceCodeFile, DatabaseObjectsPage.AddGroupJob_DatabaseObject,
                ScannerPage.AddGroupJob_Scanner, InspectorPage.AddGroupJob_Inspector, RepositoryPage.AddGroupJob_PARepository })
            {
                if (part != null)
                    group.CommonScanJobs.AddRange(part.CommonScanJobs);
            }
            // The pages leave each job's ID unset (-1); the group keeps one job per ID.
            for (int i = 0; i < group.CommonScanJobs.Count; i++)
                group.CommonScanJobs[i].JobID = i + 1;
            FScanGroups.AddGroup(group);
            SaveScanGroups(FScanGroups);
            NewGroup = group;
            return true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The group manager opened from a page's group list may have changed the groups.
            SaveScanGroups(FScanGroups);
            base.OnFormClosed(e);
        }

        private bool GroupPageComplete()
        {
            if (edtGroupName.Text.Trim().Length == 0)
            {
                ShowMessage.Error(rsOracleCommon.GroupNameHasNotBeenEntered, MessageBoxButtons.OK);
                return false;
            }
            if (FScanGroups.FGroupCollection.Exists(g => g.GroupName == edtGroupName.Text.Trim()))
            {
                ShowMessage.Error(rsOracleCommon.AGroupWithTheSameNameAlreadyExists, MessageBoxButtons.OK);
                return false;
            }
            if (GetAddJobConnectionProfile() == null)
            {
                ShowMessage.Error(rcConnection.PleaseChooseAValidConnection, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        private static void AddRow(TableLayoutPanel aTable, string aCaption, Control aEditor)
        {
            aTable.Controls.Add(new Label { Text = aCaption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, aTable.Controls.Count / 2);
            aEditor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            aTable.Controls.Add(aEditor, 1, aTable.Controls.Count / 2);
        }

        #region the groups file
        private static string DataFile(string aName)
        {
            string folder = TCommon.GetApplicationPathFromRegedit();
            if (string.IsNullOrEmpty(folder))
                folder = TCommon.GetApplicationData();
            folder = TCommon.ExcludeTrailingPathDelimiter(folder);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, aName);
        }

        private static string ReadDataFile(string aName, string aEmpty)
        {
            string file = DataFile(aName);
            return File.Exists(file) ? File.ReadAllText(file) : aEmpty;
        }

        public static CommonScanGroups LoadScanGroups()
        {
            return new CommonScanGroups(ReadDataFile(cScanGroupsFile, "<Groups></Groups>"));
        }

        public static void SaveScanGroups(CommonScanGroups aGroups)
        {
            File.WriteAllText(DataFile(cScanGroupsFile), aGroups.ToXML());
        }
        #endregion
    }
}
