/*
 * Gives typed, static access to the classification rule texts embedded in this assembly, all read
 * through one lazily created ResourceManager. Each property looks its key up on every call, so the
 * text follows the current UI culture at the time of the read and this class caches no strings.
 * The rule templates come in threes per rule kind, in the order description, default-name format,
 * HTML format, eight kinds in all.
 */
namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// The texts of the SQL classification rules, from SCResources.resx: the Template_* texts of
    /// each kind of rule (description, default-name format, HTML format; see TSCRuleTemplate),
    /// the TSCR001_DESC_FORMAT … TSCR008_DESC_FORMAT description formats and DefCSRules, the
    /// default rule set as TSCRulesManager.LoadFromXml reads it. The last two are read by key
    /// through TSCRulesManager.GetStrFromResourceFile.
    /// </summary>
    public class SCResources
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// The null check and the assignment are not locked, so two threads reading this at the
        /// same moment can each build a manager; both serve the same resources, and the later
        /// assignment is the one kept.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the embedded resource's namespace-qualified name in
                // this assembly; if it does not, every GetString call below throws
                // MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.SQLClassification.SCResources", typeof(SCResources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// A key present in no culture's resources makes its property return null, not throw. This
        /// trio is for the rule that counts references to database objects.
        /// </summary>
        public static string Template_Desc_CountTheNumberOfReferencesToDatabaseObjects { get { return ResourceManager.GetString("Template_Desc_CountTheNumberOfReferencesToDatabaseObjects"); } }
        public static string Template_DefName_ObjectReferencesCount01DUAL { get { return ResourceManager.GetString("Template_DefName_ObjectReferencesCount01DUAL"); } }
        public static string Template_Html__0OrMoreBrReferencesToDatabaseObjectsBr1ReferencesToSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OrMoreBrReferencesToDatabaseObjectsBr1ReferencesToSYSDUAL"); } }
        /// <summary>
        /// The trio for counting how often one chosen operation appears.
        /// </summary>
        public static string Template_Desc_CountTheNumberOfASpecificOperation { get { return ResourceManager.GetString("Template_Desc_CountTheNumberOfASpecificOperation"); } }
        public static string Template_DefName__0Count12DUAL { get { return ResourceManager.GetString("Template_DefName__0Count12DUAL"); } }
        public static string Template_Html__0OrMoreBr1OperationsBr2AnOperationDirectlyOnSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OrMoreBr1OperationsBr2AnOperationDirectlyOnSYSDUAL"); } }
        /// <summary>
        /// The BYTES check on a single step of a chosen operation; the next trio is the same check
        /// made on CARDINALITY.
        /// </summary>
        public static string Template_Desc_CheckTheBYTESInASpecificOperation { get { return ResourceManager.GetString("Template_Desc_CheckTheBYTESInASpecificOperation"); } }
        public static string Template_DefName__0BYTES1MBytes2DUAL { get { return ResourceManager.GetString("Template_DefName__0BYTES1MBytes2DUAL"); } }
        public static string Template_Html__0OperationBrWhereTheBYTESInTheStepBrIs1MBytesOrLargerBr2AnOperationDirectlyOnSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OperationBrWhereTheBYTESInTheStepBrIs1MBytesOrLargerBr2AnOperationDirectlyOnSYSDUAL"); } }
        public static string Template_Desc_CheckTheCARDINALITYInASpecificOperation { get { return ResourceManager.GetString("Template_Desc_CheckTheCARDINALITYInASpecificOperation"); } }
        public static string Template_DefName__0CARDINALITY12DUAL { get { return ResourceManager.GetString("Template_DefName__0CARDINALITY12DUAL"); } }
        public static string Template_Html__0OperationBrWhereTheCARDINALITYInTheStepBrIs1OrHigherBr2AnOperationDirectlyOnSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OperationBrWhereTheCARDINALITYInTheStepBrIs1OrHigherBr2AnOperationDirectlyOnSYSDUAL"); } }
        /// <summary>
        /// These two kinds widen the check from the step itself to the step or any of its child
        /// steps, first by BYTES, then by CARDINALITY.
        /// </summary>
        public static string Template_Desc_CheckTheBYTESInTheChildStepsUnderASpecificOperation { get { return ResourceManager.GetString("Template_Desc_CheckTheBYTESInTheChildStepsUnderASpecificOperation"); } }
        public static string Template_DefName__0ChildStepSBYTES1MBytes2DUAL { get { return ResourceManager.GetString("Template_DefName__0ChildStepSBYTES1MBytes2DUAL"); } }
        public static string Template_Html__0OperationBrWhereTheBYTESInTheStepOrOneOfItsChildStepsBrIs1MBytesOrLargerBr2StepsWithOperationOnSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OperationBrWhereTheBYTESInTheStepOrOneOfItsChildStepsBrIs1MBytesOrLargerBr2StepsWithOperationOnSYSDUAL"); } }
        public static string Template_Desc_CheckTheCARDINALITYInTheChildStepsUnderASpecificOperation { get { return ResourceManager.GetString("Template_Desc_CheckTheCARDINALITYInTheChildStepsUnderASpecificOperation"); } }
        public static string Template_DefName__0ChildStepSCARDINALITY12DUAL { get { return ResourceManager.GetString("Template_DefName__0ChildStepSCARDINALITY12DUAL"); } }
        public static string Template_Html__0OperationBrWhereTheCARDINALITYInTheStepOrOneOfItsChildStepsBrIs1OrHigherBr2StepsWithOperationOnSYSDUAL { get { return ResourceManager.GetString("Template_Html__0OperationBrWhereTheCARDINALITYInTheStepOrOneOfItsChildStepsBrIs1OrHigherBr2StepsWithOperationOnSYSDUAL"); } }
        /// <summary>
        /// The last two kinds look at the table or temporary results a NESTED LOOP iterates over,
        /// first by BYTES, then by CARDINALITY.
        /// </summary>
        public static string Template_Desc_CheckTheBYTESInAStepThatIsIteratedByANESTEDLOOP { get { return ResourceManager.GetString("Template_Desc_CheckTheBYTESInAStepThatIsIteratedByANESTEDLOOP"); } }
        public static string Template_DefName_NESTEDLOOPIterationBYTES0MBytes1DUAL { get { return ResourceManager.GetString("Template_DefName_NESTEDLOOPIterationBYTES0MBytes1DUAL"); } }
        public static string Template_Html_TableOrTempResultsIteratedByANESTEDLOOPBrWhereBYTESIs0MBytesOrLargerBr1SYSDUAL { get { return ResourceManager.GetString("Template_Html_TableOrTempResultsIteratedByANESTEDLOOPBrWhereBYTESIs0MBytesOrLargerBr1SYSDUAL"); } }
        public static string Template_Desc_CheckTheCARDINALITYInAStepThatIsIteratedByANESTEDLOOP { get { return ResourceManager.GetString("Template_Desc_CheckTheCARDINALITYInAStepThatIsIteratedByANESTEDLOOP"); } }
        public static string Template_DefName_NESTEDLOOPIterationCARDINALITY01DUAL { get { return ResourceManager.GetString("Template_DefName_NESTEDLOOPIterationCARDINALITY01DUAL"); } }
        public static string Template_Html_TableOrTempResultsIteratedByNESTEDLOOPBrWhereTheCARDINALITYIs0OrHigherBr1SYSDUAL { get { return ResourceManager.GetString("Template_Html_TableOrTempResultsIteratedByNESTEDLOOPBrWhereTheCARDINALITYIs0OrHigherBr1SYSDUAL"); } }
    }
}
