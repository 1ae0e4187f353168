/*
 * Builds an older install the way an installer and its runs leave it, then checks that the
 * migration selector lists it and moves the chosen parts into this version. The constructor
 * snapshots this version's HKCU settings before anything writes to them and points this version's
 * data paths into a private temporary folder. OlderInstall then writes the product keys under
 * HKLM, the old settings under the product's HKCU key, and data files under FFolder\old. Each test
 * drives frmMigrationVersionSelector, or the automatic path, through reflection on its controls
 * and reads the result back after InitializeTParam. Dispose restores the snapshot and removes only
 * what the test created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// An older install as its installer and its own runs leave it: the product key under
    /// HKLM\Software\Quest Software, its settings under the version's HKCU key and its data folders.
    /// The selector lists it and migrates the parts chosen into this version. Each test puts the
    /// current settings back and removes all it wrote.
    /// </summary>
    public class SettingsMigrationTests : IDisposable
    {
        /// <summary>
        /// Name of the sub-key under the product key that holds the install. The selector's entry
        /// is found by an id ending in it, and the " remnant" key reuses it with a suffix.
        /// </summary>
        const string cTestInstall = "migration test";
        /// <summary>
        /// A fresh folder per test instance, holding "old" (the older install's data) and "new"
        /// (this version's); Dispose deletes it whole.
        /// </summary>
        readonly string FFolder = Path.Combine(Path.GetTempPath(), "migration-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Maps a key path below the settings root ("" for the root, "\Preferences" for a sub-key)
        /// to its values. Names compare without case, as the registry does.
        /// </summary>
        readonly Dictionary<string, Dictionary<string, object>> FSettings = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set when the key named by cQuestSoftware did not exist before the test, so Dispose may
        /// delete all of it.
        /// </summary>
        bool FMadeQuestKey;
        /// <summary>
        /// Set when the product key did not exist, so Dispose may delete it whole instead of only
        /// the test's two sub-keys.
        /// </summary>
        bool FMadeProductKey;
        /// <summary>
        /// Top-level sub-key of the old settings, deleted in Dispose; stays null for tests that
        /// never call OlderInstall.
        /// </summary>
        string FOldVersion;

        public SettingsMigrationTests()
        {
            // The snapshot is taken first, so the writes below fall inside what Restore puts back.
            using (RegistryKey current = TParaBase.regHKCUParameter)
                Snapshot(current, "");
            // This version's data folders, for the copies, are the test's own.
            Directory.CreateDirectory(Path.Combine(FFolder, "new"));
            // Each path ends with the directory separator, as the stored data paths do.
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ApplicationDataPath, Path.Combine(FFolder, "new") + Path.DirectorySeparatorChar);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.SQLabDataPath, Path.Combine(FFolder, "new", "SQLab") + Path.DirectorySeparatorChar);
            TConnectionManager.SetParameterValue(TParaBase.ParameterKey.ScanDataPath, Path.Combine(FFolder, "new", "Scanner") + Path.DirectorySeparatorChar);
            // Reloads the parameters so the redirected paths take effect.
            TParaComm.InitializeTParam();
        }

        public void Dispose()
        {
            // Settings are restored and reloaded before the HKLM keys and the folder are removed.
            using (RegistryKey current = TParaBase.regHKCUParameter)
                Restore(current, "");
            TParaComm.InitializeTParam();
            if (FOldVersion != null)
                TParaBase.FRegHKCUQuestSQLOptimizer.DeleteSubKeyTree(FOldVersion, false);
            if (FMadeQuestKey)
                Registry.LocalMachine.DeleteSubKeyTree(TParaBase.cQuestSoftware, false);
            else using (RegistryKey quest = Registry.LocalMachine.CreateSubKey(TParaBase.cQuestSoftware))
            {
                // Only the keys this test created go; an existing product key keeps its other
                // installs.
                if (FMadeProductKey)
                    quest.DeleteSubKeyTree(TParaComm.SQLOPTIMIZER, false);
                else
                {
                    quest.DeleteSubKeyTree(TParaComm.SQLOPTIMIZER + @"\" + cTestInstall, false);
                    quest.DeleteSubKeyTree(TParaComm.SQLOPTIMIZER + @"\" + cTestInstall + " remnant", false);
                }
            }
            if (Directory.Exists(FFolder))
                Directory.Delete(FFolder, true);
        }

        /// <summary>
        /// The values of this version's settings, key by key.
        /// </summary>
        void Snapshot(RegistryKey aKey, string aPath)
        {
            // Walks the tree depth first, recording each key's values under its path from the
            // root.
            FSettings[aPath] = aKey.GetValueNames().ToDictionary(n => n, n => aKey.GetValue(n));
            foreach (string name in aKey.GetSubKeyNames())
                using (RegistryKey sub = aKey.OpenSubKey(name))
                    Snapshot(sub, aPath + @"\" + name);
        }

        /// <summary>
        /// Puts the settings back as Snapshot found them; keys it did not find are removed.
        /// </summary>
        void Restore(RegistryKey aKey, string aPath)
        {
            Dictionary<string, object> values = FSettings[aPath];
            // Values the snapshot does not have are deleted first; then every snapshot value is
            // written back.
            foreach (string name in aKey.GetValueNames())
                if (!values.ContainsKey(name))
                    aKey.DeleteValue(name);
            foreach (KeyValuePair<string, object> value in values)
                aKey.SetValue(value.Key, value.Value);
            foreach (string name in aKey.GetSubKeyNames())
            {
                // Sub-keys the snapshot does not know are deleted with their subtrees. Known ones
                // are opened writable and restored the same way.
                if (!FSettings.ContainsKey(aPath + @"\" + name))
                    aKey.DeleteSubKeyTree(name);
                else
                    using (RegistryKey sub = aKey.OpenSubKey(name, true))
                        Restore(sub, aPath + @"\" + name);
            }
        }

        /// <summary>
        /// Registers an older install of version aVersion with its settings (aSettings, under
        /// aSettingsKey of the product's HKCU key) and two data files, one in its optimizer
        /// folder, one in its scanner folder. Upgraded in place, the product key is this version's,
        /// naming aVersion as the one it was upgraded from.
        /// </summary>
        void OlderInstall(string aVersion, string aSettingsKey, Dictionary<string, string> aSettings, bool aUpgradedInPlace = false)
        {
            // Checked before CreateSubKey, which would make the key exist either way.
            FMadeQuestKey = Registry.LocalMachine.OpenSubKey(TParaBase.cQuestSoftware) == null;
            using (RegistryKey quest = Registry.LocalMachine.CreateSubKey(TParaBase.cQuestSoftware))
            {
                FMadeProductKey = quest.OpenSubKey(TParaComm.SQLOPTIMIZER) == null;
                using (RegistryKey install = quest.CreateSubKey(TParaComm.SQLOPTIMIZER + @"\" + cTestInstall))
                {
                    // Upgraded in place, the install reports this build's version and names the
                    // older one as the version it was upgraded from.
                    install.SetValue("Product Version", aUpgradedInPlace ? TCommon.GetTinyProductVersion() : aVersion);
                    if (aUpgradedInPlace)
                        install.SetValue("Last Upgraded Version", aVersion);
                    install.SetValue("Product", TParaComm.SQLOPTIMIZER);
                    install.SetValue("Application Path", FFolder);
                    install.SetValue("Build Number", "1");
                }
                // What an uninstall may leave: a key without a version, which is not an install.
                using (RegistryKey remnant = quest.CreateSubKey(TParaComm.SQLOPTIMIZER + @"\" + cTestInstall + " remnant"))
                    remnant.SetValue("Application Path", FFolder);
            }
            // The first segment of the settings key: "9.2.3\Preferences" gives "9.2.3", and plain
            // "Preferences" gives "Preferences".
            FOldVersion = aSettingsKey.Split('\\')[0];
            // The key must not exist yet, so that deleting it in Dispose removes nothing the test
            // did not write.
            Assert.Null(TParaBase.FRegHKCUQuestSQLOptimizer.OpenSubKey(FOldVersion));
            string old = Path.Combine(FFolder, "old");
            Directory.CreateDirectory(Path.Combine(old, "SQLab", "Session1"));
            File.WriteAllText(Path.Combine(old, "SQLab", "Session1", "session.xml"), "<Session/>");
            Directory.CreateDirectory(Path.Combine(old, "Scanner", "Scan7"));
            File.WriteAllText(Path.Combine(old, "Scanner", "Scan7", "scan.xml"), "<Scan/>");
            // The data paths point into FFolder\old, replacing any such entries the caller passed.
            aSettings[TParaBase.ParameterKey.SQLabDataPath.ToString()] = Path.Combine(old, "SQLab") + Path.DirectorySeparatorChar;
            aSettings[TParaBase.ParameterKey.ScanDataPath.ToString()] = Path.Combine(old, "Scanner") + Path.DirectorySeparatorChar;
            using (RegistryKey settings = TParaBase.FRegHKCUQuestSQLOptimizer.CreateSubKey(aSettingsKey))
                foreach (KeyValuePair<string, string> value in aSettings)
                    settings.SetValue(value.Key, value.Value);
        }

        static T Field<T>(frmMigrationVersionSelector aForm, string aName)
        {
            // Finds public or non-public instance fields of the form by name.
            return (T)typeof(frmMigrationVersionSelector).GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aForm);
        }

        static void Click(frmMigrationVersionSelector aForm, string aButton)
        {
            Button button = Field<Button>(aForm, aButton);
            // A disabled button would do nothing on PerformClick, so the test fails here with the
            // button's name.
            Assert.True(button.Enabled, aButton + " is disabled");
            button.PerformClick();
        }

        /// <summary>
        /// The selector as the program opens it, with the older installs the registry names; the
        /// test's install chosen, with Copy.
        /// </summary>
        static frmMigrationVersionSelector Selector(out string aListed)
        {
            ProductVersionsInfo installs = new ProductVersionsInfo();
            // Reads the older installs from the registry; at least one must be found.
            Assert.True(installs.ReadOldProductRegistry(true, true) > 0);
            frmMigrationVersionSelector form = new frmMigrationVersionSelector();
            form.AddProductToList(installs.ProductVersionInfo);
            form.Show();
            ListBox list = Field<ListBox>(form, "lbInstalledProduct");
            // Finds the test's install among all listed ones, by the product id's ending.
            int index = form.ProductInfo.ToList().FindIndex(p => p.strProductID.EndsWith(cTestInstall));
            list.SelectedIndex = index;
            aListed = list.Items[index].ToString();
            // Chooses copying the files, then confirms the choice of install with OK.
            Field<CheckBox>(form, "radCopyFile").Checked = true;
            Click(form, "btnOk");
            return form;
        }

        static string[] Copied(string aFolder)
        {
            // Returns paths relative to aFolder, sorted. A file "...\SQLab\Session1\session.xml"
            // under "...\SQLab\" gives "Session1\session.xml"; a missing folder gives an empty
            // array.
            return Directory.Exists(aFolder)
                ? Directory.GetFiles(aFolder, "*", SearchOption.AllDirectories).Select(f => f.Substring(aFolder.Length).TrimStart(Path.DirectorySeparatorChar)).OrderBy(f => f).ToArray()
                : new string[0];
        }

        [Fact]
        public void SettingsAndDataFilesOfAnOlderVersionAreMigrated()
        {
            OlderInstall("9.2.3", @"9.2.3\Preferences", new Dictionary<string, string>
            {
                { "FontSize_SQLText", "14" },
                { "FullTableScanWarningThreshold", "4321" },
                { "ShowWelcomeWindow", "F" },
                { "SelectedOptimizationModule", "Batch Optimize" },
                { "AskMigrate", "T" }
            });
            // Its classification rules: the first of the default ones alone.
            XmlDocument rules = new XmlDocument();
            // The first of the default classification rules, stored alone, lets the check below
            // tell the migrated rules from the defaults.
            rules.LoadXml(Quest.Tuning.Oracle.Common.SQLClassification.TSCRulesManager.DefaultRules);
            XmlElement rule = (XmlElement)rules.DocumentElement.FirstChild;
            string ruleID = rule.GetAttribute("RuleID");
            string ruleXml = rule.OuterXml;
            using (RegistryKey classification = TParaBase.FRegHKCUQuestSQLOptimizer.CreateSubKey(@"9.2.3\Preferences\Common\SQL Classification"))
                classification.SetValue(ruleID, ruleXml);
            // Its connection profiles and a grid's layout, in the data folder its settings name.
            using (RegistryKey common = TParaBase.FRegHKCUQuestSQLOptimizer.CreateSubKey(@"9.2.3\Preferences\Common"))
                common.SetValue("Application data directory", Path.Combine(FFolder, "old"));
            Directory.CreateDirectory(Path.Combine(FFolder, "old", "Layouts"));
            File.WriteAllText(Path.Combine(FFolder, "old", "Layouts", "ConnectionManagerGrid.xml"), "<XtraSerializer/>");
            // One connection profile, in the INI file of the old data folder.
            File.WriteAllText(Path.Combine(FFolder, "old", "CONNPOOL.INI"), "[ConnectionProfile_scott@ORCL(cmNormal.TNS)]\nLoginName=scott\nHost=ORCL\n");
            // A module's folder that is not a session's stays behind.
            Directory.CreateDirectory(Path.Combine(FFolder, "old", "SQLab", "Temp"));
            File.WriteAllText(Path.Combine(FFolder, "old", "SQLab", "Temp", "temp.xml"), "<Temp/>");
            string listed;
            using (frmMigrationVersionSelector form = Selector(out listed))
            {
                // The entry is shown as product and version.
                Assert.Equal(string.Format(rsOracleCommon._0Version1, TParaComm.SQLOPTIMIZER, "9.2.3"), listed);
                Field<CheckBox>(form, "chkSettings").Checked = true;
                Field<CheckBox>(form, "chkFiles").Checked = true;
                Field<CheckBox>(form, "chkSQLab").Checked = true;
                Field<CheckBox>(form, "chkScanner").Checked = true;
                Click(form, "btnConfirmMigrate");
                // As the program follows a migration of the settings.
                TParaComm.Instance.ImportConnectionProfile(form.SelectedProduct);
            }
            TParaComm.InitializeTParam();

            // DefaultClassification after the migration must leave the migrated rule set, the
            // single rule, rather than the defaults.
            TParaComm.Instance.DefaultClassification();
            XmlDocument migratedRules = new XmlDocument();
            migratedRules.LoadXml(TParaComm.Instance.SQLClassificationXml);
            Assert.Equal(new[] { ruleXml }, migratedRules.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.OuterXml));
            DataTable profiles = null;
            TConnectionManager.RetrieveConnectionProfile(ref profiles);
            Assert.Equal(new[] { "ConnectionProfile_scott@ORCL(cmNormal.TNS)" }, profiles.Rows.Cast<DataRow>().Select(r => r["ProfileString"].ToString()));
            // Values stored as strings in the old settings come back typed: 14 as a font size,
            // 4321 as a decimal threshold.
            Assert.Equal(14d, TParaComm.Instance.SQLTextFontSize);
            Assert.Equal(4321m, TParaComm.Instance.FullTableScanWarningThreshold.Value);
            // The module the older releases named by its caption.
            Assert.Equal("PM_BatchOptimizer", TParaComm.Instance.SelectedOptimizationModule);
            // Shown again after an upgrade to another major.minor line.
            Assert.True(TParaComm.Instance.ShowWelcomeWindow);
            // Stays false although the old settings held "T".
            Assert.False(TParaComm.Instance.AskMigrate);
            // Only the session folder is copied; SQLab\Temp stays behind.
            Assert.Equal(new[] { Path.Combine("Session1", "session.xml") }, Copied(TParaComm.Instance.SQLabDataDirectory));
            Assert.Equal(new[] { Path.Combine("Scan7", "scan.xml") }, Copied(TParaComm.Instance.ScanDataDirectory));
            Assert.Equal(new[] { "ConnectionManagerGrid.xml" }, Copied(SaveLoadLayout.GetLayoutDirectory()));
            // This version's own folders stay its own.
            Assert.StartsWith(Path.Combine(FFolder, "new"), TParaComm.Instance.SQLabDataDirectory);
        }

        [Fact]
        public void AVersionBefore75MigratesOnlyItsDataFiles()
        {
            // Before 7.5 the settings sit directly under "Preferences", without a version key.
            OlderInstall("7.4.1", @"Preferences", new Dictionary<string, string> { { "FontSize_SQLText", "15" } });
            // Read before migrating; the old value 15 must not replace it.
            double fontSize = TParaComm.Instance.SQLTextFontSize;
            string listed;
            using (frmMigrationVersionSelector form = Selector(out listed))
            {
                Assert.Equal(string.Format(rsOracleCommon._0Version70741OnlyDataFilesWillBeMigrated, TParaComm.SQLOPTIMIZER), listed);
                CheckBox settings = Field<CheckBox>(form, "chkSettings");
                // The settings choice is disabled and unchecked for such a version.
                Assert.False(settings.Enabled);
                Assert.False(settings.Checked);
                Field<CheckBox>(form, "chkFiles").Checked = true;
                Field<CheckBox>(form, "chkSQLab").Checked = true;
                Click(form, "btnConfirmMigrate");
            }
            TParaComm.InitializeTParam();

            Assert.Equal(fontSize, TParaComm.Instance.SQLTextFontSize);
            Assert.Equal(new[] { Path.Combine("Session1", "session.xml") }, Copied(TParaComm.Instance.SQLabDataDirectory));
            // The scanner box is left unchecked, so no scan files are copied.
            Assert.Empty(Copied(TParaComm.Instance.ScanDataDirectory));
        }

        [Fact]
        public void TheClassificationRulesAreReadAgainAfterAMigration()
        {
            // Upgraded in place, with no settings of its own.
            OlderInstall("9.3.3", @"9.3.3\Preferences", new Dictionary<string, string>(), true);
            TParaComm.Instance.DefaultClassification();
            string[] rules = Rules();

            // As the program starts after the upgrade.
            Assert.True(Quest.Tuning.Oracle.Main.MainForm.MigrateSettings(null, true));
            // Both lists are sorted, so only the set of rules must match, not their order.
            Assert.Equal(rules, Rules());
        }

        static string[] Rules()
        {
            XmlDocument rules = new XmlDocument();
            rules.LoadXml(TParaComm.Instance.SQLClassificationXml);
            // OuterXml strings sorted, so two reads compare regardless of rule order.
            return rules.DocumentElement.ChildNodes.Cast<XmlNode>().Select(n => n.OuterXml).OrderBy(r => r).ToArray();
        }

        [Fact]
        public void AnInstallUpgradedInPlaceIsMigratedWithoutAsking()
        {
            OlderInstall("9.3.3", @"9.3.3\Preferences", new Dictionary<string, string> { { "FullTableScanWarningThreshold", "2345" } }, true);
            // Its data folder, as its settings name it; the scanner's files were kept elsewhere.
            string elsewhere = Path.Combine(FFolder, "elsewhere") + Path.DirectorySeparatorChar;
            Directory.Move(Path.Combine(FFolder, "old", "Scanner"), elsewhere);
            using (RegistryKey old = TParaBase.FRegHKCUQuestSQLOptimizer.CreateSubKey("9.3.3"))
            {
                old.CreateSubKey(@"Preferences\Common").SetValue("Application data directory", Path.Combine(FFolder, "old"));
                // Replaces the ScanDataPath that OlderInstall wrote, pointing at the moved folder.
                old.CreateSubKey("Preferences").SetValue("ScanDataPath", elsewhere);
            }

            // As the program starts after the upgrade, before this version has made its data folder.
            Directory.Delete(Path.Combine(FFolder, "new"));
            ProductVersionsInfo installs = new ProductVersionsInfo();
            installs.ReadOldProductRegistry(true, true);
            // The upgraded-from version is read from "Last Upgraded Version" of the current
            // install.
            Assert.Equal("9.3.3", installs.CurrentProductInfo.strUpgradedFromVersion);
            using (frmMigrationVersionSelector form = new frmMigrationVersionSelector())
                form.AutoMigrateFromUpgratedVeresion(installs.CurrentProductInfo.strUpgradedFromVersion, installs.CurrentProductInfo.peEdition);
            TParaComm.InitializeTParam();

            Assert.Equal(2345m, TParaComm.Instance.FullTableScanWarningThreshold.Value);
            // Moved out of the old data folder; the folder kept elsewhere is used where it is.
            Assert.Equal(new[] { Path.Combine("Session1", "session.xml") }, Copied(TParaComm.Instance.SQLabDataDirectory));
            // The SQLab folder is moved, so the old place no longer exists.
            Assert.False(Directory.Exists(Path.Combine(FFolder, "old", "SQLab")));
            // The scanner path is taken over as it stands, not copied into this version's folder.
            Assert.Equal(elsewhere, TParaComm.Instance.ScanDataDirectory);
        }
    }
}
