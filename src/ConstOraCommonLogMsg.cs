/*
 * Holds fixed message text, as compile-time string constants, for log entries and a few small XML
 * fragments; nothing here runs, so what happens to each value depends on the caller that passes it
 * on. Some values carry composite-format placeholders ({0}, {1}, {2}) and need that many arguments
 * when formatted, while the rest are used as-is. Names mostly signal placeholders with a trailing
 * 0, leading _0, or digits after each attribute as in TimingMode0Time1, but
 * CheckIfBMFIsNewerThan57 and ParseQPIXMLPost76 end in digits without any placeholder, so read the
 * value, not the name. Because C# const values are copied into each referencing assembly at
 * compile time, an edited value only takes effect in assemblies rebuilt against it.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    ///	Class of constants for Oracle Common Log Message.
    /// </summary>
    public static class ConstOraCommonLogMsg
    {
        #region BtnDelete_InPopUpMenu_ItemClick
        /// <summary>
        /// Value matches the identifier except for its lowercase first letter and has no
        /// placeholders, so it is written exactly as stored.
        /// </summary>
        public const string BtnDelete_InPopUpMenu_ItemClick = "btnDelete_InPopUpMenu_ItemClick";
        #endregion
        #region CouldNotParseCommandNameNode
        /// <summary>
        /// This and the next four messages are plain sentences with no placeholders, so they carry
        /// no detail about which node or attribute failed unless the caller adds it separately.
        /// </summary>
        public const string CouldNotParseCommandNameNode = "Could not parse command name node";
        #endregion
        #region CouldNotParseCallFromNode
        public const string CouldNotParseCallFromNode = "Could not parse CallFrom node";
        #endregion
        #region CouldNotParseCallerAttribute
        public const string CouldNotParseCallerAttribute = "Could not parse Caller attribute";
        #endregion
        #region CouldNotParseActionAttribute
        public const string CouldNotParseActionAttribute = "Could not parse Action attribute";
        #endregion
        #region CouldNotEvenFindCommandNode
        public const string CouldNotEvenFindCommandNode = "Could not even find command node";
        #endregion
        #region CanParseWithXMLPost76XMLIsNotValidToPost753XSD
        /// <summary>
        /// Paired with the next constant; the two values differ only by the word not, so a log
        /// filter on the shared tail text matches both outcomes, while a filter on is valid matches
        /// only the success case.
        /// </summary>
        public const string CanParseWithXMLPost76XMLIsNotValidToPost753XSD = "CanParseWithXMLPost76: XML is not valid to post 7.5.3 XSD";
        #endregion
        #region CanParseWithXMLPost76XMLIsValidToPost753XSD
        public const string CanParseWithXMLPost76XMLIsValidToPost753XSD = "CanParseWithXMLPost76: XML is valid to post 7.5.3 XSD";
        #endregion
        #region CanParseWithXMLPost76DeterminingCanParseQAITXMLWithPost753FormatOrNot
        /// <summary>
        /// Shares the CanParseWithXMLPost76: prefix with the two messages above, so one prefix
        /// search finds the start of the check and its result together.
        /// </summary>
        public const string CanParseWithXMLPost76DeterminingCanParseQAITXMLWithPost753FormatOrNot = "CanParseWithXMLPost76: Determining can parse QAIT XML with post 7.5.3 format or not";
        #endregion
        #region CheckDeleteGroupSuccess
        public const string CheckDeleteGroupSuccess = "CheckDeleteGroupSuccess";
        #endregion
        #region CommonDebugUcSaveSetting
        public const string CommonDebugUcSaveSetting = "Common debug uc: Save setting.";
        #endregion
        #region CommonDebugUcValidateInput
        public const string CommonDebugUcValidateInput = "Common debug uc: Validate input.";
        #endregion
        #region CommonDebugUcLoadSetting
        public const string CommonDebugUcLoadSetting = "Common debug uc: Load Setting";
        #endregion
        #region CheckIfBMFIsNewerThan57Completed
        /// <summary>
        /// The 57 in this name and in CheckIfBMFIsNewerThan57 is part of the text, not a
        /// placeholder; none of the four BMF check messages take arguments.
        /// </summary>
        public const string CheckIfBMFIsNewerThan57Completed = "Check if BMF is newer than 57 completed";
        #endregion
        #region CheckIfBMFIsInstalled
        public const string CheckIfBMFIsInstalled = "Check if BMF is installed";
        #endregion
        #region CheckIfBMFIsNewerThan57
        public const string CheckIfBMFIsNewerThan57 = "Check if BMF is newer than 57";
        #endregion
        #region CheckIfBMFIsInstalledCompleted
        public const string CheckIfBMFIsInstalledCompleted = "Check if BMF is installed completed";
        #endregion
        #region ConstructBMFXmlCompleted
        /// <summary>
        /// Forms a start and finish pair with the constant below; only the suffix completed tells
        /// them apart.
        /// </summary>
        public const string ConstructBMFXmlCompleted = "ConstructBMFXml completed";
        #endregion
        #region ConstructBMFXml
        public const string ConstructBMFXml = "ConstructBMFXml";
        #endregion
        #region CheckLicenseInfoFinished
        public const string CheckLicenseInfoFinished = "Check License Info finished";
        #endregion
        #region CheckingLicenseInfo
        public const string CheckingLicenseInfo = "Checking License Info";
        #endregion
        #region DataDirectoryLoadSetting
        public const string DataDirectoryLoadSetting = "Data Directory: Load Setting";
		#endregion		
        #region DataDirectorySaveSettings
        public const string DataDirectorySaveSettings = "Data Directory: Save settings";
		#endregion		
        #region DataDirectoryValidateInput
        public const string DataDirectoryValidateInput = "Data Directory: Validate input";
		#endregion
        #region EndDisplayingOracleHome
        /// <summary>
        /// The identifier carries an Info suffix that its region label lacks; regions only group
        /// code for folding and play no part in compilation, so search by the constant name rather
        /// than the label.
        /// </summary>
        public const string EndDisplayingOracleHomeInfo = "End displaying Oracle Home Info";
        #endregion
        #region DeleteGroupListInfo
        public const string DeleteGroupListInfo = "DeleteGroupListInfo";
        #endregion
        #region ExceptionInTDBAccessHelperColseDataReader
        public const string ExceptionInTDBAccessHelperColseDataReader = "Exception in TDBAccessHelper.ColseDataReader";
        #endregion
        #region ExceptionInTDBAccessHelperDispose
        public const string ExceptionInTDBAccessHelperDispose = "Exception in TDBAccessHelper.Dispose";
        #endregion
        #region ErrorAtInitRepositoryItemsIntegerParameterNRangeValues
        /// <summary>
        /// The identifier is longer than its region label; {0} takes the parameter name, so
        /// formatting with MaxRows gives Error at InitRepositoryItems function. Integer type
        /// Parameter MaxRows did not define the range of values.
        /// </summary>
        public const string ErrorAtInitRepositoryItemsFunctionIntegerTypeParameter0DidNotDefineTheRangeOfValues = "Error at InitRepositoryItems function. Integer type Parameter {0} did not define the range of values.";
        #endregion
        #region BaseCommandReturn
        /// <summary>
        /// Needs three arguments, and String.Format turns a null argument into empty text, so (1,
        /// "OK", null) gives BaseCommandReturn: [1 | OK | ].
        /// </summary>
        public const string BaseCommandReturn012 = "BaseCommandReturn: [{0} | {1} | {2}]";
        #endregion
        #region InspJobToXML
        /// <summary>
        /// Ends with a period, as LoadOrderByColFromXML and LoadDisplayColFromXML below also do, so
        /// these values are not identical to their identifiers.
        /// </summary>
        public const string InspJobToXML = "InspJob.ToXML.";
        #endregion
        #region ExplainPlanSaveSetting
        public const string ExplainPlanSaveSetting = "Explain Plan save setting.";
        #endregion
        #region GeneralOptionsValidateInput
        public const string GeneralOptionsValidateInput = "General options: Validate input";
        #endregion
        #region GeneralOptionsLoadSetting
        public const string GeneralOptionsLoadSetting = "General options: Load Setting";
        #endregion
        #region OpeningBMFCompleted
        public const string OpeningBMFCompleted = "OpeningBMF Completed";
        #endregion
        #region SaveDebugValuesToReg
        public const string SaveDebugValuesToReg = "SaveDebugValuesToReg";
        #endregion
        #region SaveShowWelcomeWindowValuesToReg
        public const string SaveShowWelcomeWindowValuesToReg = "SaveShowWelcomeWindowValuesToReg";
        #endregion
        #region SaveLastShowWelcomeWindowTaskValuesToReg
        public const string SaveLastShowWelcomeWindowTaskValuesToReg = "SaveLastShowWelcomeWindowTaskValuesToReg";
        #endregion
        #region SaveLastSearchBarEngineValuesToReg
        public const string SaveLastSearchBarEngineValuesToReg = "SaveLastSearchBarEngineValuesToReg";
        #endregion
        #region SaveSelectedOptimizationModuleValuesToReg
        public const string SaveSelectedOptimizationModuleValuesToReg = "SaveSelectedOptimizationModuleValuesToReg";
        #endregion
        #region SaveSelectedOptimizationModulesSetAsDefaultValuesToReg
        public const string SaveSelectedOptimizationModulesSetAsDefaultValuesToReg = "SaveSelectedOptimizationModulesSetAsDefaultValuesToReg";
        #endregion
        #region SaveUserPlanTableToReg
        public const string SaveUserPlanTableToReg = "SaveUserPlanTableToReg";
        #endregion
        #region SavePerformCheckForUpdatesAtStartupValuesToReg
        public const string SavePerformCheckForUpdatesAtStartupValuesToReg = "SavePerformCheckForUpdatesAtStartupValuesToReg";
        #endregion
        #region SaveShowManagePlanTabToReg
        public const string SaveShowManagePlanTabToReg = "SaveShowManagePlanTabToReg";
        #endregion
        #region SaveLaunchEditionOptionToReg
        public const string SaveLaunchEditionOptionToReg = "SaveLaunchEditionOptionToReg";
        #endregion
        #region LoadOrderByColFromXML
        public const string LoadOrderByColFromXML = "LoadOrderByColFromXML.";
        #endregion
        #region LoadingCommonTraceSetup
        public const string LoadingCommonTraceSetup = "Loading common - Trace Setup";
        #endregion
        #region LoadingCommonExplainPlan
        public const string LoadingCommonExplainPlan = "Loading common - Explain Plan";
        #endregion
        #region LoadDisplayColFromXML
        public const string LoadDisplayColFromXML = "LoadDisplayColFromXML.";
        #endregion
        #region TestForScalabilityLoadSetting
        public const string TestForScalabilityLoadSetting = "Test for Scalability: Load Setting";
        #endregion
        #region TestForScalabilityValidateInput
        public const string TestForScalabilityValidateInput = "Test for Scalability: Validate input.";
        #endregion
        #region TestForScalabilitySaveSetting
        public const string TestForScalabilitySaveSetting = "Test for Scalability: Save setting.";
        #endregion
        #region TopicIDNotFound
        /// <summary>
        /// {0} is placed after a spaced dash, so passing 42 gives Topic ID not found - 42; the next
        /// constant uses the same layout.
        /// </summary>
        public const string TopicIDNotFound0 = "Topic ID not found - {0}";
        #endregion
        #region TopicNotHandle
        public const string TopicNotHandle0 = "Topic not handle - {0}";
        #endregion
        #region StartDisplayingOracleHomeInfo
        public const string StartDisplayingOracleHomeInfo = "Start displaying Oracle Home Info";
        #endregion
        #region InvalidEmailAddress
        /// <summary>
        /// This and the next three validation messages are complete sentences ending in a period
        /// and take no arguments.
        /// </summary>
        public const string InvalidEmailAddress = "Invalid email address.";
        #endregion
        #region InvalidNumberOfTotalFile
        public const string InvalidNumberOfTotalFile = "Invalid number of total file.";
        #endregion
        #region InvalidFileSize
        public const string InvalidFileSize = "Invalid file size.";
        #endregion
        #region InvalidFileName
        public const string InvalidFileName = "Invalid file name.";
        #endregion
        #region HelpTopicNotAssigned
        /// <summary>
        /// The value separates the topic from {0} with a spaced semicolon rather than a colon, so
        /// passing Intro gives Help topic not assigned ; Intro.
        /// </summary>
        public const string HelpTopicNotAssigned0 = "Help topic not assigned ; {0}";
        #endregion
        #region HelpFileDoesNotExist
        public const string HelpFileDoesNotExist0 = "Help file does not exist: {0}";
        #endregion
        #region FLaunchEdition
        /// <summary>
        /// This and the seven F-prefixed messages after it share one layout, name then colon and
        /// space then {0}, so FLogFileTotal0 with 5 gives FLogFileTotal: 5.
        /// </summary>
        public const string FLaunchEdition0 = "FLaunchEdition: {0}";
        #endregion
        #region FLoadDataDict
        public const string FLoadDataDict0 = "FLoadDataDict: {0}";
        #endregion
        #region FWriteToLogFile
        public const string FWriteToLogFile0 = "FWriteToLogFile: {0}";
        #endregion
        #region FSupportEmail
        public const string FSupportEmail0 = "FSupportEmail: {0}";
        #endregion
        #region FLogFileTotal
        public const string FLogFileTotal0 = "FLogFileTotal: {0}";
        #endregion
        #region FLogFileMaxSize
        public const string FLogFileMaxSize0 = "FLogFileMaxSize: {0}";
        #endregion
        #region FLogFileName
        public const string FLogFileName0 = "FLogFileName: {0}";
        #endregion
        #region FLogFilePath
        public const string FLogFilePath0 = "FLogFilePath: {0}";
        #endregion
        #region NotHandleInFunctionOracleLicenseInfo
        /// <summary>
        /// C# identifiers cannot start with a digit, so the leading underscore stands for the {0}
        /// that opens the value; passing X gives X not handle in function OracleLicenseInfo.
        /// </summary>
        public const string _0NotHandleInFunctionOracleLicenseInfo = "{0} not handle in function OracleLicenseInfo";
        #endregion
        #region OpeningBMF
        /// <summary>
        /// No space or colon sits before {0}, so the caller's argument is joined directly: passing
        /// " started" gives OpeningBMF started, while passing "1" gives OpeningBMF1.
        /// </summary>
        public const string OpeningBMF0 = "OpeningBMF{0}";
        #endregion
        #region Latency
        /// <summary>
        /// The escaped quotes become literal quotes, so ("fixed", 5) gives &lt;Latency
        /// model="fixed" value="5"/&gt;; arguments are inserted verbatim with no XML escaping, so
        /// they must not contain quotes, &lt; or &amp;.
        /// </summary>
        public const string LatencyModel0Value1 = "<Latency model=\"{0}\" value=\"{1}\"/>";
        #endregion
        #region SaveShowHomeTabToReg
        public const string SaveShowHomeTabToReg = "SaveShowHomeTabToReg";
        #endregion
        #region ModuleIDReturned
        /// <summary>
        /// Takes one argument placed after a colon and space, so passing 3 gives Module ID
        /// returned: 3.
        /// </summary>
        public const string ModuleIDReturned0 = "Module ID returned: {0}";
        #endregion
        #region QAITRequest Action
        /// <summary>
        /// This and the six messages after it share the QAITRequest. prefix and each take one
        /// value; formatting with a null argument leaves the text after the colon empty, as in
        /// QAITRequest.CallFrom: .
        /// </summary>
        public const string QAITRequestAction0 = "QAITRequest.Action: {0}";
        #endregion
        #region QAITRequest BindVarsXML
        public const string QAITRequestBindVarsXML0 = "QAITRequest.BindVarsXML: {0}";
        #endregion
        #region QAITRequest WithReturnHandle
        public const string QAITRequestWithReturnHandle0 = "QAITRequest.WithReturnHandle: {0}";
        #endregion
        #region QAITRequest CallFrom
        public const string QAITRequestCallFrom0 = "QAITRequest.CallFrom: {0}";
        #endregion
        #region QAITRequest RequestData
        public const string QAITRequestRequestData0 = "QAITRequest.RequestData: {0}";
        #endregion
        #region QAITRequest SetSchema
        public const string QAITRequestSetSchema0 = "QAITRequest.SetSchema: {0}";
        #endregion
        #region QAITRequest ProfileString
        public const string QAITRequestProfileString0 = "QAITRequest.ProfileString: {0}";
        #endregion
        #region RebarHandle
        /// <summary>
        /// Takes one argument after a colon and space; formatting an integer such as 1024 gives
        /// RebarHandle: 1024.
        /// </summary>
        public const string RebarHandle0 = "RebarHandle: {0}";
        #endregion
        #region QAITFeature
        public const string QAITFeature0 = "QAITFeature: {0}";
        #endregion
        #region ParseQPIXMLPre76
        /// <summary>
        /// This and the next constant differ only in Pre76 versus Post76; both are plain text with
        /// no placeholders.
        /// </summary>
        public const string ParseQPIXMLPre76 = "ParseQPIXMLPre76";
        #endregion
        #region ParseQPIXMLPost76
        public const string ParseQPIXMLPost76 = "ParseQPIXMLPost76";
        #endregion
        #region NoLoginNameButSendPassword
        /// <summary>
        /// The trailing ellipsis is part of the stored text and is written out exactly as shown.
        /// </summary>
        public const string NoLoginNameButSendPassword = "No login name but send password ....";
        #endregion
        #region ParseResult
        /// <summary>
        /// Ends in a colon but has no placeholder, so any result text has to be logged in a
        /// separate entry or joined on by the caller.
        /// </summary>
        public const string ParseResult = "Parse result:";
        #endregion        
        #region PrivilegeExplanationMissing
        /// <summary>
        /// The leading underscore again stands for the opening {0}; passing SELECT gives SELECT
        /// privilege explanation missing.
        /// </summary>
        public const string _0PrivilegeExplanationMissing = "{0} privilege explanation missing";
        #endregion
        #region TraceSetupSaveSetting
        public const string TraceSetupSaveSetting = "Trace Setup save setting.";
        #endregion
        #region UnhandledQAITFeature
        public const string UnhandledQAITFeature = "Unhandled QAITFeature";
        #endregion
        #region TParaCommInstanceGetSupportInfo
        public const string TParaCommInstanceGetSupportInfo = "TParaComm.Instance: getSupportInfo";
        #endregion
        #region TimingMode
        /// <summary>
        /// Both Timing formats share the element name and mode attribute and differ only in the
        /// second attribute, so ("fixed", 30) gives &lt;Timing mode="fixed" time="30"/&gt; with the
        /// first and &lt;Timing mode="fixed" iterations="30"/&gt; with the second; the caller picks
        /// one per mode.
        /// </summary>
        public const string TimingMode0Time1 = "<Timing mode=\"{0}\" time=\"{1}\"/>";
        public const string TimingMode0Iterations1 = "<Timing mode=\"{0}\" iterations=\"{1}\"/>";
        #endregion
        #region TheDistributionModelForTheThinkTimeCannotBeBlank
        public const string TheDistributionModelForTheThinkTimeCannotBeBlank = "The distribution model for the think time cannot be blank";
        #endregion
        #region Userload
        /// <summary>
        /// Needs three arguments in start, stop, step order, so (1, 10, 2) gives &lt;Userload
        /// start="1" stop="10" step="2"/&gt;; any literal brace added to these XML formats would
        /// have to be doubled as {{ or }}.
        /// </summary>
        public const string UserloadStart0Stop1Step2 = "<Userload start=\"{0}\" stop=\"{1}\" step=\"{2}\"/>";
        #endregion
        #region CallingProcessQAITRequest
        public const string CallingProcessQAITRequest = "Calling ProcessQAITRequest";
        #endregion
        #region ContentInXMLFile
        /// <summary>
        /// No space follows the colon, so passing &lt;root/&gt; gives Content in XML
        /// File:&lt;root/&gt;.
        /// </summary>
        public const string ContentInXMLFile0 = "Content in XML File:{0}";
        #endregion
        #region GeneralOptionsSaveSettings
        public const string GeneralOptionsSaveSettings = "General options: Save settings";
        #endregion
        #region GetBMFParameters
        /// <summary>
        /// Shares its region label with the constant below, which C# allows; this variant appends
        /// {0} with no separator, so passing 2 gives Get BMFParameters2.
        /// </summary>
        public const string GetBMFParameters0 = "Get BMFParameters{0}";
        #endregion
        #region GetBMFParameters
        /// <summary>
        /// Same text as the variant above without a placeholder, for use when there is no value to
        /// report.
        /// </summary>
        public const string GetBMFParameters = "Get BMFParameters";
        #endregion
        #region OracleHome
        /// <summary>
        /// Takes one argument, normally a directory path, placed after a colon and space.
        /// </summary>
        public const string OracleHome0 = "Oracle Home: {0}";
        #endregion
        #region InputIsOutOfBound
        public const string InputIsOutOfBound = "Input is out of bound.";
        #endregion
    }
}
