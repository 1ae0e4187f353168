/*
 * Carries stored settings from an older product version forward to a target version by applying a
 * chain of per-version rule sets. Each rule set is an XML resource that LoadRegRuleInfo parses
 * into rules holding an old key, a new key, a default value, a rule type and a migration kind.
 * RegistryMigration walks the versions one step at a time from the source up to the target. At
 * each step it looks every rule's old key up in the previous step's values and builds a new value
 * list that feeds the next step. Finally AddRootPathToTargetPath prefixes each resulting key with
 * the settings root or a profile path.
 */
using System;
using System.IO;
using System.Resources;
using System.Xml;
using System.Collections.Generic;

using Microsoft.Win32;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Preferences;

using Devart.Data.Oracle;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    public class TMigrateRegistry
    {
        /// <summary>
        /// Kind of item a rule moves: values found by exact key or by key-segment substring,
        /// per-module data folders, and layout or connection-pool entries. StrToMigrationType maps
        /// the XML type attribute onto these names.
        /// </summary>
        public enum TMigrationType
        {
            None,
            Registry,
            ParentRegistry,
            DataFile_Scanner,
            DataFile_Inspector,
            DataFile_Lab,
            DataFile_BatchOptimizer,
            DataFile_Analyzer,
            DataFile_UIA,
            LayoutFile,
            ConnPoolFile,
            ExplainPlanLayoutFile
        }
        /// <summary>
        /// How a matched old value becomes the new one. A name that StrToRegistryMigationRule does
        /// not list, such as CopyLastLatestOnlyIfFileExisted, is parsed as None, and
        /// RegistryMigration handles None through its default branch with the new default value.
        /// </summary>
        public enum TRegistryMigationRule
        {
            None,
            CopyValue,
            ReverseBool,            
            ChangeValue,
            UseNewVersionDefaultValue,
            NoMigrationNeeded,
            CopyLastLatestOnlyIfFileExisted,
            CopyDataFileOnlyIfFileExisted,
            CopyValueIfSameMajorMinorVersion,            
            Custom
        }
        /// <summary>
        /// Rule resource names indexed by the integer value of TMigrationSupportedVersion;
        /// RegistryMigration loads the entries from just above the starting index up to the target
        /// index. Index 0 is empty, so LoadRegRuleInfo returns null for it and the migration
        /// returns null.
        /// </summary>
        private string[] RegResourceXMLList = { String.Empty, "Reg720", "Reg730", "Reg740", "Reg741", "Reg750"
                                                , "Reg751", "Reg752", "Reg753", "Reg800", "Reg850", "Reg860"
                                                , "Reg870", "Reg871", "Reg880", "Reg881", "Reg890", "Reg891"
                                                , "Reg900", "Reg910", "Reg920", "Reg921", "Reg922", "Reg923"
                                                , "Reg930", "Reg931", "Reg932", "Reg933", "Reg934"};
        /// <summary>
        /// One parsed rule. OldRegistryKey and NewRegistryKey hold the path segments with the value
        /// name as the last element. OldRegistryValue and NewRegistryValue are not read from XML;
        /// they are filled in while RegistryMigration runs.
        /// </summary>
        public class RegistryRule
        {
            public string[] OldRegistryKey = new string[0];
            public string OldRegistryValue;
            public string DefRegistryValue;
            public string[] NewRegistryKey = new string[0];
            public string NewRegistryValue;
            public TRegistryMigationRule RegistryRuleType;
            public TMigrationType MigrationType;
            public string[] Rule_Arguments = new string[0];
        }

        /// <summary>
        /// All rules of one version's resource, with the version taken from the qso_version
        /// attribute.
        /// </summary>
        public class RegRuleInfo
        {
            public TMigrationSupportedVersion RegVersion;            
            public List < RegistryRule > RegRuleList;
        }

        /// <summary>
        /// One stored setting: key segments with the value name last, its value and its migration
        /// kind. Between migration steps these are the entries that the next step's old keys are
        /// searched in.
        /// </summary>
        public class ListOfRegValue
        {
            public string[] aRegistryKey = new string[0];
            public string aRegistryValue;
            public TMigrationType MigrationType;
        }
        /// <summary>
        /// A version's whole set of values; both the input and the result of RegistryMigration.
        /// </summary>
        public class RegInfo
        {
            public TMigrationSupportedVersion RegVersion;
            public List < ListOfRegValue > RegValueList;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with the enum member names; any other string, or null,
        /// gives None.
        /// </summary>
        public TMigrationType StrToMigrationType ( string aValue )
        {
            if ( aValue == TMigrationType.None.ToString () )
                return TMigrationType.None;
            else if ( aValue == TMigrationType.Registry.ToString () )
                return TMigrationType.Registry;
            else if ( aValue == TMigrationType.ParentRegistry.ToString () )
                return TMigrationType.ParentRegistry;
            else if ( aValue == TMigrationType.DataFile_Analyzer.ToString () )
                return TMigrationType.DataFile_Analyzer;
            else if ( aValue == TMigrationType.DataFile_UIA.ToString () )
                return TMigrationType.DataFile_UIA;
            else if ( aValue == TMigrationType.DataFile_BatchOptimizer.ToString () )
                return TMigrationType.DataFile_BatchOptimizer;
            else if ( aValue == TMigrationType.DataFile_Inspector.ToString () )
                return TMigrationType.DataFile_Inspector;
            else if ( aValue == TMigrationType.DataFile_Lab.ToString () )
                return TMigrationType.DataFile_Lab;
            else if ( aValue == TMigrationType.DataFile_Scanner.ToString () )
                return TMigrationType.DataFile_Scanner;
            else if ( aValue == TMigrationType.LayoutFile.ToString () )
                return TMigrationType.LayoutFile;
            else if ( aValue == TMigrationType.ConnPoolFile.ToString () )
                return TMigrationType.ConnPoolFile;
            else if ( aValue == TMigrationType.ExplainPlanLayoutFile.ToString () )
                return TMigrationType.ExplainPlanLayoutFile;
            else
                return TMigrationType.None;
        }

        /// <summary>
        /// Exact, case-sensitive comparison with the enum member names; an unlisted or null name
        /// yields None.
        /// </summary>
        public TRegistryMigationRule StrToRegistryMigationRule ( string aValue )
        {
            if ( aValue == TRegistryMigationRule.CopyValue.ToString () )
                return TRegistryMigationRule.CopyValue;
            else if ( aValue == TRegistryMigationRule.Custom.ToString () )
                return TRegistryMigationRule.Custom;
            else if ( aValue == TRegistryMigationRule.CopyValueIfSameMajorMinorVersion.ToString () )
                return TRegistryMigationRule.CopyValueIfSameMajorMinorVersion;
            else if ( aValue == TRegistryMigationRule.UseNewVersionDefaultValue.ToString () )
                return TRegistryMigationRule.UseNewVersionDefaultValue;
            else if ( aValue == TRegistryMigationRule.ReverseBool.ToString () )
                return TRegistryMigationRule.ReverseBool;
            else if ( aValue == TRegistryMigationRule.ChangeValue.ToString () )
                return TRegistryMigationRule.ChangeValue;
            else if ( aValue == TRegistryMigationRule.CopyDataFileOnlyIfFileExisted.ToString () )
                return TRegistryMigationRule.CopyDataFileOnlyIfFileExisted;
            else if ( aValue == TRegistryMigationRule.NoMigrationNeeded.ToString () )
                return TRegistryMigationRule.NoMigrationNeeded;
            else
                return TRegistryMigationRule.None;
        }

        /// <summary>
        /// Whole-key equality: same number of segments, and each segment equal ignoring case.
        /// Example: {Options, Font} matches {OPTIONS, font} but not {Options}.
        /// </summary>
        private bool MatchedRegKey ( string [] aKey1, string [] aKey2 )
        {
            if ( aKey1.Length != aKey2.Length )
                return false;
            for ( int i = 0; i <= aKey1.Length - 1; i ++ )
            {
                if ( aKey1 [i].ToUpper () != aKey2 [i].ToUpper () )
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True as soon as any segment of aKey1 contains the matching segment of aKey2 as a
        /// substring, ignoring case as MatchedRegKey does. Empty segments on either side are
        /// skipped. Only segment positions present in both keys are compared.
        /// </summary>
        private bool MatchedRegKeyPrefix ( string [] aKey1, string [] aKey2 )
        {
            // Example: with aKey1 {General Settings, Size} and aKey2 {Settings, X}, the first pair
            // already matches, so the result is true without the later segments being looked at.
            for ( int i = 0; i <= aKey1.Length - 1 && i <= aKey2.Length - 1; i ++ )
            {
                if ( aKey2 [i] != string.Empty )
                {
                    if ( aKey1 [i] != string.Empty )
                    {
                        if ( aKey1 [i].ToUpper ().Contains ( aKey2 [i].ToUpper () ) )
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Index of the first stored value whose key matches aKey by segment substring, or -1. Used
        /// for ParentRegistry rules, so when several values match, the earliest in the list wins.
        /// </summary>
        private int SearchRegInfoByKeyPrefix ( RegInfo aRegInfo, string [] aKey )
        {
            for ( int i = 0; i <= aRegInfo.RegValueList.Count - 1; i ++ )
            {
                if ( MatchedRegKeyPrefix ( aRegInfo.RegValueList [i].aRegistryKey, aKey ) )
                    return i;
            }
            return - 1;
        }
        /// <summary>
        /// Index of the first stored value whose whole key equals aKey ignoring case, or -1; used
        /// for Registry rules and data-file rules.
        /// </summary>
        private int SearchRegInfoByKey ( RegInfo aRegInfo, string [] aKey )
        {
            for ( int i = 0; i <= aRegInfo.RegValueList.Count - 1; i ++ )
            {
                if ( MatchedRegKey ( aRegInfo.RegValueList [i].aRegistryKey, aKey ) )
                    return i;
            }
            return - 1;
        }

        /// <summary>
        /// Flips a boolean written as Y/N, YES/NO, T/F, TRUE/FALSE or 0/1 in the listed spellings,
        /// keeping their case; Yes becomes No and TRUE becomes FALSE. Any other text, including yes
        /// or true in lower case, comes back unchanged.
        /// </summary>
        private string ReverseBooleanStr ( string astrBol )
        {
            if ( astrBol == "Y" )
                return "N";
            if ( astrBol == "y" )
                return "n";
            if ( astrBol == "YES" )
                return "NO";
            if ( astrBol == "Yes" )
                return "No";
            if ( astrBol == "N" )
                return "Y";
            if ( astrBol == "n" )
                return "y";
            if ( astrBol == "NO" )
                return "YES";
            if (astrBol == "No")
                return "Yes";
            if (astrBol == "T")
                return "F";
            if (astrBol == "t")
                return "f";
            if (astrBol == "TRUE")
                return "FALSE";
            if (astrBol == "True")
                return "False";
            if (astrBol == "F")
                return "T";
            if (astrBol == "f")
                return "t";
            if (astrBol == "FALSE")
                return "TRUE";
            if (astrBol == "False")
                return "True";
            if (astrBol == "0")
                return "1";
            if (astrBol == "1")
                return "0";
            return astrBol;

        }
        /// <summary>
        /// Maps two old display names to module identifiers for ChangeValue rules; any other value
        /// passes through unchanged.
        /// </summary>
        private string ChangeRegValue ( string astrBol )
        {
            if ( astrBol == "Batch Optimize" )
                return "PM_BatchOptimizer";
            if ( astrBol == "Optimize SQL" )
                return "PM_SQLab";
            return astrBol;
        }

        /// <summary>
        /// Parses one version's rule resource with a forward-only reader, so element order inside
        /// each RegKey matters: MigrationType, then PreviousReg with Path items and RegName, then
        /// CurrentReg with Path items, RegName and RegDefValue, then Rule with optional Arguments.
        /// An empty name returns null, which ends the migration.
        /// </summary>
        private RegRuleInfo LoadRegRuleInfo ( string RegVersionName )
        {
            if ( RegVersionName == string.Empty )
                return null;

            // The resource is looked up by name, loaded through SecurityXmlDocument, then read
            // again from its InnerXml by a new XmlReader.
            object theObject = rcRegistryMigration.ResourceManager.GetObject ( RegVersionName );
            SecurityXmlDocument doc = new SecurityXmlDocument ();
            doc.LoadXml ( theObject.ToString () );
            RegRuleInfo aRegRuleInfo = new RegRuleInfo ();
            aRegRuleInfo.RegRuleList = new List < RegistryRule > ( 0 );
            using ( XmlReader reader = XmlReader.Create ( new StringReader ( doc.InnerXml ) ) )
            {
                TXMLOperator.gotoNode ( reader, "Registry" );
                aRegRuleInfo.RegVersion = TParaComm.GetProductVersionEnum ( reader.GetAttribute ( "qso_version" ) );
                // Each pass consumes one RegKey element and appends one rule; the loop ends when
                // no further RegKey is found or the reader reaches the end.
                while ( ! reader.EOF && TXMLOperator.gotoNode ( reader, "RegKey" ) )
                {
                    RegistryRule aRegistryRule = new RegistryRule ();
                    if ( TXMLOperator.gotoNode ( reader, "MigrationType" ) )
                        aRegistryRule.MigrationType = StrToMigrationType ( reader.GetAttribute ( "type" ) );
                    if ( TXMLOperator.gotoNode ( reader, "PreviousReg" ) )
                    {
                        // Steps inside PreviousReg. Consecutive Path elements become key segments
                        // in order and the RegName value is appended last, so path segments A and
                        // B with name C give {A, B, C}.
                        reader.Read ();
                        while ( ! reader.EOF && reader.Name == "Path" )
                        {
                            Array.Resize ( ref aRegistryRule.OldRegistryKey, aRegistryRule.OldRegistryKey.Length + 1 );
                            aRegistryRule.OldRegistryKey [aRegistryRule.OldRegistryKey.Length - 1] = TXMLOperator.readNodeValue ( reader );
                            reader.Read ();
                        }
                        TXMLOperator.gotoNode ( reader, "RegName" );
                        Array.Resize ( ref aRegistryRule.OldRegistryKey, aRegistryRule.OldRegistryKey.Length + 1 );
                        aRegistryRule.OldRegistryKey [aRegistryRule.OldRegistryKey.Length - 1] = TXMLOperator.readNodeValue ( reader );                        
                    }

                    // The new key is built the same way, followed by the default value that
                    // UseNewVersionDefaultValue and the default rule branch fall back to.
                    if ( TXMLOperator.gotoNode ( reader, "CurrentReg" ) )
                    {
                        reader.Read ();
                        while ( ! reader.EOF && reader.Name == "Path" )
                        {
                            Array.Resize ( ref aRegistryRule.NewRegistryKey, aRegistryRule.NewRegistryKey.Length + 1 );
                            aRegistryRule.NewRegistryKey [aRegistryRule.NewRegistryKey.Length - 1] = TXMLOperator.readNodeValue ( reader );
                            reader.Read ();
                        }
                        TXMLOperator.gotoNode ( reader, "RegName" );
                        Array.Resize ( ref aRegistryRule.NewRegistryKey, aRegistryRule.NewRegistryKey.Length + 1 );
                        aRegistryRule.NewRegistryKey [aRegistryRule.NewRegistryKey.Length - 1] = TXMLOperator.readNodeValue ( reader );
                        TXMLOperator.gotoNode ( reader, "RegDefValue" );
                        aRegistryRule.DefRegistryValue = TXMLOperator.readNodeValue ( reader );
                    }
                    // The rule type comes from the type attribute; the reader then moves one node
                    // on to see whether an Arguments list follows.
                    TXMLOperator.gotoNode ( reader, "Rule" );
                    aRegistryRule.RegistryRuleType = StrToRegistryMigationRule( reader.GetAttribute( "type" ) );
                    reader.Read ();
                    if ( reader.Name == "Arguments" )
                    {
                        reader.Read ();
                        // Argument values are collected into Rule_Arguments in document order.
                        while ( ! reader.EOF && reader.Name == "Argument" )
                        {
                            Array.Resize ( ref aRegistryRule.Rule_Arguments, aRegistryRule.Rule_Arguments.Length + 1 );
                            aRegistryRule.Rule_Arguments [aRegistryRule.Rule_Arguments.Length - 1] = TXMLOperator.readNodeValue ( reader );
                            reader.Read ();
                        }
                    }                   
                    aRegRuleInfo.RegRuleList.Add ( aRegistryRule );
                }
            }
            return aRegRuleInfo;
        }

        /// <summary>
        /// Makes keys absolute by prefixing only the first segment of each value's key. Layout,
        /// connection-pool and explain-plan layout entries get SourceProfilePath; every other entry
        /// gets the settings root name plus a backslash. The passed list's objects are changed in
        /// place, and the same RegInfo is returned.
        /// </summary>
        private RegInfo AddRootPathToTargetPath ( RegInfo aSourceRegInfo, string SourceProfilePath )
        {
            string RootPath = TParaBase.FRegHKCUQuestSQLOptimizer.Name + @"\";
            foreach ( var v in aSourceRegInfo.RegValueList )
            {
                // Entries with no segments are left alone, since there is no first segment to
                // prefix.
                if ( v.aRegistryKey.Length == 0 )
                    continue;
                switch ( v.MigrationType )
                {
                    case TMigrationType.LayoutFile:
                    case TMigrationType.ConnPoolFile:
                    case TMigrationType.ExplainPlanLayoutFile:
                        // SourceProfilePath is inserted exactly as given; no separator is added
                        // between it and the segment.
                        v.aRegistryKey [0] = v.aRegistryKey [0].Insert ( 0, SourceProfilePath );
                        break;
                    default:
                        v.aRegistryKey [0] = v.aRegistryKey [0].Insert ( 0, RootPath );
                        break;
                }
            }
            return aSourceRegInfo;
        }

        /// <summary>
        /// Steps the values from FromRegInfo.RegVersion up to TargetVersion one version at a time.
        /// Each step loads that version's rules, searches the previous step's values (aRegInfo) for
        /// each rule's old key, and writes the results into a fresh list that becomes the next
        /// step's input. A value that no rule of a step picks up is dropped from then on. Returns
        /// null for a negative version, a target lower than the source, or an empty rule resource
        /// name.
        /// </summary>
        public RegInfo RegistryMigration ( RegInfo FromRegInfo, TMigrationSupportedVersion TargetVersion, string SourceProfilePath )
        {
            int aFromVersion = (int) FromRegInfo.RegVersion;
            int aToVersion = (int) TargetVersion;
            int aStart = (int) FromRegInfo.RegVersion;
            RegInfo aRegInfo = FromRegInfo;            
            if ( aFromVersion < 0 || aToVersion < 0 )
                return null;
            if ( aToVersion < aFromVersion )
                return null;
            // When source and target are equal, the loop starts one version earlier so that
            // version's own rules still run once. Example: 5 to 5 gives aStart 4 and a single pass
            // with i = 5, while 3 to 5 runs passes 4 and 5.
            if ( aFromVersion == aToVersion )
                aStart = (int) FromRegInfo.RegVersion - 1;                
            RegInfo  aNewRegInfo = new RegInfo();
            aNewRegInfo.RegValueList = new List < ListOfRegValue > ( 0 );
            for ( int i = aStart + 1 ; i<= aToVersion; i ++ )
            {
                RegRuleInfo aRegRuleInfo = LoadRegRuleInfo ( RegResourceXMLList [i] );
                if ( aRegRuleInfo == null )
                    return null;                
                // A new list per step, so only entries produced by this step's rules carry on to
                // the next step.
                aNewRegInfo = new RegInfo ();
                aNewRegInfo.RegValueList = new List < ListOfRegValue > ();
                aNewRegInfo.RegVersion = aRegRuleInfo.RegVersion;
                for (int j = 0; j <= aRegRuleInfo.RegRuleList.Count - 1; j++)
                {
                    // ConnPoolFile and None rules have no case in this switch, so they add nothing
                    // to the step's list.
                    switch (aRegRuleInfo.RegRuleList[j].MigrationType)
                    {
                        // Registry rules need an exact key match, while ParentRegistry rules need
                        // only a segment substring match; either way the first matching earlier
                        // value is used.
                        case TMigrationType.Registry:
                        case TMigrationType.ParentRegistry:
                            int aSearchedIndex = -1;
                            switch (aRegRuleInfo.RegRuleList[j].MigrationType)
                            {
                                case TMigrationType.Registry:
                                    aSearchedIndex = SearchRegInfoByKey(aRegInfo, aRegRuleInfo.RegRuleList[j].OldRegistryKey);
                                    break;
                                case TMigrationType.ParentRegistry:
                                    aSearchedIndex = SearchRegInfoByKeyPrefix(aRegInfo, aRegRuleInfo.RegRuleList[j].OldRegistryKey);
                                    break;
                            }
                            if (aSearchedIndex != -1)
                            {
                                // The matched old value is stored on the rule object itself, which
                                // belongs to the rule set freshly loaded for this step.
                                aRegRuleInfo.RegRuleList[j].OldRegistryValue = aRegInfo.RegValueList[aSearchedIndex].aRegistryValue;
                                switch (aRegRuleInfo.RegRuleList[j].RegistryRuleType)
                                {
                                    case TRegistryMigationRule.CopyValue:
                                        aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].OldRegistryValue;
                                        break;
                                    case TRegistryMigationRule.ReverseBool:
                                        aRegRuleInfo.RegRuleList[j].NewRegistryValue = ReverseBooleanStr(aRegRuleInfo.RegRuleList[j].OldRegistryValue);
                                        break;
                                    case TRegistryMigationRule.ChangeValue:
                                        aRegRuleInfo.RegRuleList[j].NewRegistryValue = ChangeRegValue(aRegRuleInfo.RegRuleList[j].OldRegistryValue);
                                        break;
                                    case TRegistryMigationRule.UseNewVersionDefaultValue:
                                        aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].DefRegistryValue;
                                        break;
                                    // Copies only when the source and target share major and minor
                                    // numbers; otherwise NewRegistryValue keeps what it held,
                                    // which for a freshly parsed rule is null, and that is what
                                    // gets written.
                                    case TRegistryMigationRule.CopyValueIfSameMajorMinorVersion:
                                        // Compares the overall source and target versions, not the
                                        // version of the current step.
                                        if (IsSameMajorMinorVersion(FromRegInfo.RegVersion, TargetVersion))
                                            aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].OldRegistryValue;
                                        break;
                                    // Acts only on a rule whose new value name is the
                                    // feedback-prompt entry; other Custom rules keep their unset
                                    // value. Within the same major and minor version, the prompt
                                    // becomes F unless it is already the empty string, and the
                                    // related User Experience Feedback rule copies its old value.
                                    // Across versions, both values are cleared to empty.
                                    case TRegistryMigationRule.Custom:
                                        if (aRegRuleInfo.RegRuleList[j].NewRegistryKey[aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length - 1].ToString() == "Show User Experience Feedback on next startup")
                                        {
                                            if (IsSameMajorMinorVersion(FromRegInfo.RegVersion, TargetVersion))
                                            {
                                                if (aRegRuleInfo.RegRuleList[j].NewRegistryValue != String.Empty)
                                                    aRegRuleInfo.RegRuleList[j].NewRegistryValue = "F";
                                                else
                                                    aRegRuleInfo.RegRuleList[j].NewRegistryValue = String.Empty;
                                                // Searches the whole rule set, including rules not
                                                // yet processed in this step, and stops at the first
                                                // rule whose old value name is User Experience
                                                // Feedback.
                                                foreach (var q in aRegRuleInfo.RegRuleList)
                                                {
                                                    if (q.OldRegistryKey[q.OldRegistryKey.Length - 1].ToString() == "User Experience Feedback")
                                                    {
                                                        q.NewRegistryValue = q.OldRegistryValue;
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                aRegRuleInfo.RegRuleList[j].NewRegistryValue = "";
                                                foreach (var q in aRegRuleInfo.RegRuleList)
                                                {
                                                    if (q.OldRegistryKey[q.OldRegistryKey.Length - 1].ToString() == "User Experience Feedback")
                                                    {
                                                        q.NewRegistryValue = String.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    // NoMigrationNeeded, None and any other type take the new
                                    // version's default value.
                                    default:
                                        aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].DefRegistryValue;
                                        break;
                                }
                            }
                            // An entry is written only when an old value was found and the rule is
                            // not NoMigrationNeeded. Its key is a new array copied from the new
                            // key, so the later prefixing in AddRootPathToTargetPath leaves the
                            // rule's own key untouched.
                            if (aRegRuleInfo.RegRuleList[j].RegistryRuleType != TRegistryMigationRule.NoMigrationNeeded)
                            {
                                if (aSearchedIndex != -1)
                                {
                                    ListOfRegValue aListOfRegValue = new ListOfRegValue();
                                    Array.Resize(ref aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                    Array.Copy(aRegRuleInfo.RegRuleList[j].NewRegistryKey, aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                    aListOfRegValue.aRegistryValue = aRegRuleInfo.RegRuleList[j].NewRegistryValue;
                                    aListOfRegValue.MigrationType = aRegRuleInfo.RegRuleList[j].MigrationType;
                                    aNewRegInfo.RegValueList.Add(aListOfRegValue);
                                }
                            }
                            break;
                        case TMigrationType.DataFile_Scanner:
                        case TMigrationType.DataFile_Inspector:
                        case TMigrationType.DataFile_Lab:
                        case TMigrationType.DataFile_BatchOptimizer:
                        case TMigrationType.DataFile_Analyzer:
                        case TMigrationType.DataFile_UIA:
                            // Data-file rules also need an exact old-key match; without one,
                            // continue moves on to the next rule and nothing is written.
                            int aSearchedFileRuleIndex = SearchRegInfoByKey(aRegInfo, aRegRuleInfo.RegRuleList[j].OldRegistryKey);
                            if (aSearchedFileRuleIndex < 0)
                                continue;
                            aRegRuleInfo.RegRuleList[j].OldRegistryValue = aRegInfo.RegValueList[aSearchedFileRuleIndex].aRegistryValue;
                            // CopyDataFileOnlyIfFileExisted carries the old value over; any other
                            // type takes the default value.
                            if (aRegRuleInfo.RegRuleList[j].RegistryRuleType == TRegistryMigationRule.CopyDataFileOnlyIfFileExisted)
                                aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].OldRegistryValue;
                            else
                                aRegRuleInfo.RegRuleList[j].NewRegistryValue = aRegRuleInfo.RegRuleList[j].DefRegistryValue;
                            if (aRegRuleInfo.RegRuleList[j].RegistryRuleType != TRegistryMigationRule.NoMigrationNeeded)
                            {
                                ListOfRegValue aListOfRegValue = new ListOfRegValue();
                                Array.Resize(ref aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                Array.Copy(aRegRuleInfo.RegRuleList[j].NewRegistryKey, aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                aListOfRegValue.aRegistryValue = aRegRuleInfo.RegRuleList[j].NewRegistryValue;
                                aListOfRegValue.MigrationType = aRegRuleInfo.RegRuleList[j].MigrationType;
                                aNewRegInfo.RegValueList.Add(aListOfRegValue);
                            }
                            break;
                        // Layout entries do not search for an old value, so NewRegistryValue stays
                        // as parsed. The condition reduces to: written unless the rule is
                        // NoMigrationNeeded and the versions differ, so a same-version run still
                        // keeps those entries.
                        case TMigrationType.LayoutFile:
                            if (aRegRuleInfo.RegRuleList[j].RegistryRuleType != TRegistryMigationRule.NoMigrationNeeded
                                || (aFromVersion == aToVersion
                                && aRegRuleInfo.RegRuleList[j].RegistryRuleType == TRegistryMigationRule.NoMigrationNeeded))
                            {
                                ListOfRegValue aListOfRegValue = new ListOfRegValue();
                                Array.Resize(ref aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                Array.Copy(aRegRuleInfo.RegRuleList[j].NewRegistryKey, aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                aListOfRegValue.aRegistryValue = aRegRuleInfo.RegRuleList[j].NewRegistryValue;
                                aListOfRegValue.MigrationType = aRegRuleInfo.RegRuleList[j].MigrationType;
                                aNewRegInfo.RegValueList.Add(aListOfRegValue);
                            }
                            break;
                        // Same condition and entry building as for layout files.
                        case TMigrationType.ExplainPlanLayoutFile:
                            if (aRegRuleInfo.RegRuleList[j].RegistryRuleType != TRegistryMigationRule.NoMigrationNeeded
                                || (aFromVersion == aToVersion
                                && aRegRuleInfo.RegRuleList[j].RegistryRuleType == TRegistryMigationRule.NoMigrationNeeded))
                            {
                                ListOfRegValue aListOfRegValue = new ListOfRegValue();
                                Array.Resize(ref aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                Array.Copy(aRegRuleInfo.RegRuleList[j].NewRegistryKey, aListOfRegValue.aRegistryKey, aRegRuleInfo.RegRuleList[j].NewRegistryKey.Length);
                                aListOfRegValue.aRegistryValue = aRegRuleInfo.RegRuleList[j].NewRegistryValue;
                                aListOfRegValue.MigrationType = aRegRuleInfo.RegRuleList[j].MigrationType;
                                aNewRegInfo.RegValueList.Add(aListOfRegValue);
                            }
                            break;
                    }
                }
                // This step's result becomes the lookup source for the next version's rules.
                aRegInfo = aNewRegInfo;
            }
            // Keys stay relative until this call adds their root or profile prefix.
            return AddRootPathToTargetPath ( aRegInfo, SourceProfilePath );
        }

        /// <summary>
        /// Compares only the major and minor strings returned by GetProductVersionString and
        /// ignores the build part, so versions that differ only in build count as the same.
        /// </summary>
        private bool IsSameMajorMinorVersion ( TMigrationSupportedVersion aSourceVersion, TMigrationSupportedVersion aTargetVersion )
        {
            bool aSame = false;
            string SourceMajorNumber = string.Empty;
            string SourceMinorNumber = string.Empty;
            string SourceBuildNumber = string.Empty;
            string TargetMajorNumber = string.Empty;
            string TargetMinorNumber = string.Empty;
            string TargetBuildNumber = string.Empty;
            TParaComm.GetProductVersionString ( aSourceVersion, out SourceMajorNumber, out SourceMinorNumber, out SourceBuildNumber );
            TParaComm.GetProductVersionString ( aTargetVersion, out TargetMajorNumber, out TargetMinorNumber, out TargetBuildNumber );
            if ( SourceMajorNumber == TargetMajorNumber
                && SourceMinorNumber == TargetMinorNumber )
                aSame = true;
            return aSame;
        }
    }
}   
