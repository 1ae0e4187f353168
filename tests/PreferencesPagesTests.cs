/*
 * Every test changes a page's private controls, found by reflection, as a user would, and stores
 * the result through the page. It then calls TParaComm.InitializeTParam so that a new page reads
 * the stored values instead of in-memory ones. All pages share TParaComm.Instance and its
 * persistent store. Each test therefore picks a value that differs from the current one, so a
 * stale read cannot pass, or it restores what it changed in a finally block.
 */
using System;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using Quest.Tuning.Common.CommonUserCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// Each page as the start program hosts it: LoadSetting, the user's change, ValidateInput,
    /// SaveSetting, then a new page after the settings are read again from the store.
    /// </summary>
    public class PreferencesPagesTests
    {
        static T Get<T>(object aOwner, string aField)
        {
            // GetField finds public or non-public instance fields of the runtime type, but not
            // private fields of a base class. An unknown name yields null and then a
            // NullReferenceException.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);
        }

        static T Loaded<T>(T aPage) where T : ucPrefBase
        {
            string message;
            // The page's message becomes the assertion text on failure.
            Assert.True(aPage.LoadSetting(out message), message);
            return aPage;
        }

        static void Save(ucPrefBase aPage)
        {
            string message;
            Assert.True(ValidateResult.Success == aPage.ValidateInput(out message), message);
            Assert.True(aPage.SaveSetting(out message), message);
            // Rereading the settings after the save makes the next Loaded page show what was
            // stored, not what is cached.
            TParaComm.InitializeTParam();
        }

        static string Refused(ucPrefBase aPage)
        {
            string message;
            Assert.Equal(ValidateResult.Fail, aPage.ValidateInput(out message));
            return message;
        }

        [Fact]
        public void AppearanceFontSizeIsStored()
        {
            ucPrefCommAppearance page = Loaded(new ucPrefCommAppearance());
            // The new value is 11 unless the size is already 11, in which case it is 12, so the
            // stored value always changes.
            decimal size = Get<SpinEdit>(page, "spinEditSQLText").Value == 11m ? 12m : 11m;
            Get<SpinEdit>(page, "spinEditSQLText").Value = size;
            Save(page);

            Assert.Equal(size, Get<SpinEdit>(Loaded(new ucPrefCommAppearance()), "spinEditSQLText").Value);
        }

        [Fact]
        public void ExecutionPlanThresholdIsStored()
        {
            ucPrefPlan page = Loaded(new ucPrefPlan());
            // One above the current value, so the stored threshold always changes.
            decimal threshold = Get<SpinEdit>(page, "speFullTableScan").Value + 1;
            Get<SpinEdit>(page, "speFullTableScan").Value = threshold;
            Save(page);

            Assert.Equal(threshold, Get<SpinEdit>(Loaded(new ucPrefPlan()), "speFullTableScan").Value);
        }

        [Fact]
        public void ScalabilityUserLoadsAreStoredAndKeptInOrder()
        {
            ucPrefCommBMF page = Loaded(new ucPrefCommBMF());
            Get<SpinEdit>(page, "speMaxUserLoad").Value = 50;
            Get<SpinEdit>(page, "speMinUserLoad").Value = 80;
            // Setting the minimum to 80 when the maximum is 50 is clamped to 50, so the minimum
            // never exceeds the maximum.
            Assert.Equal(50, Get<SpinEdit>(page, "speMinUserLoad").Value);
            Get<SpinEdit>(page, "speMinUserLoad").Value = 5;
            Get<ComboBoxEdit>(page, "cbeLatencyModel").SelectedIndex = 3;
            Save(page);
            // The model after the one stored as "4", with nothing else changed.
            ucPrefCommBMF next = Loaded(new ucPrefCommBMF());
            Get<ComboBoxEdit>(next, "cbeLatencyModel").SelectedIndex = 4;
            Save(next);

            ucPrefCommBMF again = Loaded(new ucPrefCommBMF());
            // Both loads and the model index read back unchanged after the second save, which
            // changed only the model.
            Assert.Equal(5, Get<SpinEdit>(again, "speMinUserLoad").Value);
            Assert.Equal(50, Get<SpinEdit>(again, "speMaxUserLoad").Value);
            Assert.Equal(4, Get<ComboBoxEdit>(again, "cbeLatencyModel").SelectedIndex);
            // A think time of 0 is refused with the out-of-bound message.
            Get<SpinEdit>(again, "speThinkTime").Value = 0;
            Assert.Equal("Input is out of bound.", Refused(again));
        }

        [Fact]
        public void GeneralOptionsNeedAPlanTableNameAndStoreIt()
        {
            ucPrefCommOptions page = Loaded(new ucPrefCommOptions());
            Get<CheckEdit>(page, "chkUsePlanTable").Checked = true;
            // A name of only a space is refused while the plan table option is checked.
            Get<TextEdit>(page, "txtUserPlanTableName").Text = " ";
            Assert.Equal(rsOracleCommon.UserPlanTableNameCannotBeBlank, Refused(page));
            // Ticks % 1000 gives a suffix from 0 to 999, so the name usually differs from the
            // stored one.
            Get<TextEdit>(page, "txtUserPlanTableName").Text = "MY_PLAN_" + DateTime.Now.Ticks % 1000;
            string name = Get<TextEdit>(page, "txtUserPlanTableName").Text;
            Save(page);

            Assert.Equal(name, Get<TextEdit>(Loaded(new ucPrefCommOptions()), "txtUserPlanTableName").Text);
        }

        [Fact]
        public void DebugLogRefusesBadValuesAndStoresGoodOnes()
        {
            ucPrefCommDeb page = Loaded(new ucPrefCommDeb());
            // A size of 9999 is refused. 2048 is accepted below.
            Get<SpinEdit>(page, "speSize").Value = 9999;
            Assert.Equal("Invalid file size.", Refused(page));
            Get<SpinEdit>(page, "speSize").Value = 2048;
            // An address without "@" is refused before the valid one is stored.
            Get<TextEdit>(page, "edtEmail").Text = "nobody";
            Assert.Equal("Invalid email address.", Refused(page));
            Get<TextEdit>(page, "edtEmail").Text = "dba@example.org";
            Save(page);

            Assert.Equal(2048, Get<SpinEdit>(Loaded(new ucPrefCommDeb()), "speSize").Value);
        }

        [Fact]
        public void DataDirectoriesRefuseAnUnwritableFolderAndStoreAWritableOne()
        {
            // Every folder the page checks is one the test made, so validation never asks to
            // create a missing one, whatever the machine holds.
            TParaComm settings = TParaComm.Instance;
            // The seven directories are kept here so the finally block can put them back and store
            // them again.
            string[] before = { settings.ApplicationDataDirectory, settings.SQLabDataDirectory, settings.QueueDataDirectory, settings.ScanDataDirectory, settings.InspectorDataDirectory, settings.AnalyzerDataDirectory, settings.UIADataDirectory };
            string root = Path.Combine(Path.GetTempPath(), "data" + Guid.NewGuid().ToString("N"));
            // The lambda creates the subfolder under root and returns its full path with exactly
            // one trailing separator. folder("") returns root itself.
            Func<string, string> folder = name => Directory.CreateDirectory(Path.Combine(root, name)).FullName.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            settings.ApplicationDataDirectory = folder("");
            settings.QueueDataDirectory = folder("Queue");
            settings.ScanDataDirectory = folder("Scanner");
            settings.InspectorDataDirectory = folder("Inspector");
            settings.AnalyzerDataDirectory = folder("Analyzer");
            settings.UIADataDirectory = folder("UIA");
            try
            {
                ucPrefCommDataDir page = Loaded(new ucPrefCommDataDir(null, null));
                TextEdit sqlab = Get<TextEdit>(page, "edtSQLabDir");
                // An unwritable folder must be refused. Only a non-empty message is checked, not
                // its text.
                sqlab.Text = "/proc/";
                Assert.NotEqual(string.Empty, Refused(page));

                sqlab.Text = folder("SQLab");
                Save(page);
                // The directory reads back as root/SQLab with a trailing separator, the same form
                // the lambda returns.
                Assert.Equal(Path.Combine(root, "SQLab") + Path.DirectorySeparatorChar, Get<TextEdit>(Loaded(new ucPrefCommDataDir(null, null)), "edtSQLabDir").Text);
            }
            finally
            {
                // Save reloaded the settings, so Instance is fetched again and the restore writes
                // to the current one.
                settings = TParaComm.Instance;
                settings.ApplicationDataDirectory = before[0];
                settings.SQLabDataDirectory = before[1];
                settings.QueueDataDirectory = before[2];
                settings.ScanDataDirectory = before[3];
                settings.InspectorDataDirectory = before[4];
                settings.AnalyzerDataDirectory = before[5];
                settings.UIADataDirectory = before[6];
                settings.SaveDataDirectoryValuesToReg(false, false, false, false, false, false, false);
                // The temporary tree is deleted with everything the test created under it.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void OracleLicensingChoiceIsStored()
        {
            ucPrefOracleLicense page = Loaded(new ucPrefOracleLicense());
            // The current choice is inverted so that the stored value always changes.
            bool ask = !Get<CheckEdit>(page, "checkEdit1").Checked;
            Get<CheckEdit>(page, "checkEdit1").Checked = ask;
            Save(page);

            Assert.Equal(ask, Get<CheckEdit>(Loaded(new ucPrefOracleLicense()), "checkEdit1").Checked);
            // The stored setting is the opposite of the checkbox: checked means the agreement is
            // not asked for.
            Assert.Equal(!ask, TParaComm.Instance.AskForOracleLicensingAgreement);
        }

        [Fact]
        public void LanguageSelectorReturnsTheChosenLanguage()
        {
            using (frmLanguageSelector dialog = new frmLanguageSelector())
            {
                // The lookup value is set directly, and SelectedLanguage reflects it without the
                // dialog being shown.
                Get<ucLanguageSelector>(dialog, "ucLanguageSelector1").lkpLanguage.EditValue = "zh-CN";
                Assert.Equal("zh-CN", dialog.SelectedLanguage);
            }
        }

        [Fact]
        public void OptimizeSQLOptionStoresTheChosenModule()
        {
            using (frmQAITOptimizeSQLOption dialog = new frmQAITOptimizeSQLOption())
            {
                Get<CheckEdit>(dialog, "chkLabModuleBaseline").Checked = true;
                // The private OK handler is invoked with a null sender. It is what stores the
                // chosen module.
                dialog.GetType().GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }
            // The settings are reread so that the check below sees the stored value.
            TParaComm.InitializeTParam();

            Assert.Equal("LabBaseline", TParaComm.Instance.SelectedOptimizationModule);
        }
    }
}
