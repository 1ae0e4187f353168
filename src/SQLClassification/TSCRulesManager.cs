/*
 * Keeps the list of SQL classification rules and a fixed set of rule templates, and converts the
 * list to and from one XML document. Loading clears the list and reads each child element's Type
 * attribute. It then uses reflection to build a rule of the class named after that type, giving it
 * the element's XML and a reference back to this manager. Saving asks each rule for its own XML,
 * imports it under a root element tagged DBType Oracle, and returns the document text. Add gives
 * each new rule a fresh ID of the form type_number, and DefaultRules runs a full load and save
 * over the built-in resource rules.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// These attributes take effect when the class is used with XmlSerializer. They name the root
    /// element TreeList and register the template and type types.
    /// </summary>
    [XmlRoot("TreeList"), XmlInclude(typeof(TSCRuleTemplate)), XmlInclude(typeof(TSCRuleTypes))]
    public class TSCRulesManager
    {
        private const string cSQLClassificationRules = "SQLClassificationRules";
        private const string cDBType = "DBType";
        private const string cOracle = "Oracle";
        private const string cFileName = "SCRULES.XML";

        /// <summary>
        /// Built on the first read of Templates and kept for the life of the manager.
        /// </summary>
        private List<TSCRuleTemplate> FTemplates;
        /// <summary>
        /// Rules exposes this list directly, so items added through it skip the ID assignment that
        /// Add performs.
        /// </summary>
        private List<TSCRule> FRules;

        private static XmlDocument BuildRulesXmlDoc(List<TSCRule> aRules)
        {
            SecurityXmlDocument doc = new SecurityXmlDocument();
            XmlElement rootElement = doc.CreateElement(cSQLClassificationRules);
            doc.AppendChild(rootElement);
            rootElement.SetAttribute(cDBType, cOracle);

            foreach (TSCRule rule in aRules)
            {
                // Each rule's XML is parsed into its own document and then imported. A node from
                // one XmlDocument cannot be appended to another without ImportNode, and true
                // copies the whole subtree.
                SecurityXmlDocument newdoc = new SecurityXmlDocument();
                newdoc.LoadXml(rule.ToXml());

                rootElement.AppendChild(doc.ImportNode(newdoc.DocumentElement, true));
            }

            return doc;
        }

        private string FileName
        {
            get
            {
                String name = String.Empty;
                if (!String.IsNullOrEmpty(TCommon.GetApplicationPathFromRegedit()))
                {
                    name = TCommon.GetApplicationPathFromRegedit();
                }
                else
                {
                    name = TCommon.GetApplicationData();
                }
                // The two paths are joined with no separator in between, so the base path must
                // already end with one.
                return name + cFileName;
            }
        }

        /// <summary>
        /// Scans the list in order and stops at the first rule whose ID matches. The string
        /// comparison is exact and case-sensitive.
        /// </summary>
        private bool RuleIDExists(String aID)
        {
            bool result = false;

            foreach (TSCRule rule in Rules)
            {
                if (rule.ID == aID)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Tries the suffixes 1, 2, 3 and so on and returns the first unused one. For example, with
        /// R002_1 and R002_2 present it returns R002_3. The prefix is the enum name given by
        /// aType's ToString.
        /// </summary>
        private String NewRuleID(TSCRuleTypes aType)
        {
            String result = "";

            int i = 0;
            do
            {
                i++;
                result = String.Format("{0}_{1}", aType, i);
            }
            while (RuleIDExists(result));
            return result;
        }

        private void LoadFromXml(String aXml, bool aDefRules)
        {
            // The list is cleared before parsing, so a failure part-way leaves only the rules read
            // so far.
            FRules.Clear();

            SecurityXmlDocument xml = new SecurityXmlDocument();
            xml.LoadXml(aXml);
            XmlElement rootElement = xml.DocumentElement;

            if (rootElement != null)
            {
                foreach (XmlElement element in rootElement.ChildNodes)
                {
                    String ruleXml = element.OuterXml;
                    // Child elements with no Type attribute, or an empty one, are skipped.
                    String typeStr = element.GetAttribute("Type");

                    if (!String.IsNullOrEmpty(typeStr))
                    {
                        // Parsing ignores case, so r001 and R001 both match. A name that is not in
                        // the enum throws ArgumentException.
                        TSCRuleTypes typeEnum = (TSCRuleTypes)Enum.Parse(typeof(TSCRuleTypes), typeStr, true);
                        TSCRule rule = BuildRule(typeEnum, ruleXml);
                        if (aDefRules)
                        {
                            // For the built-in defaults, each rule's Name is replaced by its
                            // DefaultName, which is worded from the values the rule just loaded.
                            rule.Name = rule.DefaultName;
                        }
                        if (rule != null)
                        {
                            FRules.Add(rule);
                        }
                    }
                }
            }
        }

        public TSCRulesManager()
            : base()
        {
            FRules = new List<TSCRule>();
        }

        public List<TSCRule> Rules
        {
            get { return FRules; }
        }

        /// <summary>
        /// Created on first access with eight templates, in the order R001, R002, R003, R005, R004,
        /// R006, R007, R008. So the list order is not the type order.
        /// </summary>
        public List<TSCRuleTemplate> Templates
        {
            get
            {
                if (FTemplates == null)
                {
                    FTemplates = new List<TSCRuleTemplate>();
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R001, SCResources.Template_Desc_CountTheNumberOfReferencesToDatabaseObjects, SCResources.Template_DefName_ObjectReferencesCount01DUAL, SCResources.Template_Html__0OrMoreBrReferencesToDatabaseObjectsBr1ReferencesToSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R002, SCResources.Template_Desc_CountTheNumberOfASpecificOperation, SCResources.Template_DefName__0Count12DUAL, SCResources.Template_Html__0OrMoreBr1OperationsBr2AnOperationDirectlyOnSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R003, SCResources.Template_Desc_CheckTheBYTESInASpecificOperation, SCResources.Template_DefName__0BYTES1MBytes2DUAL, SCResources.Template_Html__0OperationBrWhereTheBYTESInTheStepBrIs1MBytesOrLargerBr2AnOperationDirectlyOnSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R005, SCResources.Template_Desc_CheckTheCARDINALITYInASpecificOperation, SCResources.Template_DefName__0CARDINALITY12DUAL, SCResources.Template_Html__0OperationBrWhereTheCARDINALITYInTheStepBrIs1OrHigherBr2AnOperationDirectlyOnSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R004, SCResources.Template_Desc_CheckTheBYTESInTheChildStepsUnderASpecificOperation, SCResources.Template_DefName__0ChildStepSBYTES1MBytes2DUAL, SCResources.Template_Html__0OperationBrWhereTheBYTESInTheStepOrOneOfItsChildStepsBrIs1MBytesOrLargerBr2StepsWithOperationOnSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R006, SCResources.Template_Desc_CheckTheCARDINALITYInTheChildStepsUnderASpecificOperation, SCResources.Template_DefName__0ChildStepSCARDINALITY12DUAL, SCResources.Template_Html__0OperationBrWhereTheCARDINALITYInTheStepOrOneOfItsChildStepsBrIs1OrHigherBr2StepsWithOperationOnSYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R007, SCResources.Template_Desc_CheckTheBYTESInAStepThatIsIteratedByANESTEDLOOP, SCResources.Template_DefName_NESTEDLOOPIterationBYTES0MBytes1DUAL, SCResources.Template_Html_TableOrTempResultsIteratedByANESTEDLOOPBrWhereBYTESIs0MBytesOrLargerBr1SYSDUAL));
                    FTemplates.Add(new TSCRuleTemplate(TSCRuleTypes.R008, SCResources.Template_Desc_CheckTheCARDINALITYInAStepThatIsIteratedByANESTEDLOOP, SCResources.Template_DefName_NESTEDLOOPIterationCARDINALITY01DUAL, SCResources.Template_Html_TableOrTempResultsIteratedByNESTEDLOOPBrWhereTheCARDINALITYIs0OrHigherBr1SYSDUAL));
                }
                return FTemplates;
            }
        }

        /// <summary>
        /// Returns the first template whose Type equals aType, or null when none does.
        /// </summary>
        public TSCRuleTemplate GetTemplate(TSCRuleTypes aType)
        {
            TSCRuleTemplate result = null;

            foreach (TSCRuleTemplate temp in Templates)
            {
                if (temp.Type == aType)
                {
                    result = temp;
                    break;
                }
            }
            return result;
        }

        public void Delete(TSCRule aRule)
        {
            // List.Remove deletes the first element equal to aRule and does nothing if it is
            // absent.
            FRules.Remove(aRule);
        }

        public void Add(TSCRule aRule)
        {
            // The new ID replaces any ID the rule already had. It is unique among the rules in the
            // list at the time of the call.
            String newID = NewRuleID(aRule.Type);
            if (newID != "")
            {
                aRule.ID = newID;
                FRules.Add(aRule);
            }
        }

        public void LoadFromXml(String aXml)
        {
            LoadFromXml(aXml, false);
        }

        public String ToXml()
        {
            // The document is rebuilt from every rule on each call.
            return BuildRulesXmlDoc(Rules).OuterXml;
        }

        /// <summary>
        /// Exact, case-sensitive match on Name, returning true on the first hit.
        /// </summary>
        public bool RuleNameExists(string aName)
        {
            bool result = false;

            foreach (TSCRule rule in Rules)
            {
                if (rule.Name == aName)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public TSCRule BuildRule(TSCRuleTypes aType, String aXml)
        {
            // Unknow yields null instead of a rule.
            if (aType == TSCRuleTypes.Unknow)
            {
                return null;
            }

            // The class name comes from the enum name; for example, R003 gives the class TSCR003
            // in this namespace. The class must be in the same assembly as TSCRule and have a
            // public constructor that takes one string. Otherwise GetType or GetConstructor
            // returns null and the call chain throws NullReferenceException.
            string type = String.Format("Quest.Tuning.Oracle.Common.SQLClassification.TSC{0}", aType.ToString());
            TSCRule rule = (TSCRule)Assembly.GetAssembly(typeof(TSCRule)).
                GetType(type).
                GetConstructor(new Type[] { typeof(string) }).
                Invoke(new object[] { aXml });
            // This is set only after construction, so the rule's constructor runs without a
            // manager reference.
            rule.RulesManager = this;
            return rule;
        }

        public static string DefaultRules
        {
            get
            {
                // A new manager is built on every read, so the result never includes the rules
                // held by any other manager.
                TSCRulesManager sCManager = new TSCRulesManager();
                // The true flag names each default rule with its DefaultName before the list is
                // serialized back to XML.
                sCManager.LoadFromXml(GetStrFromResourceFile("DefCSRules"), true);

                return sCManager.ToXml();
            }
        }

        public static string GetStrFromResourceFile(string aName)
        {
            // ResourceManager.GetString returns null when there is no resource with that name.
            return SCResources.ResourceManager.GetString(aName);
        }
    }
}
