/*
 * Shows a dialog for choosing an earlier installed release to migrate from, and for choosing which
 * of its registry settings and file categories to bring into the running version. The caller may
 * set strRegValue, then calls AddProductToList to fill the list. On the first panel the user picks
 * copy or no copy and a product. OK either closes the form or brings forward the second panel of
 * checkboxes. Confirm runs PerformMigration, which reads the old registry tree, maps it to the
 * current version and hands the result to TParaComm.MigrateRegistryValues while the progress panel
 * is on top. AutoMigrateFromUpgratedVeresion skips both panels, and callers read the IsMigrate…
 * properties and SelectedProduct afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Microsoft.Win32;
using System;
using Quest.Tuning.Preferences;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmMigrationVersionSelector : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Runs parallel to the list box items: entry i is the install path of list item i. The
        /// indexes line up only if the list box was empty when AddProductToList ran.
        /// </summary>
        ArrayList aryInstallFolder;      //放置目前選擇的產品的安裝路徑
        /// <summary>
        /// Stays -1 until OK or Confirm is clicked with a list item selected.
        /// </summary>
        public int intSelectedIndex;     //listbox的選擇index
        /// <summary>
        /// Compared with each product's strProductID in AddProductToList to preselect an item. The
        /// default "-1" preselects nothing unless the caller sets it before that call.
        /// </summary>
        public string strRegValue;       //輸入的登錄檔產品序號
        /// <summary>
        /// Holds the sorted sequence built by PerformSorting. Because OrderByDescending is
        /// deferred, each enumeration or ElementAt call sorts the source again.
        /// </summary>
        IEnumerable<ProductInfoRec> FProductInfo;
        /// <summary>
        /// Replaced from FProductInfo by list index on OK or Confirm, or built from just a version
        /// and an edition in AutoMigrateFromUpgratedVeresion.
        /// </summary>
        ProductInfoRec FSelectedProduct;

        public IEnumerable<ProductInfoRec> ProductInfo
        {
            get { return FProductInfo; }
        }

        public ProductInfoRec SelectedProduct
        {
            get { return FSelectedProduct; }
        }

        /// <summary>
        /// The selection panel starts on top and the checkbox panel starts disabled, so only the
        /// first page can take input until btnOk_Click switches them.
        /// </summary>
        public frmMigrationVersionSelector()
        {
            InitializeComponent();
            panSelect.BringToFront();
            panSelectMigrateType.Enabled = false;
            aryInstallFolder = new ArrayList();
            intSelectedIndex = -1;
            strRegValue = "-1";
            this.Icon = TCommon.GetProductIcon();
            this.Text = string.Format(rsOracleCommon._01InitialSetup, TCommon.QUESTSQLOPTIMIZER, TCommon.GetTinyProductVersion());
        }

        private IEnumerable<ProductInfoRec> PerformSorting(IEnumerable<ProductInfoRec> aProdInfo)
        {
            // Sorts by CalProductValue, highest first. A higher version enum gives a lower value,
            // so older versions come first. Between records of the same version, the higher
            // edition value comes first.
            var sortedList = aProdInfo.OrderByDescending(product => CalProductValue(product));

            return sortedList;
        }
        /// <summary>
        /// 由目前已安裝的產品中取得最新版本資訊 (且不可大於等於最新產品版本，也就是目前的Optimizer版本)
        /// </summary>
        public ProductInfoRec LastLatestProductVersionInfo { get { return GetLastLatestVersionInfo(); } }
        /// <summary>
        /// Seeds with the first record, then keeps any later record whose CalProductValue is
        /// strictly lower. The result is the first record with the minimum value, which is the
        /// highest version enum. If FProductInfo is null or empty, a new default record is
        /// returned.
        /// </summary>
        private ProductInfoRec GetLastLatestVersionInfo()
        {
            ProductInfoRec LastLatestVersion = new ProductInfoRec();
            int LatestVersion = -1;
            int ProductVersion = -1;

            if (FProductInfo != null)
            {
                foreach (ProductInfoRec prodInfo in FProductInfo)
                {
                    ProductVersion = CalProductValue(prodInfo);

                    if (LatestVersion == -1)
                    {
                        LatestVersion = ProductVersion;
                        LastLatestVersion = prodInfo;
                    }
                    if (ProductVersion < LatestVersion)
                    {
                        LatestVersion = ProductVersion;
                        LastLatestVersion = prodInfo;
                    }
                }
            }

            return LastLatestVersion;
        }

        private int CalProductValue(ProductInfoRec aProduct)
        {
            // Weights the version enum by -5 and adds the edition enum. For example, enum 3 with
            // edition 1 gives -15 + 1 = -14, and enum 4 with edition 0 gives -20, so the first
            // ranks above the second in PerformSorting.
            return ((int)TParaComm.GetProductVersionEnum(aProduct.strVersion) * 5 * -1) + ((int)aProduct.peEdition);
        }

        /// <summary>
        /// 將所有舊版產品放入listbox中
        /// </summary>
        /// <param >已安裝的舊版產品名稱</param>
        public void AddProductToList(IEnumerable<ProductInfoRec> aProdInfo)
        {
            // The sorted order becomes the order of the list items and of aryInstallFolder, and
            // later selection indexes are resolved against it through ElementAt.
            aProdInfo = PerformSorting(aProdInfo);
            FProductInfo = aProdInfo;
            string strTemp = string.Empty;
            int intListIndex = -1;

            aryInstallFolder.Clear();
            foreach (ProductInfoRec prodInfo in aProdInfo)
            {
                TMigrationSupportedVersion ProductVersion = TParaComm.GetProductVersionEnum(prodInfo.strVersion);

                // Releases at or below QSOO741 are labelled by product name alone with the
                // data-files-only text. Newer ones show the version, and Beta also shows the build
                // number.
                if (ProductVersion <= TMigrationSupportedVersion.QSOO741)
                {
                    strTemp = string.Format(rsOracleCommon._0Version70741OnlyDataFilesWillBeMigrated, prodInfo.strProductName);
                }
                else
                {
                    switch (prodInfo.peEdition)
                    {
                        case TProductEdition.Trial:
                        case TProductEdition.Production:
                            strTemp = string.Format(rsOracleCommon._0Version1, prodInfo.strProductName, prodInfo.strVersion);
                            break;
                        case TProductEdition.Beta:
                            strTemp = string.Format(rsOracleCommon._0Version1Build2, prodInfo.strProductName, prodInfo.strVersion, prodInfo.strBuildNumber);
                            break;
                    }
                }

                lbInstalledProduct.Items.Add(strTemp);              //將產品名稱加入結果
                aryInstallFolder.Add(prodInfo.strInstallPath);     //將安裝路徑加入結果
                if (prodInfo.strProductID.Equals(strRegValue))
                {
                    // If several products match strRegValue, the last one wins.
                    intListIndex = lbInstalledProduct.Items.Count - 1;
                }
            }
            //選擇第一個選項。若登錄檔有讀到最後一次安裝的路徑時，以該路徑為優先作為預設安裝路徑
            if (lbInstalledProduct.Items.Count > 0)
            {
                if (intListIndex >= 0)
                {
                    // Assigning SelectedIndex raises SelectedIndexChanged, which already updates
                    // the folder labels. The block below repeats the same logic directly.
                    lbInstalledProduct.SelectedIndex = intListIndex;
                }
                else
                {
                    lbInstalledProduct.SelectedIndex = 0;
                }
                if (aryInstallFolder.Count > 0 && lbInstalledProduct.SelectedIndex >= 0)
                {
                    labFolderPath.Text = (string)aryInstallFolder[lbInstalledProduct.SelectedIndex];
                    // The folder caption and path are hidden when the recorded install path is
                    // blank or whitespace.
                    labFolder.Visible = labFolderPath.Text.Trim() != string.Empty;
                    labFolderPath.Visible = labFolderPath.Text.Trim() != string.Empty;
                }
                else
                {
                    labFolder.Visible = false;
                    labFolderPath.Visible = false;
                }
            }
        }

        /// <summary>
        /// 由升級前的版本自動移轉設定
        /// </summary>
        public void AutoMigrateFromUpgratedVeresion(string UpgradedVersion, TProductEdition aEdition)
        {
            // The record carries only a version and an edition, so PerformMigration derives its
            // registry subkey and target folder from those two values.
            ProductInfoRec aProd = new ProductInfoRec();
            aProd.strVersion = UpgradedVersion;
            FSelectedProduct = aProd;
            FSelectedProduct.peEdition = aEdition;

            // Each assignment raises that box's CheckedChanged, so UpdateUIEnable runs once per
            // box that changes. Every settings and file category is selected for the automatic
            // run.
            chkFiles.Checked = chkAnalyzer.Checked = chkInspector.Checked = chkQueue.Checked = chkScanner.Checked = chkSettings.Checked = chkSQLab.Checked = chkUIA.Checked = true;

            this.Show();
            // Passes true so MigrateRegistryValues knows the run was not started from the checkbox
            // page.
            this.PerformMigration(true);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lbInstalledProduct.SelectedIndex >= 0)          //如果沒有按Cancel，則回傳所選擇的結果
            {
                intSelectedIndex = lbInstalledProduct.SelectedIndex;
                if (FSelectedProduct.strProductID != string.Empty)
                {
                    // Only replaces the stored record when its current strProductID is not empty.
                    // The list index maps directly into FProductInfo because both share the sorted
                    // order.
                    FSelectedProduct = FProductInfo.ElementAt(lbInstalledProduct.SelectedIndex);
                }
            }
            // Only the copy choice with a record that has a product ID advances to the checkbox
            // page. Every other case ends the dialog with OK.
            if (this.IsMigrationNeeded && this.SelectedProduct.strProductID != string.Empty)
            {
                //Show the next panel
                lblIntroduction.Text = string.Format(rsOracleCommon.SelectTheUserFilesAndSettingsThatYouWouldLikeToMigrateFrom01, SelectedProduct.strProductName, SelectedProduct.strVersion);
                // Called after FSelectedProduct is refreshed, because UpdateUIEnable reads its
                // version to decide whether the settings box is available.
                UpdateUIEnable();
                panSelect.SendToBack();
                panSelectMigrateType.BringToFront();
                panSelectMigrateType.Enabled = true;
                panSelect.Enabled = false;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 將舊版登錄檔設定移轉至新版
        /// </summary>
        private void PerformMigration(bool aIsAutoMigrateFromUpgratedVeresion)
        {
            // The progress panel is brought on top before the registry work starts and is never
            // sent back here. The form stays on this page until it closes.
            panProgress.BringToFront();
            string strAddString = string.Empty;
            TMigrationSupportedVersion oldVersionEnum = TMigrationSupportedVersion.QSOO750;
            TMigrationSupportedVersion newVersionEnum = TMigrationSupportedVersion.QSOO752;

            // strAddString is the version-specific subkey and folder name for the selected
            // release. oldVersionEnum and newVersionEnum bound the mapping done by
            // RegistryMigration.
            strAddString = ProductVersionsInfo.ConvertVersionStringToSpecifiedVerseionString(SelectedProduct.strVersion);
            oldVersionEnum = ProductVersionsInfo.ConvertVersionStringToTMigrationSupportedVersion(SelectedProduct.strVersion);
            newVersionEnum = TParaComm.GetProductVersionEnum(TCommon.GetTinyProductVersion());
            RegistryKey oldRegHKCU = TParaComm.Instance.RegHKLMQuestSQLOptimizerBetaRoot;
            oldRegHKCU = null;
            List<TMigrateRegistry.ListOfRegValue> regValueList = new List<TMigrateRegistry.ListOfRegValue>();

            ApplicationType appType = ApplicationType.DesktopProd;
            // Picks the application type used by GetTargetApplicationData and asks TParaBase to
            // locate the key for that edition. Its return value is unused, and the call runs
            // before TParaBase.LocatedRegHKCUQuestSQLOptimizer is read below. An edition outside
            // these three cases keeps DesktopProd and locates no key.
            switch (SelectedProduct.peEdition)
            {
                case TProductEdition.Beta:
                    TParaBase.GetLocatedRegKey("Quest SQL Optimizer for Oracle Beta");
                    appType = ApplicationType.DesktopBeta;
                    break;
                case TProductEdition.Production:
                    TParaBase.GetLocatedRegKey("Quest SQL Optimizer for Oracle");
                    appType = ApplicationType.DesktopProd;
                    break;
                case TProductEdition.Trial:
                    TParaBase.GetLocatedRegKey("Quest SQL Optimizer for Oracle Trial");
                    appType = ApplicationType.DesktopTrial;
                    break;
            }

            // Releases at or below QSOO741 keep settings under a fixed Preferences subkey. Later
            // ones use a subkey named by strAddString.
            if (oldVersionEnum <= TMigrationSupportedVersion.QSOO741)
			{
                oldRegHKCU = TParaBase.LocatedRegHKCUQuestSQLOptimizer.OpenSubKey("Preferences");
			}
			else
			{
                oldRegHKCU = TParaBase.LocatedRegHKCUQuestSQLOptimizer.OpenSubKey(strAddString);
			}

            // If the subkey does not exist, nothing is read or migrated and the method simply
            // returns.
            if (oldRegHKCU != null)
            {
                // Fills regValueList with the values found under the old key, which becomes the
                // input RegInfo tagged with oldVersionEnum.
                TReadRegistry.ReadRegistryTree(oldRegHKCU, ref regValueList);
                if (regValueList != null)
                {
                    TMigrateRegistry.RegInfo oldRegInfo = new TMigrateRegistry.RegInfo();
                    oldRegInfo.RegValueList = regValueList;
                    oldRegInfo.RegVersion = oldVersionEnum;

                    TMigrateRegistry aMigrateRegistry = new TMigrateRegistry();
                    TMigrateRegistry.RegInfo regInfo = new TMigrateRegistry.RegInfo();
                    string appPath = string.Empty;

                    // Target folder: no version subfolder up to QSOO741, and a version subfolder
                    // up to QSOO8161. Later versions use the folder recorded under
                    // Preferences\Common\"Application data directory", given a trailing slash,
                    // and fall back to the version subfolder when that value is absent or empty.
                    if (oldVersionEnum <= TMigrationSupportedVersion.QSOO741)
                    {
                        appPath = TCommon.GetTargetApplicationData("", appType);
                    }
                    else if (oldVersionEnum <= TMigrationSupportedVersion.QSOO8161)
                    {
                        appPath = TCommon.GetTargetApplicationData(strAddString, appType);
                    }
                    else
                    {
                        RegistryKey rgCommon = oldRegHKCU.OpenSubKey(TParaBase.cPreferences + @"\" + TParaComm.COMMON);

                        if (rgCommon != null && !string.IsNullOrEmpty(Convert.ToString(rgCommon.GetValue("Application data directory"))))
                        {
                            // A recorded directory of "D:\Data" becomes "D:\Data" plus a trailing
                            // slash through FillMissingEndingSlash, so later path joins are not
                            // glued to the folder name.
                            appPath = rgCommon.GetValue("Application data directory").ToString();
                            TParaComm.FillMissingEndingSlash(ref appPath);
                        }
                        else
                        {
                            appPath = TCommon.GetTargetApplicationData(strAddString, appType);
                        }
                    }

                    //oldVersionList內的資料已經分類好了，現在只需要進行比較即可
                    regInfo = aMigrateRegistry.RegistryMigration(oldRegInfo, newVersionEnum, appPath);

                    // Writing starts only when the mapping produced at least one value. The form
                    // is passed along so the callee can reach its public fields: lblFrom,
                    // lblFromPath, lblTo, lblToPath, lblMainProgress and bar.
                    if ((regInfo != null) && regInfo.RegValueList.Count > 0)
                    {
                        TParaComm.MigrateRegistryValues(regInfo, oldRegHKCU, oldVersionEnum, appPath, this, aIsAutoMigrateFromUpgratedVeresion);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the folder path labels in step with the selected list item through the shared
        /// index into aryInstallFolder. With no selection or no paths, both labels are hidden.
        /// </summary>
        private void lbInstalledProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (aryInstallFolder.Count > 0 && lbInstalledProduct.SelectedIndex >= 0)
            {
                labFolderPath.Text = (string)aryInstallFolder[lbInstalledProduct.SelectedIndex];
                labFolder.Visible = labFolderPath.Text.Trim() != string.Empty;
                labFolderPath.Visible = labFolderPath.Text.Trim() != string.Empty;
            }
            else
            {
                labFolder.Visible = false;
                labFolderPath.Visible = false;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void radNotCopyFile_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        /// <summary>
        /// Central refresh run by every checkbox and radio handler and by btnOk_Click. First-page
        /// controls follow radCopyFile, and the OK caption reads Next when another page will
        /// follow.
        /// </summary>
        private void UpdateUIEnable()
        {
            labFolder.Enabled = radCopyFile.Checked;
            labFolderPath.Enabled = radCopyFile.Checked;
            lbInstalledProduct.Enabled = radCopyFile.Checked;
            labDefault.Enabled = radCopyFile.Checked;
            btnOk.Text = radCopyFile.Checked ? rsOracleCommon.Next : rsOracleCommon.OK;

            TMigrationSupportedVersion migratingFromVer = TParaComm.GetProductVersionEnum(this.FSelectedProduct.strVersion);
            // For QSOO741 and older, settings cannot be migrated, so the box is forced off. If
            // that unchecks it, its handler calls this method again, which then finds it already
            // unchecked.
            if (migratingFromVer <= TMigrationSupportedVersion.QSOO741)
            {
                chkSettings.Enabled = false;
                chkSettings.Checked = false;
                chkSQLab.Enabled = chkUIA.Enabled = chkAnalyzer.Enabled = chkScanner.Enabled = chkQueue.Enabled = chkInspector.Enabled = chkFiles.Checked;
                // Requires Files plus at least one category. For example, Files with only UIA
                // checked enables Confirm, while UIA alone with Files unchecked does not.
                btnConfirmMigrate.Enabled = chkFiles.Checked && (chkInspector.Checked || chkQueue.Checked || chkScanner.Checked || chkSettings.Checked || chkSQLab.Checked || chkUIA.Checked || chkAnalyzer.Checked);
            }
            else
            {
                chkSettings.Enabled = true;
                // Category boxes are usable only while Files is checked. Their own checked state
                // is kept when Files is cleared.
                chkSQLab.Enabled = chkUIA.Enabled = chkAnalyzer.Enabled = chkScanner.Enabled = chkQueue.Enabled = chkInspector.Enabled = chkFiles.Checked;
                // Settings alone is enough here. Otherwise the same Files-plus-a-category rule
                // applies.
                btnConfirmMigrate.Enabled = chkSettings.Checked || (chkFiles.Checked && (chkInspector.Checked || chkQueue.Checked || chkScanner.Checked || chkSettings.Checked || chkSQLab.Checked || chkUIA.Checked || chkAnalyzer.Checked));
            }
        }

        /// <summary>
        /// 是否需要將舊版設定匯入新版
        /// </summary>
        public bool IsMigrationNeeded
        {
            get
            {
                // True when the copy radio is chosen. Both OK and Confirm use it to decide whether
                // migration happens.
                return this.radCopyFile.Checked;
            }
        }

        /// <summary>
        /// 是否需要將舊版Settings匯入新版
        /// </summary>
        public bool IsMigrateSettingsNeeded
        {
            get
            {
                // Independent of the Files box, unlike the category properties below.
                return this.chkSettings.Checked;
            }
        }
        /// <summary>
        /// 是否需要將 SqlLab 檔案匯入新版
        /// </summary>
        public bool IsMigrateOptimizeSQLFilesNeeded
        {
            get
            {
                // Each category property needs both the Files box and its own box, so a checked
                // category under an unchecked Files box reports false.
                return this.chkFiles.Checked && this.chkSQLab.Checked;
            }
        }
        /// <summary>
        /// 是否需要將UIA檔案匯入新版
        /// </summary>
        public bool IsMigrateUIAFilesNeeded
        {
            get
            {
                return this.chkFiles.Checked && this.chkUIA.Checked;
            }
        }
        /// <summary>
        /// 是否需要將Scanner檔案匯入新版
        /// </summary>
        public bool IsMigrateScanSQLFilesNeeded
        {
            get
            {
                return this.chkFiles.Checked && this.chkScanner.Checked;
            }
        }
        /// <summary>
        /// 是否需要將 Inspector 檔案匯入新版
        /// </summary>
        public bool IsMigrateInspectSGAFilesNeeded
        {
            get
            {
                return this.chkFiles.Checked && this.chkInspector.Checked;
            }
        }
        /// <summary>
        /// 是否需要將 Analyzer 檔案匯入新版
        /// </summary>
        public bool IsMigrateAnalyzeImpactFilesNeeded
        {
            get
            {
                return this.chkFiles.Checked && this.chkAnalyzer.Checked;
            }
        }
        /// <summary>
        /// 是否需要將SQLQueue檔案匯入新版
        /// </summary>
        public bool IsMigrateBatchOptimizeSQLFilesNeeded
        {
            get
            {
                return this.chkFiles.Checked && this.chkQueue.Checked;
            }
        }

        /// <summary>
        /// Returns to the selection page. The checkbox states are kept for the next time OK is
        /// clicked.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            panSelectMigrateType.SendToBack();
            panSelect.BringToFront();
            panSelect.Enabled = true;
            panSelectMigrateType.Enabled = false;
        }

        private void btnConfirmMigrate_Click(object sender, EventArgs e)
        {
            // Repeats the selection refresh from btnOk_Click, so the product migrated is the one
            // selected now.
            if (lbInstalledProduct.SelectedIndex >= 0)          //如果沒有按Cancel，則回傳所選擇的結果
            {
                intSelectedIndex = lbInstalledProduct.SelectedIndex;
                if (FSelectedProduct.strProductID != string.Empty)
                {
                    FSelectedProduct = FProductInfo.ElementAt(lbInstalledProduct.SelectedIndex);
                }
            }
            if (this.IsMigrationNeeded && this.SelectedProduct.strProductID != string.Empty)
            {
                // Locks the selection page so the choice cannot change while PerformMigration runs
                // on this thread.
                lbInstalledProduct.Enabled = false;
                labDefault.Enabled = false;
                labFolder.Enabled = false;
                labFolderPath.Enabled = false;
                grpMigration.Enabled = false;
                btnOk.Enabled = false;
                this.PerformMigration(false);
            }
            // Set whether or not migration ran, so the closing path is the same for both outcomes.
            TParaComm.Instance.AskMigrate = false;
            btnConfirmMigrate.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkSettings_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkFiles_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkSQLab_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkUIA_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkAnalyzer_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkQueue_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkScanner_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }

        private void chkInspector_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIEnable();
        }
    }
}
