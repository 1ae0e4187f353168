using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    public class ProductVersionsInfo
    {
        #region Fields


        public ProductInfoRec CurrentProductInfo;
        private List<ProductInfoRec> FProductInfo = new List<ProductInfoRec>();
        #endregion

        #region Methods
        /// <summary>
        /// Read information from Registry about installed old versions of Quest SQL Optimizer for Oracle.
        /// </summary>
        /// <param name="aExcludeCurrentVersion">
        /// False. Include current product version to the returned list. 
        /// True. Exclude the current product version to be in the returned list.</param>
        /// <param name="aExcludeFutureVersion">
        /// False. Include versions that cannot be recognized to the returned list.
        /// True. Exclude versions that cannot be recognized from the returned list.</param>
        /// <returns>
        /// returned value = number of old products installed in the system.
        /// </returns>
        /// <remarks>
        /// This function reads registry structures about old product and fills up <see cref="ProductVersionInfo">ProductVersionInfo</see> data.
        /// <para>Read all installed version information if there's any</para> 
        /// <para>Load full list of the product versoin information. To get the product versoin information from list, please refer to <see cref="ProductVersionInfo"> ProductVersionInfo</see>.</para>
        /// </remarks>
        /// <example><code>
        /// int anyOldProduct = ProductVersionInfo.ReadOldProductRegistry(true, true);
        /// if( anyOldProduct > 0)
        /// {
        ///     foreach(ProductInfoRec item in ProductVersionInfo.ProductVersionInfo)
        ///     {
        ///         string aProductVersoin = item.strVersion;   
        ///     }
        /// }
        /// </code></example>
        public int ReadOldProductRegistry(bool aExcludeCurrentVersion, bool aExcludeFutureVersion)
        {
            // Clearing first makes each call rebuild the list from scratch, so entries from an
            // earlier read never linger.
            FProductInfo.Clear();

            // The six roots are read in a fixed order, 32-bit view before 64-bit and Production,
            // Trial, Beta within each. Because duplicates are dropped on arrival, the first view
            // that holds a build is the one whose record is kept.
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerRoot_32BitView, TProductEdition.Production, aExcludeCurrentVersion, aExcludeFutureVersion);
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerTrialRoot_32BitView, TProductEdition.Trial, aExcludeCurrentVersion, aExcludeFutureVersion);
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerBetaRoot_32BitView, TProductEdition.Beta, aExcludeCurrentVersion, aExcludeFutureVersion);
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerRoot_64BitView, TProductEdition.Production, aExcludeCurrentVersion, aExcludeFutureVersion);
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerTrialRoot_64BitView, TProductEdition.Trial, aExcludeCurrentVersion, aExcludeFutureVersion);
            ReadOldVersionParameter(TParaComm.Instance.RegHKLMQuestSQLOptimizerBetaRoot_64BitView, TProductEdition.Beta, aExcludeCurrentVersion, aExcludeFutureVersion);

            // The count covers every view and edition together, after duplicates are removed.
            return FProductInfo.Count;

        }


        /// <summary>
        /// Get <see cref="ProductInfoRec">ProductInfoRec</see> type list about old versions of Quest SQL Optimizer for Oracle
        /// </summary>
        /// <returns>
        /// List of <see cref="ProductInfoRec">old production product information.</see>
        /// </returns>
        /// <remarks>
        /// This function provides the information gathered by <see cref="ReadOldProductRegistry">ReadOldProductRegistry</see> function.
        /// <para>If ReadOldProductRegistry is not called, this information could be empty or no updated or incorrect.</para>
        /// </remarks>
        /// <example><code>
        /// int anyOldProduct = ProductVersionInfo.ReadOldProductRegistry(true, true);
        /// if( anyOldProduct > 0)
        /// {
        ///     foreach(ProductInfoRec item in ProductVersionInfo.ProductVersionInfo)
        ///     {
        ///         string aProductVersoin = item.strVersion;   
        ///     }
        /// }
        /// </code></example>
        public List<ProductInfoRec> ProductVersionInfo
        {
            // This returns the live list, not a copy. Any later call to ReadOldProductRegistry
            // clears and refills the same instance a caller may still be holding.
            get
            {
                return FProductInfo;
            }
        }



        /// <summary>
        /// Read and parse registry structure under a folder which has different versions of old product information.
        /// </summary>
        /// <param name="Reg">
        /// System.Microsoft.Win32.RegistryKey object to be used to gather information under folder. 
        /// For example at Windows XP, 
        /// Please pass MachineSoftware\\Quest Software\\SQL Optimizer for Oracle to get regular release information.
        /// In the same machine, Please pass  MachineSoftware\\Quest Software\\SQL Optimizer for Oracle Trial to get Trial release information
        ///  Or In the same machine, Please pass  MachineSoftware\\Quest Software\\SQL Optimizer for Oracle Beta to get Beta release information
        /// </param>
        /// <param name="aEdition">
        /// <see cref="TProductEdition">TProductEdition</see> value. to be applied to ProducInfoRec.
        /// This could be Production, Trial or Beta.
        /// </param>
        /// <param name="aExcludeCurrentVersion">
        /// False. Include current product version to the returned list. 
        /// True. Exclude the current product version to be in the returned list.
        /// </param>
        /// <param name="aExcludeFutureVersion">
        /// False. Include versions that cannot be recognized to the returned list.
        /// True. Exclude versions that cannot be recognized from the returned list.
        /// </param>
        private void ReadOldVersionParameter(RegistryKey Reg, TProductEdition aEdition, bool aExcludeCurrentVersion, bool aExcludeFutureVersion)
        {
            // The running build's version and edition are worked out once per call. Each subkey
            // found is compared against them to sort it into older, current or unknown.
            TMigrationSupportedVersion regVersion = TParaComm.GetProductVersionEnum(TCommon.GetTinyProductVersion());
            TProductEdition regProdEdit = TParaComm.GetProductEditionEnum(TCommon.GetApplicationType());
            // A null root means that edition or view is not installed. It adds nothing and leaves
            // CurrentProductInfo untouched.
            if (Reg != null)
            {
                string aProductVersion = string.Empty;
                ProductInfoRec aProductInfo;
                aProductInfo = default(ProductInfoRec);
                aProductInfo.strProductID = string.Empty;
                aProductInfo.strProductName = string.Empty;
                aProductInfo.strInstallPath = string.Empty;
                aProductInfo.strVersion = string.Empty;
                aProductInfo.strBuildNumber = string.Empty;
                // The last path segment of the root key becomes the ID prefix. For "...\SQL
                // Optimizer for Oracle Trial" this yields "SQL Optimizer for Oracle Trial".
                int pos = Reg.Name.LastIndexOf(Path.DirectorySeparatorChar) + 1;
                aProductVersion = Reg.Name.Substring(pos, Reg.Name.Length - pos);

                // "Product Version" is preferred, and "Version" is the fallback. Whitespace-only
                // values count as absent.
                if (TParaBase.GetKeyStringValue(Reg, "Product Version") != null && TParaBase.GetKeyStringValue(Reg, "Product Version").Trim() != string.Empty)
                {
                    aProductInfo.strVersion = TParaBase.GetKeyStringValue(Reg, "Product Version");
                }
                else if (TParaBase.GetKeyStringValue(Reg, "Version") != null && TParaBase.GetKeyStringValue(Reg, "Version").Trim() != string.Empty)
                {                 
                    aProductInfo.strVersion = TParaBase.GetKeyStringValue(Reg, "Version");
                }

                // A version stored directly on the root is listed as it is, without the older,
                // current or future test that subkeys go through.
                if (!aProductInfo.strVersion.Equals(string.Empty))
                {
                    aProductInfo.strProductID = aProductVersion;
                    aProductInfo.strProductName = TParaBase.GetKeyStringValue(Reg, "Product");
                    aProductInfo.peEdition = aEdition;
                    aProductInfo.strInstallPath = TParaBase.GetKeyStringValue(Reg, "Application Path");
                    aProductInfo.strBuildNumber = TParaBase.GetKeyStringValue(Reg, "Build Number");

                    if (!IsSameBuildAlreadyAdded(aProductInfo))
                        FProductInfo.Add(aProductInfo);
                }

                string[] products = Reg.GetSubKeyNames();
                foreach (string aHKLMVersionKey in products)
                {
                    using (RegistryKey VersionReg = Reg.OpenSubKey(aHKLMVersionKey))
                    {
                        // This reuses the same struct as the root entry. Fields not overwritten
                        // below still hold the values from the previous key.
                        aProductInfo.strVersion = TParaBase.GetKeyStringValue(VersionReg, "Product Version");
                        if (VersionReg != null)
                        {
                            TMigrationSupportedVersion currentVersion = TParaComm.GetProductVersionEnum(aProductInfo.strVersion);
                            // A subkey without "Product Version" is skipped. Only that value is
                            // read here; there is no fallback to "Version".
                            if (!string.IsNullOrEmpty(aProductInfo.strVersion))
                            {
                                aProductInfo.strProductID = aProductVersion + System.IO.Path.DirectorySeparatorChar + aHKLMVersionKey;
                                aProductInfo.strProductName = TParaBase.GetKeyStringValue(VersionReg, "Product");
                                aProductInfo.peEdition = aEdition;
                                aProductInfo.strInstallPath = TParaBase.GetKeyStringValue(VersionReg, "Application Path");
                                aProductInfo.strBuildNumber = TParaBase.GetKeyStringValue(VersionReg, "Build Number");

                                // An entry is listed in three cases: its version is older than the
                                // running one; it is the same version but a different edition; or
                                // its version string maps to None and unknown versions are
                                // allowed.
                                if ((regVersion > currentVersion) || (regVersion == currentVersion && aProductInfo.peEdition != regProdEdit) || (currentVersion == TMigrationSupportedVersion.None && !aExcludeFutureVersion))
                                {
                                    if (!IsSameBuildAlreadyAdded(aProductInfo))
                                        FProductInfo.Add(aProductInfo);
                                }
                                else if (regVersion == currentVersion && aProductInfo.peEdition == regProdEdit)
                                {
                                    CurrentProductInfo.strUpgradedFromVersion = TParaBase.GetKeyStringValue(VersionReg, "Last Upgraded Version");
                                    CurrentProductInfo.strProductID = aProductVersion + System.IO.Path.DirectorySeparatorChar + aHKLMVersionKey;
                                    CurrentProductInfo.strProductName = TParaBase.GetKeyStringValue(VersionReg, "Product");
                                    CurrentProductInfo.peEdition = aEdition;
                                    CurrentProductInfo.strInstallPath = TParaBase.GetKeyStringValue(VersionReg, "Application Path");
                                    CurrentProductInfo.strBuildNumber = TParaBase.GetKeyStringValue(VersionReg, "Build Number");
                                    CurrentProductInfo.strVersion = TParaBase.GetKeyStringValue(VersionReg, "Product Version");

                                    // With aExcludeCurrentVersion false, the current install is
                                    // both recorded and listed.
                                    if (!aExcludeCurrentVersion)
                                    {
                                        if (!IsSameBuildAlreadyAdded(aProductInfo))
                                            FProductInfo.Add(aProductInfo);
                                    }
                                }
                            }
                        }
                    } //end using
                }
            }
        }
        #endregion


        /// <summary>
        /// Two entries count as the same build when ID, name, edition, path and build number all
        /// match. strVersion is not compared.
        /// </summary>
        private Boolean IsSameBuildAlreadyAdded(ProductInfoRec aProductInfo)
        {
            Boolean abl = false;
            if (FProductInfo != null && FProductInfo.Count > 0)
            {
                foreach (ProductInfoRec item in FProductInfo.ToList())
                {
                    if (item.strProductID == aProductInfo.strProductID
                        && item.strProductName == aProductInfo.strProductName
                        && item.peEdition == aProductInfo.peEdition
                        && item.strInstallPath == aProductInfo.strInstallPath
                        && item.strBuildNumber == aProductInfo.strBuildNumber
                        )
                    {
                        abl = true;
                        break;
                    }
                }
            }
            return abl;
        }

        /// <summary>
        /// Only "7.5.0" is rewritten, shortened to "7.5". Every other string, including null, comes
        /// back unchanged.
        /// </summary>
        public static String ConvertVersionStringToSpecifiedVerseionString(String aProductVersoinString)
        {
            String strVersion = String.Empty;
            if (aProductVersoinString == "7.5" || aProductVersoinString == "7.5.0")
            {
                strVersion = "7.5";
            }
            else
            {
                strVersion = aProductVersoinString;
            }

            return strVersion;
        }
        /// <summary>
        /// Internal function that converts version string of the product into internal enumerated type.
        /// </summary>
        /// <param name="aProductVersoinString">Version string of the product</param>
        /// <returns>Internal enumerated type of <see cref="TMigrationSupportedVersion"> TMigrationSupportedVersion</see></returns>
        /// <remarks>TMigrationSupportedVersion.None is defined when the function cannot convert string into proper value.</remarks>
        public static TMigrationSupportedVersion ConvertVersionStringToTMigrationSupportedVersion(String aProductVersoinString)
        {
            TMigrationSupportedVersion aVersion = TMigrationSupportedVersion.None;
            if (aProductVersoinString != null)
            {
                // Only exact strings match, so "7.4" and "7.4.0" are both accepted but "7.1",
                // "8.0" or strings with spaces return None.
                switch (aProductVersoinString)
                {
                    case "7.0":
                        aVersion = TMigrationSupportedVersion.QSOO700;
                        break;
                    case "7.2":
                        aVersion = TMigrationSupportedVersion.QSOO720;
                        break;
                    case "7.3":
                        aVersion = TMigrationSupportedVersion.QSOO730;
                        break;
                    case "7.4":
                    case "7.4.0":
                        aVersion = TMigrationSupportedVersion.QSOO740;
                        break;
                    case "7.4.1":
                        aVersion = TMigrationSupportedVersion.QSOO741;
                        break;
                    case "7.5":
                    case "7.5.0":
                        aVersion = TMigrationSupportedVersion.QSOO750;
                        break;
                    case "7.5.1":
                        aVersion = TMigrationSupportedVersion.QSOO751;
                        break;
                    case "7.5.2":
                        aVersion = TMigrationSupportedVersion.QSOO752;
                        break;
                    case "7.5.3":
                        aVersion = TMigrationSupportedVersion.QSOO753;
                        break;
                    case "8.0.0":
                        aVersion = TMigrationSupportedVersion.QSOO800;
                        break;
                    case "8.5.0":
                        aVersion = TMigrationSupportedVersion.QSOO850;
                        break;
                    case "8.6.0":
                        aVersion = TMigrationSupportedVersion.QSOO860;
                        break;
                    case "8.7.0":
                        aVersion = TMigrationSupportedVersion.QSOO870;
                        break;
                    case "8.7.1":
                        aVersion = TMigrationSupportedVersion.QSOO871;
                        break;
                    case "8.8.0":
                        aVersion = TMigrationSupportedVersion.QSOO880;
                        break;
                    case "8.8.1":
                        aVersion = TMigrationSupportedVersion.QSOO881;
                        break;
                    case "8.9.0":
                        aVersion = TMigrationSupportedVersion.QSOO890;
                        break;
                    case "8.9.1":
                        aVersion = TMigrationSupportedVersion.QSOO891;
                        break;
                    case "9.0.0":
                        aVersion = TMigrationSupportedVersion.QSOO900;
                        break;
                    case "9.1.0":
                        aVersion = TMigrationSupportedVersion.QSOO910;
                        break;
                    case "9.2.0":
                        aVersion = TMigrationSupportedVersion.QSOO920;
                        break;
                    case "9.2.1":
                        aVersion = TMigrationSupportedVersion.QSOO921;
                        break;
                    case "9.2.2":
                        aVersion = TMigrationSupportedVersion.QSOO922;
                        break;
                    case "9.2.3":
                        aVersion = TMigrationSupportedVersion.QSOO923;
                        break;
                    case "9.3.0":
                        aVersion = TMigrationSupportedVersion.QSOO930;
                        break;
                    case "9.3.1":
                        aVersion = TMigrationSupportedVersion.QSOO931;
                        break;
                    case "9.3.2":
                        aVersion = TMigrationSupportedVersion.QSOO932;
                        break;
                    case "9.3.3":
                        aVersion = TMigrationSupportedVersion.QSOO933;
                        break;
                    case "9.3.4":
                        aVersion = TMigrationSupportedVersion.QSOO934;
                        break;
                }
            }

            return aVersion;
        }


    }

}
