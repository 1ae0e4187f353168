/*
 * Gathers the program's shared string values in one static class: fixed keys, file names, XML
 * element and attribute names, Oracle parameter, view and column names, setting names, display
 * text, and composite-format templates meant for string.Format. Nearly every member is a const,
 * and the compiler copies a const's value into each assembly that references it, so an edited
 * value only takes effect in code recompiled against this class. The last group is made of plain
 * public static fields instead; these are read at run time, and any code can reassign them, which
 * changes what every later reader sees. The class declares no methods and needs no call order.
 * Members depend on each other only in that several hold the same text under different names.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
	/// <summary>
	/// Being static, the class can't be instantiated or inherited, so callers always write
	/// ConstOraCommon.Member. The regions and the order of declaration are only for reading;
	/// neither affects any value. Because the consts are compile-time constants, they can appear in
	/// switch case labels and attribute arguments, which the static fields at the end cannot.
	/// </summary>
	public static class ConstOraCommon
	{
		public const string About_Optimize_Indexes = "About_Optimize_Indexes";

		public const string AbbreviateJoinText = "AbbreviateJoinText";

		public const string Alert_Window = "Alert_Window";

		public const string About_Optimizing_SQL_Plan_Control = "About_Optimizing_SQL_Plan_Control";

		public const string Add_Inspectors_Jobs = "Add_Inspectors_Jobs";

		public const string Add_Performance_Analysis_Repository_BO = "Add_Performance_Analysis_Repository_BO";

		public const string Add_Scanner_Jobs_Wizard = "Add_Scanner_Jobs_Wizard";

		public const string Add_SQL_Text_OQ = "Add_SQL_Text_OQ";

		public const string Add_SQL_Scanners_OQ = "Add_SQL_Scanners_OQ";

		public const string Add_Performance_Analysis_SQL_Repository_Scanner = "Add_Performance_Analysis_SQL_Repository_Scanner";

		public const string Add_SQL_Inspectors_Scanner = "Add_SQL_Inspectors_Scanner";

		public const string Add_SQL_Inspectors_OQ = "Add_SQL_Inspectors_OQ";

		public const string Add_Source_Codes_Scanner = "Add_Source_Codes_Scanner";

		public const string Add_Source_Code_OQ = "Add_Source_Code_OQ";

		public const string Add_Database_Objects_Scanner = "Add_Database_Objects_Scanner";

		public const string Add_Database_Objects_OQ = "Add_Database_Objects_OQ";

		public const string Analyze_Custom_Scripts = "Analyze_Custom_Scripts";

		public const string Analyze_Compare_Databases = "Analyze_Compare_Databases";

		public const string Analyze_Parameter_Change = "Analyze_Parameter_Change";

		public const string Analyze_Additional_Indexes = "Analyze_Additional_Indexes";

		public const string Appearance_Options = "Appearance_Options";

		public const string BSSCDefault = "BSSCDefault";

		public const string Batch_List_Window = "Batch_List_Window";

		public const string Auto_Execution_SQLab = "Auto_Execution_SQLab";

		public const string Best_Alternative_Criteria_BO = "Best_Alternative_Criteria_BO";

		public const string StatusBar = "StatusBar";

		public const string ComparisonWarningThreshold = "ComparisonWarningThreshold";

		public const string Cost_and_Elapsed_Time_Comparison_Window = "Cost_and_Elapsed_Time_Comparison_Window";

		public const string Connect_to_the_Database_Outline = "Connect_to_the_Database_Outline";

		public const string Connect_to_the_Database_GlobalIndexing = "Connect_to_the_Database_GlobalIndexing";

		public const string Connect_to_the_database_SQLab = "Connect_to_the_database_SQLab";

		public const string Connect_to_the_database = "Connect_to_the_database";

		public const string Copyright = "copyright";

		public const string Connection_OQ = "Connection_OQ";

		public const string Compare_SQL_Statements = "Compare_SQL_Statements";

		public const string Comparison_Graph_Window_SQLab = "Comparison_Graph_Window_SQLab";

		public const string Column_Attributes_Dialog = "Column_Attributes_Dialog";

		public const string Collection_Layout = "Collection_Layout";

		public const string Compare_Indexes_layout = "Compare_Indexes_layout";

		public const string Comparison_Graphs_Window_GI = "Comparison_Graphs_Window_GI";

		public const string Compare_Window_GI = "Compare_Window_GI";

		public const string Compare_Execution_Plan_Alternatives = "Compare_Execution_Plan_Alternatives";

		public const string Configure_Baseline_Settings = "Configure_Baseline_Settings";

		public const string Collect_SQL_AI = "Collect_SQL_AI";

		public const string Create_Index_Scripts_AI = "Create_Index_Scripts_AI";

		public const string Create_Index_Scripts = "Create_Index_Scripts";

		public const string Creating_Reports = "Creating_Reports";

		public const string Directory_Setup_Options = "Directory_Setup_Options";

		public const string Describe_Detail_Window = "Describe_Detail_Window";

		public const string Entering_SQL_Statements = "Entering_SQL_Statements";

		public const string Deploy_Baselines = "Deploy_Baselines";

		public const string Enter_Parameter_Values_TL = "Enter_Parameter_Values_TL";

		public const string Enter_Parameter_Values = "Enter_Parameter_Values";

		public const string Deploy_Outlines = "Deploy_Outlines";

		public const string Execution_Method_BO = "Execution_Method_BO";

		public const string Execution_Plan_Options = "Execution_Plan_Options";

		public const string Execution_Plan_Window_SI = "Execution_Plan_Window_SI";

		public const string Execution_Statistics_Layout_GI = "Execution_Statistics_Layout_GI";

		public const string Generate_Optimized_Script = "Generate_Optimized_Script";

		public const string Inspector_Groups = "Inspector_Groups";

		public const string Hints_Other = "Hints_Other";

		public const string Hint_Optimization_Approaches = "Hint_Optimization_Approaches";

		public const string Hint_Join_Order = "Hint_Join_Order";

		public const string Hint_Access_Paths = "Hint_Access_Paths";

		public const string Intelligence_Optimization = "Intelligence_Optimization";

		public const string Test_Run_Settings = "Test_Run_Settings";

		public const string Test_Run_Special_Settings = "Test_Run_Special_Settings";

		public const string Test_Run_Options = "Test_Run_Options";

		public const string Index_Type_Options = "Index_Type_Options";

		public const string Intelligence_Index_Expert = "Intelligence_Index_Expert";

		public const string General_Best_Practices = "General_Best_Practices";

		public const string Global_Indexing_Console = "Global_Indexing_Console";

		public const string Indexes_Layout = "Indexes_Layout";

		public const string Index_Attributes_Dialog = "Index_Attributes_Dialog";

		public const string Global_Indexing_Options = "Global_Indexing_Options";

		public const string Generate_Report_AI = "Generate_Report_AI";

		public const string Generate_Report_OI = "Generate_Report_OI";

		public const string Generate_Optimize_SQL_Resolution_Report_Plan_Control = "Generate_Optimize_SQL_Resolution_Report_Plan_Control";

		public const string Generate_Execution_Plan_Alternatives = "Generate_Execution_Plan_Alternatives";

		public const string Export_Import_Migrate_Baselines = "Export_Import_Migrate_Baselines";

		public const string Intelligence_Plan_Control = "Intelligence_Plan_Control";

		public const string FullTableScanWarningThreshold = "FullTableScanWarningThreshold";

		public const string Inputting_Parameter_Values = "Inputting_Parameter_Values";

		public const string View_Best_Alternative = "View_Best_Alternative";

		public const string View_SQL_Information_Scan_SQL = "View_SQL_Information_Scan_SQL";

		public const string View_Best_Practices = "View_Best_Practices";

		public const string Use_Batch_Optimize = "Use_Batch_Optimize";

		public const string View_SQL_Text_Inspect_SGA = "View_SQL_Text_Inspect_SGA";

		public const string View_SQL_Statistics = "View_SQL_Statistics";

		public const string User_Feedback = "User_Feedback";

		public const string View_Statistics_Information_SQL_Rewrite = "View_Statistics_Information_SQL_Rewrite";

		public const string View_Statistics_Information_Plan_Control = "View_Statistics_Information_Plan_Control";

		public const string View_SQL_Information_Plan_Control = "View_SQL_Information_Plan_Control";

		public const string View_SQL_Information_SQL_Rewrite = "View_SQL_Information_SQL_Rewrite";

		public const string View_Schema_Information_SQL_Rewrite = "View_Schema_Information_SQL_Rewrite";

		public const string View_Schema_Information_Plan_Control = "View_Schema_Information_Plan_Control";

		public const string View_Baseline_Information_Baselines = "View_Baseline_Information_Baselines";

		public const string Using_the_Outline_Manager = "Using_the_Outline_Manager";

		public const string Inspected_SQL_Report = "Inspected_SQL_Report";

		public const string Manage_Jobs_Inspect_SGA = "Manage_Jobs_Inspect_SGA";

		public const string Manage_Jobs_ScanSQL = "Manage_Jobs_ScanSQL";

		public const string Create_a_Scanned_SQL_Report = "Create_a_Scanned_SQL_Report";

		public const string Group_Summary_Report = "Group_Summary_Report";

		public const string Create_Optimizer_Job_Report = "Create_Optimizer_Job_Report";

		public const string Retrieve_Result_Set = "Retrieve_Result_Set";

		public const string Manage_Jobs = "Manage_Jobs";

		public const string Parallel_Execution_Hints = "Parallel_Execution_Hints";

		public const string Options_Batch_Optimizer = "Options_Batch_Optimizer";

		public const string Manage_Batches = "Manage_Batches";

		public const string Optimizer_Opitons_SQLab = "Optimizer_Opitons_SQLab";

		public const string Memory_Thresholds = "Memory_Thresholds";

		public const string Manage_Baselines = "Manage_Baselines";

		public const string Notes_Window_SQLab = "Notes_Window_SQLab";

		public const string Messages_Window_SQLab = "Messages_Window_SQLab";

		public const string Optimize_SGA_Workload = "Optimize_SGA_Workload";

		public const string Optimize_Scan_Code_Workload = "Optimize_Scan_Code_Workload";

		public const string Optimize_Foglight_PA_Workload = "Optimize_Foglight_PA_Workload";

		public const string Optimize_AWR_Workload = "Optimize_AWR_Workload";

		public const string Jobs_Improved_Window = "Jobs_Improved_Window";

		public const string Scanner_Groups = "Scanner_Groups";

		public const string Query_Transformation_Hints = "Query_Transformation_Hints";

		public const string Scanner_Options_Optimization_Queue = "Scanner_Options_Optimization_Queue";

		public const string Performance_Assurance_Process = "Performance_Assurance_Process";

		public const string Review_Alternatives = "Review_Alternatives";

		public const string Selecting_Runtime_Statistics = "Selecting_Runtime_Statistics";

		public const string Scenario_Explorer_Window_GlobalIndexing = "Scenario_Explorer_Window_GlobalIndexing";

		public const string Resolution_Window = "Resolution_Window";

		public const string Resolution_Graphs_Window = "Resolution_Graphs_Window";

		public const string Resolution_Statistics_Window = "Resolution_Statistics_Window";

		public const string PA_Repository_Window = "PA_Repository_Window";

		public const string Review_Plan_Alternatives = "Review_Plan_Alternatives";

		public const string Review_Results_OI = "Review_Results_OI";

		public const string Select_SQL_Source = "Select_SQL_Source";

		public const string Review_Results_AI = "Review_Results_AI";

		public const string Statistics_Infomation_Window = "Statistics_Infomation_Window";

		public const string Statistics_Detail_Window_SQLab = "Statistics_Detail_Window_SQLab";

		public const string Statistics_Options = "Statistics_Options";

		public const string Table_Options = "Table_Options";

		public const string Test_for_Scalability_Options = "Test_for_Scalability_Options";

		public const string Termination_Criteria_BO = "Termination_Criteria_BO";

		public const string Test_for_Scalability_BO = "Test_for_Scalability_BO";

		public const string Analyze_Impact = "Analyze_Impact";

		public const string Send_to_Analyze_Impact_OI = "Send_to_Analyze_Impact_OI";

		public const string Send_to_SQL_Optimizer_Baselines = "Send_to_SQL_Optimizer_Baselines";

		public const string Session_Parameters = "Session_Parameters";

		public const string Optimization_Details = "Optimization_Details";

		public const string About_Execution_Plans = "About_Execution_Plans";

		public const string Tuning_Lab_Overview = "Tuning_Lab_Overview";

		public const string Loading_Saved_Optimization_Session = "Loading_Saved_Optimization_Session";

		public const string Batch_Optimizer_Overview = "Batch_Optimizer_Overview";

		public const string SQL_Classification_Rules = "SQL_Classification_Rules";

		public const string Outlines_Options = "Outlines_Options";

		public const string Plan_Change_Analyzer_Group = "Plan_Change_Analyzer_Group";

		public const string Statistics = "Statistics";

		public const string Collection_Time = "Collection_Time";

		public const string SQL_Filter = "SQL_Filter";

		public const string Session_Criteria = "Session_Criteria";

		public const string Collecting_Criteria = "Collecting_Criteria";

		public const string General_Information = "General_Information";

		public const string Index_Option = "Index_Option";

		public const string Plan_Options = "Plan_Options";

		public const string Index_Options = "Index_Options";

		public const string Quota = "Quota";

		public const string Optimization_Options = "Optimization_Options";

		public const string Analyzer_Options = "Analyzer_Options";

		public const string SQL_Inspector_Options = "SQL_Inspector_Options";

		public const string SQL_Scanner_options = "SQL_Scanner_options";

		public const string SQL_To_Execute_BO = "SQL_To_Execute_BO";

		public const string Trace_Setup_Options = "Trace_Setup_Options";

		public const string Complex_SQL = "Complex_SQL";

		public const string Problematic_SQL = "Problematic_SQL";

		public const string Simple_SQL = "Simple_SQL";

		public const string General_Options = "General_Options";

		public const string View_SQL_Text = "View_SQL_Text";

		public const string SQL_List_Window = "SQL_List_Window";

		public const string SQL_Scanner_Overview = "SQL_Scanner_Overview";

		public const string SQL_Inspector_Overview = "SQL_Inspector_Overview";

		public const string Create_Job_Summary_Report = "Create_Job_Summary_Report";

		public const string SQL_Conversion_Overview = "SQL_Conversion_Overview";

		public const string SQL_List = "SQL_List";

		public const string SQL_Classification = "SQL_Classification";

		public const string HelpId = "HelpId";

		public const string Topic = "Topic";

		public const string Register_SQL_Translation = "Register_SQL_Translation";

		public const string Multiple_Bind_Values = "Multiple_Bind_Values";

		#region XML Version Structure Related - New for 9.3

		// XML Version Structure Related - New for 9.3

		public const string ChooseConnectionXml = @"ChooseConnection.xml";
		/// <summary>
		/// The .xml values here and further down are bare file names with no directory part. A
		/// caller has to join them to a folder, for example with Path.Combine, before opening the
		/// file.
		/// </summary>
		public const string CommonGroupListXml = @"CommonGroupList.xml";

		/// <summary>
		/// These values contain spaces, so they can't serve as XML element or attribute names,
		/// unlike the XML_ group below. They fit places where names may hold spaces, such as
		/// dictionary keys or Windows registry value names.
		/// </summary>
		public const string LastUpgradedVersion = @"Last Upgraded Version";
		public const string Product = @"Product";
		public const string ProductVersion = @"Product Version";
		public const string ApplicationPath = @"Application Path";
		public const string BuildNumber = @"Build Number";


		public const string BFactory4Application = @"BFactory4.Application";

		public const string ExecuteSQLScalabilityTest = @"ExecuteSQLScalabilityTest";

		public const string AddDatabaseObjectsXml = @"AddDatabaseObjects.xml";

		public const string A = @"A";

		/// <summary>
		/// A composite-format template. string.Format(CON_ID0, 3) gives "&lt;CON_ID: 3&gt;". The
		/// angle brackets are literal characters, not XML markup, because the text is never parsed
		/// as XML here.
		/// </summary>
		public const string CON_ID0 = @"<CON_ID: {0}>";

		/// <summary>
		/// These four display sentences each end with their own full stop. Text appended after one
		/// of them needs a leading space, or the words run together.
		/// </summary>
		public const string CreateAGroupToStartWorking = @"Create a group to start working.";

		public const string NoGroupIsAvailable = @"No group is available.";

		public const string SelectAGroupToWorkWith = @"Select a group to work with.";

		public const string SelectAGroupToView = @"Select a group to view.";

		/// <summary>
		/// This is the name of the one-row table that Oracle provides for selecting expressions,
		/// for example SELECT SYSDATE FROM DUAL.
		/// </summary>
		public const string DUAL = @"DUAL";

		/// Text to display a directory
		public const string DIR = "<DIR>";

		public const string GroupManagerGridXml = @"GroupManagerGrid.xml";

		/// <summary>
		/// These are upper-case column names, the form in which Oracle's data dictionary reports
		/// unquoted identifiers. A DataRow or reader lookup that uses them only finds columns whose
		/// names are spelled and cased the same way.
		/// </summary>
		public const string REFERENCED_NAME = @"REFERENCED_NAME";

		public const string REFERENCED_TYPE = @"REFERENCED_TYPE";

		public const string REFERENCED_OWNER = @"REFERENCED_OWNER";

		/// <summary>
		/// PACKAGE BODY and TYPE BODY hold a space between two words. PACKAGE is a prefix of
		/// PACKAGE BODY, so a StartsWith test against PACKAGE also matches a body; an equality test
		/// tells the two apart.
		/// </summary>
		public const string PACKAGEBODY = "PACKAGE BODY";

		public const string TYPEBODY = "TYPE BODY";

		public const string PACKAGE = "PACKAGE";


		public const string PrefTraceSetupXml = @"PrefTraceSetup.xml";

		/// <summary>
		/// This is the single column name that Oracle's DBMS_XPLAN.DISPLAY table function returns.
		/// Each row of that result holds one line of the formatted plan.
		/// </summary>
		public const string PLAN_TABLE_OUTPUT = @"PLAN_TABLE_OUTPUT";

		/// <summary>
		/// This is a fixed run of hyphens and has no format placeholders. It is safe to pass as a
		/// plain argument, and also as a format string, because it contains no braces.
		/// </summary>
		public const string ScriptMessageSep = "---------------------------------";

		/// <summary>
		/// Two placeholders joined by " - ". string.Format(ScriptMessageTimestamped, "t1", "Done")
		/// gives "t1 - Done", so the first argument leads the line.
		/// </summary>
		public const string ScriptMessageTimestamped = "{0} - {1}";

		public const string SubmitSQLScalabilityTest = @"SubmitSQLScalabilityTest";

		/// <summary>
		/// These are text file names whose middle parts, HKLM and HKCU, are the usual abbreviations
		/// of two Windows registry hives. Like the .xml names, they carry no directory.
		/// </summary>
		public const string TParaCommInstanceInfoTxt = @"TParaComm.InstanceInfo.txt";

		public const string Registry_HKLM_QSOO = @"Registry_HKLM_QSOO.txt";

		public const string Registry_HKCU_QSOO = @"Registry_HKCU_QSOO.txt";

		public const string Registry_HKCU_QSOOShared = @"Registry_HKCU_QSOOShared.txt";

		public const string Registry_HKLM_Oracle = @"Registry_HKLM_Oracle.txt";

		/// <summary>
		/// This equals typeof(DateTime).FullName, so it can be compared with a Type.FullName string
		/// or with a type name read from text, without a reference to the type itself.
		/// </summary>
		public const string SystemDateTime = @"System.DateTime";

		/// <summary>
		/// string.Format(_01Tmp, "plan", "1") gives "plan~1.tmp". The tilde and the .tmp extension
		/// are fixed text, and the arguments fill the parts before and after the tilde.
		/// </summary>
		public const string _01Tmp = @"{0}~{1}.tmp";

		/// <summary>
		/// The leading space lets the result be appended directly to an existing condition. "A = 1"
		/// + string.Format(OR0, "B = 2") gives "A = 1 OR B = 2".
		/// </summary>
		public const string OR0 = @" OR {0}";

		/// <summary>
		/// The @ prefix keeps each backslash literal, and the value ends with one. The braces are
		/// plain text, so passing this value as the format string of string.Format would make it
		/// read them as a placeholder and throw a FormatException.
		/// </summary>
		public const string CLSIDD44A1917A2FC4873837CD2B37654D77CLocalServer32 = @"CLSID\{D44A1917-A2FC-4873-837C-D2B37654D77C}\LocalServer32\";

		/// <summary>
		/// This holds only a closing tag. It matches the end of a Context element in XML text, but
		/// on its own it is not a well-formed XML fragment.
		/// </summary>
		public const string Context = @"</Context>";

		public const string GetConnectionSchemaXml = @"GetConnectionSchema.xml";

		/// <summary>
		/// In Oracle a public synonym is listed with owner PUBLIC and object type SYNONYM. These
		/// two values are in the upper case used by the dictionary views.
		/// </summary>
		public const string SYNONYM = @"SYNONYM";

		public const string PUBLIC = @"PUBLIC";

		public const string LookupDisplay = @"LookupDisplay";

		public const string SelectConnectionEXEXml = @"SelectConnectionEXE.xml";

		public const string SchemaValue = @"SchemaValue";

		/// <summary>
		/// This holds the same text as VI_TABLE_OWNER. The two names are separate constants, so
		/// editing one of them leaves the other unchanged.
		/// </summary>
		public const string DO_TABLE_OWNER = @"TABLE_OWNER";

		public const string TABLE_TYPE = @"TABLE_TYPE";

		public const string ModifyDT = @"ModifyDT";

		public const string MODULE_NAME = @"[MODULE_NAME]";

		public const string DisplayText = @"DisplayText";

		public const string ObjectType = @"ObjectType";
		public const string ObjectType_NonDisplay = @"ObjectType_NonDisplay";
		public const string TempProfiles = @"TempProfiles";

		public const string ConnectionProfileDisplay = @"ConnectionProfileDisplay";

		public const string GroupName = @"GroupName";

		public const string SYS = @"SYS";

		/// <summary>
		/// The same text as SQLType_Display_SELECT, declared under another name. The same holds for
		/// TABLE_NAME and VI_TABLE_NAME, and for OWNER and VI_OWNER.
		/// </summary>
		public const string SS_SELECT = @"SELECT";

		public const string TblSchemaName = @"tblSchemaName";

		/// <summary>
		/// The text "Version" also appears as XML_Version. Both are const, so either name yields an
		/// identical string.
		/// </summary>
		public const string OldProduct_Version = @"Version";


		/// Constants for schema collection
		public const string INDEX = "INDEX";

		public const string Header = "Header";

		public const string GroupID = "GroupID";

		public const string ConnectionProfile = "ConnectionProfile";

		/// <summary>
		/// This is the upper-case column name again, the same value as VI_TABLE_NAME below.
		/// </summary>
		public const string TABLE_NAME = @"TABLE_NAME";

		public const string Description = @"Description";

		/// <summary>
		/// Across this class the FC_ members hold text with a capitalised first letter, such as
		/// "Name", "Value", "Type", "True", while the SC_ members hold lower-case text, such as
		/// "name", "value", "type", "true". Any case-sensitive comparison or XML lookup treats each
		/// pair as different strings.
		/// </summary>
		public const string FC_Name = @"Name";

		public const string VALUE = @"VALUE";

		/// <summary>
		/// "value", "Value" and "VALUE" are three distinct strings. Code that must accept more than
		/// one of them needs to test each of them or compare with
		/// StringComparison.OrdinalIgnoreCase.
		/// </summary>
		public const string SC_Value = @"value";

		public const string FC_Value = @"Value";

		public const string ID = @"ID";

		public const string Registry = @"Registry";

		/// <summary>
		/// string.Format(_0Temp, "Plan") gives "PlanTemp". The suffix is appended directly, with no
		/// separator.
		/// </summary>
		public const string _0Temp = @"{0}Temp";

		/// <summary>
		/// Three placeholders, with fixed separators. string.Format(ConnectionProfile_012, "u1",
		/// "db1", "h1") gives "ConnectionProfile_u1@db1(h1)". The order of the arguments fixes
		/// where each one lands.
		/// </summary>
		public const string ConnectionProfile_012 = @"ConnectionProfile_{0}@{1}({2})";
		/// <summary>
		/// string.Format(Rule01, "R", "3") gives "R_3". ConstUnderscore holds the same separator on
		/// its own.
		/// </summary>
		public const string Rule01 = @"{0}_{1}";

		/// <summary>
		/// string.Format(ProfileString01, "USER", "u1") gives "USER = 'u1'". The value is wrapped
		/// in single quotes and the argument text is inserted exactly as given.
		/// </summary>
		public const string ProfileString01 = @"{0} = '{1}'";

		/// <summary>
		/// This is an opening tag with no closing '&gt;'. As a prefix it matches both
		/// "&lt;Binds&gt;" and "&lt;Binds " followed by attributes, and also any longer element
		/// name that starts with the same letters.
		/// </summary>
		public const string Binds = @"<Binds";//XML

		public const string NORMAL = @"NORMAL";

		/// <summary>
		/// The opening and closing tag names are separate arguments. string.Format(BMFXMLStr012,
		/// "Name", "x", "Name") gives "&lt;Name&gt;x&lt;/Name&gt;", and passing two different names
		/// produces mismatched tags.
		/// </summary>
		public const string BMFXMLStr012 = @"<{0}>{1}</{2}>";

		public const string ConstUnderscore = @"_";

		/// <summary>
		/// These are single letters in parentheses, declared from z down to a. Their order of
		/// declaration has no effect; an ordinal sort of the values puts "(a)" first, because every
		/// value starts with the same '(' character.
		/// </summary>
		public const string AlOrder_Z = @"(z)";

		public const string AlOrder_Y = @"(y)";

		public const string AlOrder_X = @"(x)";

		public const string AlOrder_W = @"(w)";

		public const string AlOrder_V = @"(v)";

		public const string AlOrder_U = @"(u)";

		public const string AlOrder_T = @"(t)";

		public const string AlOrder_S = @"(s)";

		public const string AlOrder_R = @"(r)";

		public const string AlOrder_Q = @"(q)";

		public const string AlOrder_P = @"(p)";

		public const string AlOrder_O = @"(o)";

		public const string AlOrder_N = @"(n)";

		public const string AlOrder_M = @"(m)";

		public const string AlOrder_L = @"(l)";

		public const string AlOrder_K = @"(k)";

		public const string AlOrder_J = @"(j)";

		public const string AlOrder_I = @"(i)";

		public const string AlOrder_H = @"(h)";

		public const string AlOrder_G = @"(g)";

		public const string AlOrder_F = @"(f)";

		public const string AlOrder_E = @"(e)";

		public const string AlOrder_D = @"(d)";

		public const string AlOrder_C = @"(c)";

		public const string AlOrder_B = @"(b)";

		public const string AlOrder_A = @"(a)";

		/// <summary>
		/// These tokens are the names wrapped in square brackets, the same style as MODULE_NAME. A
		/// call such as text.Replace(DATABASE_OBJECT_NAME, "EMP") swaps every occurrence of the
		/// whole bracketed token.
		/// </summary>
		public const string DATABASE_OBJECT_NAME = @"[DATABASE_OBJECT_NAME]";

		public const string DATABASE_OBJECT_CATEGORY = @"[DATABASE_OBJECT_CATEGORY]";

		public const string DATABASE_OBJECT_SCHEMA = @"[DATABASE_OBJECT_SCHEMA]";

		public const string SCAN_USING_SCHEMA = @"[SCAN_USING_SCHEMA]";

		public const string SelectedObject = @"SelectedObject";

		public const string ObjectsByUsers = @"Objects By Users";

		public const string DatabaseObject = @"DatabaseObject";
		public const string DatabaseObject_NonDisplay = @"DatabaseObject_NonDisplay";
		public const string DatabaseObjectsXml = @"DatabaseObjects.xml";

		public const string Functions = @"Functions";

		/// <summary>
		/// Unlike the single-word plurals nearby, this value holds a space. The same is true of its
		/// singular forms DB_MaterializedView and DBObj_MaterializedView.
		/// </summary>
		public const string MaterializedViews = "Materialized Views";

		public const string PARepositoryXml = @"PARepository.xml";

		public const string ChkSubDir = @"ChkSubDir";

		public const string SourceCodeXml = @"SourceCode.xml";

		public const string ItemValue = @"ItemValue";

		public const string Packages = @"Packages";

		public const string Procedures = @"Procedures";

		public const string Triggers = @"Triggers";

		public const string Views = @"Views";

		public const string SQLInspectorXml = @"SQLInspector.xml";

		public const string AvailableScanner = @"AvailableScanner";

		/// <summary>
		/// string.Format(_0XSD1Xsd, "C:/app", "Job") gives "C:/app/XSD/Job.xsd". The separators are
		/// forward slashes and the .xsd extension is added by the template.
		/// </summary>
		public const string _0XSD1Xsd = @"{0}/XSD/{1}.xsd";

		public const string AvailableInspector = @"AvailableInspector";

		public const string SelectedScanner = @"SelectedScanner";

		public const string SelectedInspector = @"SelectedInspector";

		public const string FolderName = @"FolderName";

		public const string ItemName = @"ItemName";

		public const string IncludeDependents = @"IncludeDependents";

		public const string FolderFileType = @"FolderFileType";

		public const string SelectedInspectorObject = @"SelectedInspectorObject";

		public const string ProfileString = @"ProfileString";

		public const string FileType = @"FileType";

		public const string FileName = @"FileName";

		public const string AvailableScannerObject = @"AvailableScannerObject";

		public const string TABLE = @"TABLE";

		public const string AvailableGroupObject = @"AvailableGroupObject";

		public const string SchemaName = @"SchemaName";

		public const string SelectedScannerObject = @"SelectedScannerObject";

		/// <summary>
		/// "INVALID".Contains(VALID) is true, so a substring test cannot tell the two statuses
		/// apart. Only a whole-value comparison separates VALID from INVALID.
		/// </summary>
		public const string VALID = @"VALID";

		public const string AvailableInspectorObject = @"AvailableInspectorObject";

		public const string SelectedGroupObject = @"SelectedGroupObject";

		/// <summary>
		/// The tbl-prefixed values are ordinary strings with mixed case. Like the other names, they
		/// only match an identical spelling under an ordinal comparison.
		/// </summary>
		public const string TblSourceCodeFile = @"tblSourceCodeFile";

		/// <summary>
		/// This differs from PA_RS_PHYSICAL_READS in two ways: it has a space instead of an
		/// underscore, and it is in title case. The two are never equal, even when compared without
		/// regard to case.
		/// </summary>
		public const string PhysicalReads = "Physical Reads";

		public const string Node = @"Node";

		public const string OWNER = @"OWNER";

		public const string TblSourceCodeFolder = @"tblSourceCodeFolder";

		public const string TblSelectedObject = @"tblSelectedObject";

		public const string STATUS = @"STATUS";

		public const string TblSelectedScanner = @"tblSelectedScanner";

		public const string TblAvailableInspector = @"tblAvailableInspector";

		public const string TblSelectedInspector = @"tblSelectedInspector";

		public const string TblAvailableScanner = @"tblAvailableScanner";

		public const string ParsingUser = @"ParsingUser";

		public const string ParsingUser_Display = @"ParsingUser_Display";

		public const string NAME = @"NAME";

		public const string TYPE = @"TYPE";

		public const string FC_Type = @"Type";

		/// <summary>
		/// In SQL LIKE patterns the percent sign matches any run of characters, including an empty
		/// one. For example, "EMP" + ConstPercent gives the pattern "EMP%".
		/// </summary>
		public const string ConstPercent = @"%";

		/// <summary>
		/// In .NET directory searches the "*.*" pattern also matches file names that have no
		/// extension, so it selects every file in the searched folder.
		/// </summary>
		public const string FileSearchPattern = @"*.*";

		public const string CloseSquareBracket = @"]";

		public const string OpenSquareBracket = @"[";

		/// <summary>
		/// This is a two-character arrow, a hyphen followed by a greater-than sign. It contains no
		/// braces, so it is also safe inside format strings.
		/// </summary>
		public const string ConstPointer = @"->";

		/// <summary>
		/// These are title-case object type names. DBObj_Function through DBObj_MaterializedView
		/// hold the same words in upper case, so "Materialized View" and "MATERIALIZED VIEW" are
		/// equal only under a case-insensitive comparison.
		/// </summary>
		public const string DB_Function = @"Function";

		public const string DB_MaterializedView = @"Materialized View";

		public const string DB_Package = @"Package";

		public const string DB_Procedure = @"Procedure";

		public const string DB_Trigger = @"Trigger";

		public const string DB_View = @"View";

		public const string CHAR = @"CHAR";

		public const string NCHAR = @"NCHAR";

		/// <summary>
		/// This has the form of a namespace-qualified name with no file extension, the form that a
		/// ResourceManager base name takes. QuestTuningOracleCommonRcWorkflowCommon is the same
		/// kind of value.
		/// </summary>
		public const string QuestTuningOracleMainRsLayouts = @"Quest.Tuning.Oracle.Main.rsLayouts";

		public const string QSOO_HelpChm = @"QSOO_Help.chm";

		/// <summary>
		/// These SQL statement types are in title case, such as "Merge" and "Select". The
		/// SQLType_Display_ members hold the upper-case forms, so mapping from one set to the other
		/// needs an explicit step such as ToUpperInvariant, or a table.
		/// </summary>
		public const string SQLType_XML_Merge = @"Merge";

		public const string SQLType_XML_Insert = @"Insert";

		public const string SQLType_XML_Update = @"Update";

		public const string SQLType_XML_Delete = @"Delete";

		public const string SQLType_XML_Select = @"Select";

		public const string SQLType_XML_Unknown = @"Unknown";

		public const string FC_Date = @"Date";

		public const string FC_DateTime = @"DateTime";

		#region From DataRowExtensions

		public const string DATE = @"DATE";

		#endregion

		/// <summary>
		/// These are Oracle built-in data type names, in the upper case in which the data
		/// dictionary reports them.
		/// </summary>
		public const string Oracle_DataType_VARCHAR2 = @"VARCHAR2";

		public const string Oracle_DataType_CLOB = @"CLOB";

		public const string Oracle_DataType_NUMBER = @"NUMBER";

		public const string Oracle_DataType_LONG = @"LONG";

		public const string SQLType_Display_SELECT = @"SELECT";

		public const string SQLType_Display_INSERT = @"INSERT";

		public const string SQLType_Display_UPDATE = @"UPDATE";

		public const string SQLType_Display_DELETE = @"DELETE";

		public const string SQLType_Display_MERGE = @"MERGE";

		public const string UNKNOWN = @"UNKNOWN";

		/// <summary>
		/// Three regular-expression patterns. On "Reg934", RegexPrefix matches "Reg", RegexNumber
		/// matches "934", and RegexPrefixNumber matches the whole "Reg934". On "934" alone,
		/// RegexPrefix and RegexPrefixNumber find no match, because each needs at least one
		/// non-digit.
		/// </summary>
		public const string RegexNumber = @"[0-9]+";

		public const string RegexPrefix = @"[^0-9]+";

		public const string RegexPrefixNumber = @"[^0-9]+[0-9]+";

		/// <summary>
		/// The XML_ values are element and attribute names. Because XML names are case-sensitive,
		/// pairs such as XML_Stats and XML_STATS, or XML_ParsingUser and XML_PARSINGUSER, name
		/// different nodes, and a lookup with the wrong one returns nothing.
		/// </summary>
		public const string XML_CallFrom = @"CallFrom";

		public const string XML_Boolean = @"Boolean";

		public const string XML_BindValue = @"BindValue";

		public const string XML_BindDatatype = @"BindDatatype";

		public const string XML_BindName = @"BindName";

		public const string XML_BindClientId = @"BindClientId";

		public const string XML_BindId = @"BindId";

		public const string XML_Argument = @"Argument";

		public const string XML_ConnectionName = @"ConnectionName";

		public const string XML_CurrentReg = @"CurrentReg";

		public const string XML_DirectoryObjectPath = @"DirectoryObjectPath";

		public const string XML_DirectoryObjectName = @"DirectoryObjectName";

		public const string XML_DefName = @"DefName";

		public const string XML_DefaultShow = @"DefaultShow";

		public const string XML_DirectoryObjectReadable = @"DirectoryObjectReadable";

		public const string XML_DirectoryObjects = @"DirectoryObjects";

		/// <summary>
		/// This is "href" in lower case, while most of the XML_ names start with a capital letter.
		/// Element or attribute lookups need this exact case.
		/// </summary>
		public const string XML_Href = @"href";

		public const string XML_ImportProfile = @"ImportProfile";

		public const string XML_ExportProfile = @"ExportProfile";

		public const string XML_PreviousReg = @"PreviousReg";

		public const string XML_MigrationType = @"MigrationType";

		public const string XML_RegKey = @"RegKey";

		public const string XML_Qso_version = @"qso_version";

		public const string XML_RegDefValue = @"RegDefValue";

		public const string XML_OraHome = @"OraHome";

		public const string XML_PlansMigrated = @"PlansMigrated";

		public const string XML_PlansImported = @"PlansImported";

		public const string XML_PlansExported = @"PlansExported";

		public const string XML_SendFrom = @"SendFrom";

		public const string XML_ColOrder = @"ColOrder";

		public const string XML_ColType = @"ColType";

		public const string XML_ColName = @"ColName";

		public const string XML_StrColSymbol = @"StrColSymbol";

		public const string XML_NumColSymbol = @"NumColSymbol";

		public const string XML_AsceColSymbol = @"AsceColSymbol";

		public const string XML_DescColSymbol = @"DescColSymbol";

		public const string XML_SQLInspected = @"SQLInspected";

		public const string XML_InspStatus = @"InspStatus";

		public const string XML_Processed = @"Processed";

		public const string XML_SnapshotTime = @"SnapshotTime";

		public const string XML_StartAt = @"StartAt";

		public const string XML_Interval = @"Interval";

		public const string XML_EndAt = @"EndAt";

		public const string XML_SQLPos = @"SQLPos";

		public const string XML_HasConversion = @"HasConversion";

		public const string XML_SQLRunCost = @"SQLRunCost";

		public const string XML_StatT = @"StatT";

		public const string XML_JobDefFileExt = @"JobDefFileExt";

		public const string XML_SpoolFileExt = @"SpoolFileExt";

		public const string XML_TopSQL = @"TopSQL";

		public const string XML_AllSQL = @"AllSQL";

		public const string XML_AdHocSnapshot = @"AdHocSnapshot";

		public const string XML_ConnModule = @"ConnModule";

		public const string XML_ConnSchema = @"ConnSchema";

		public const string XML_IgnoreInternalSQL = @"IgnoreInternalSQL";

		public const string XML_Container = @"Container";

		public const string XML_ConnUser = @"ConnUser";

		public const string XML_GroupType = @"GroupType";

		public const string XML_SchemaForWorkflow = @"SchemaForWorkflow";

		public const string XML_Col = @"Col";

		public const string XML_ContextXML = @"ContextXML";

		/// <summary>
		/// The same text as ChkSubDir, declared under a second name.
		/// </summary>
		public const string XML_ChkSubDir = @"ChkSubDir";

		public const string XML_AvaiableIdxList_Disp = @"AvaiableIdxList_Disp";

		public const string XML_Arguments = @"Arguments";

		public const string XML_Caller = @"Caller";

		public const string XML_CIAXml = @"CIAXml";

		public const string XML_Idx_id = @"idx_id";

		public const string XML_Descending = @"Descending";

		public const string XML_DBType = @"DBType";

		public const string XML_MessageBox = @"MessageBox";

		public const string XML_InstanceName = @"InstanceName";

		public const string XML_LicenseKey = @"LicenseKey";

		public const string XML_License = @"License";

		public const string XML_ParsingSchemaEXE = @"ParsingSchemaEXE";

		public const string XML_OSUserName = @"OSUserName";

		public const string XML_FromSQLText = @"FromSQLText";

		public const string XML_FromJobID = @"FromJobID";

		public const string XML_FromGroupID = @"FromGroupID";

		public const string XML_PARep = @"PARep";

		public const string XML_OrderBy = @"OrderBy";

		public const string XML_OracleHomeName = @"OracleHomeName";

		public const string XML_Operation = @"Operation";

		public const string XML_ServiceName = @"ServiceName";

		public const string XML_ServerName = @"ServerName";

		public const string XML_SessionID = @"SessionID";

		public const string XML_BySessionID = @"BySessionID";

		public const string XML_WholeServer = @"WholeServer";

		public const string XML_OraUserName = @"OraUserName";

		public const string XML_Terminal = @"Terminal";

		public const string XML_ConnectionIdentity = @"ConnectionIdentity";

		public const string XML_RegName = @"RegName";

		public const string XML_RuleID = @"RuleID";

		/// <summary>
		/// Compare XML_PlanBaselines and XML_PlanBaseline, which differ only by the trailing s. As
		/// a prefix test, "PlanBaseline" matches both.
		/// </summary>
		public const string XML_PlanBaselines = @"PlanBaselines";
		public const string XML_RefId = @"RefId";

		public const string XML_Renamed = @"renamed";

		public const string XML_Ref_count = @"ref_count";

		public const string XML_Statistic = @"Statistic";

		public const string XML_SQLType = @"SQLType";

		public const string XML_SQLTEXT_H = @"SQLTEXT_H";

		public const string XML_SiteMessage = @"SiteMessage";

		public const string XML_SetSchema = @"SetSchema";

		public const string XML_Unused = @"unused";

		public const string XML_Used = @"used";

		public const string XML_Creator = @"Creator";

		public const string XML_ConvertedSQL = @"ConvertedSQL";

		public const string XML_ConnectionProfileForPA = @"ConnectionProfileForPA";

		public const string XML_Clientid = @"clientid";

		public const string XML_Functional = @"Functional";

		public const string XML_DropScript = @"DropScript";

		/// <summary>
		/// This is declared without the @ prefix. Since the text holds no backslash or double
		/// quote, the value is the same either way.
		/// </summary>
		public const string XML_EndTime = "EndTime";
		public const string XML_Excluding = @"Excluding";

		public const string XML_DumpFile = @"DumpFile";

		public const string XML_HighlightList = @"HighlightList";

		public const string XML_Html = @"Html";

		public const string XML_JobID = @"JobID";

		public const string XML_KeyType = @"KeyType";

		public const string XML_OSUser = @"OSUser";

		public const string XML_Percentage = @"Percentage";

		public const string XML_Port = @"Port";

		public const string XML_SchemaOrPath = @"SchemaOrPath";

		public const string XML_Bind = @"Bind";

		public const string XML_Stage = @"stage";

		public const string XML_UserName = @"UserName";

		public const string XML_SID = @"SID";

		public const string XML_STATEMENT = @"STATEMENT";

		public const string XML_SQLClassificationRules = @"SQLClassificationRules";

		public const string XML_TypeString = @"TypeString";

		public const string XML_Classification = @"Classification";

		public const string XML_TableObj = @"TableObj";

		public const string XML_Rule = @"Rule";

		public const string XML_SQLLength = @"SQLLength";

		public const string XML_Length = @"Length";

		public const string XML_EliSQL = @"EliSQL";

		public const string XML_RequestAction = @"RequestAction";
		public const string XML_ExportType = @"ExportType";

		public const string XML_Handle = @"Handle";

		public const string XML_Size = @"Size";

		public const string XML_SubType = @"SubType";

		public const string XML_JobType = @"JobType";

		public const string XML_ConnectAs = @"ConnectAs";

		public const string XML_UIaction = @"UIaction";

		public const string XML_IndexObj = @"IndexObj";

		public const string XML_Offset = @"Offset";

		public const string XML_Count = @"Count";

		public const string XML_IsFunction = @"isFunction";

		public const string XML_Order = @"order";

		public const string XML_RowCount = @"RowCount";

		public const string XML_Source = @"Source";

		public const string XML_ProfileString = @"ProfileString";

		public const string XML_ProgramName = @"ProgramName";

		public const string XML_Accepted = @"Accepted";

		public const string XML_Origin = @"Origin";

		public const string XML_PlanBaseline = @"PlanBaseline";

		public const string XML_ErrorMsg = @"ErrorMsg";

		/// <summary>
		/// "Statements" and "STATEMENTS" differ only in case, so as XML names they refer to
		/// different elements. A reader that has to accept both must try each of them.
		/// </summary>
		public const string XML_Post76Statements = @"Statements";

		public const string XML_Pre76STATEMENTS = @"STATEMENTS";

		public const string XML_Jobs = @"Jobs";

		public const string XML_Groups = @"Groups";

		/// <summary>
		/// This is "key" in lower case, unlike XML_KeyType, "KeyType", just below.
		/// </summary>
		public const string XML_Key = @"key";

		public const string XML_Filename = @"Filename";

		public const string XML_Host = @"Host";

		public const string XML_Fixed = @"Fixed";

		public const string XML_Class = @"Class";

		public const string XML_InspType = @"InspType";

		public const string XML_InspName = @"InspName";

		public const string XML_InspDesc = @"InspDesc";

		public const string XML_Method = @"Method";

		public const string XML_LastModified = @"LastModified";

		public const string XML_Path = @"Path";

		public const string XML_IndexScript = @"IndexScript";

		public const string XML_Parameters = @"Parameters";

		public const string XML_Instances = @"instances";

		public const string XML_UserComments = @"UserComments";

		public const string XML_SchemaName = @"SchemaName";

		/// <summary>
		/// XML_REVERSE, XML_COMPRESS and XML_PARALLEL equal Scr_REVERSE, Scr_COMPRESS and
		/// Scr_PARALLEL. XML_Degree is "degree" and XML_Instances is "instances", whereas
		/// Scr_DEGREE and Scr_INSTANCES are upper case.
		/// </summary>
		public const string XML_REVERSE = @"REVERSE";

		public const string XML_COMPRESS = @"COMPRESS";

		public const string XML_Degree = @"degree";


		public const string XML_PARALLEL = @"PARALLEL";

		public const string XML_NoPlan = @"NoPlan";

		public const string XML_Mode = @"Mode";

		public const string XML_STAT = @"STAT";

		public const string XML_PlanName = @"PlanName";

		public const string XML_SQLHandle = @"SQLHandle";
		public const string XML_Columns = @"Columns";

		public const string XML_SQLName = @"SQLName";
		public const string XML_Percent = @"percent";

		/// <summary>
		/// "datatype" and "Datatype" are two XML names that differ only in their first letter.
		/// </summary>
		public const string XML_datatype = @"datatype";

		public const string XML_Datatype = @"Datatype";

		public const string XML_Job = @"Job";

		/// <summary>
		/// "SQLs" here and XML_QAIT_Sqls ("Sqls") differ in case, so each matches only its own
		/// spelling.
		/// </summary>
		public const string XML_SQLs = @"SQLs";

		public const string XML_SQLID = @"SQLID";

		public const string XML_ParsingSchema = @"ParsingSchema";

		public const string XML_QAIT_Sqls = @"Sqls";

		public const string XML_Options = @"Options";

		public const string XML_Schema = @"Schema";

		public const string XML_Message = @"Message";

		public const string XML_ExplainPlan = @"ExplainPlan";

		public const string XML_DBMSXPlan = @"DBMSXPlan";

		public const string XML_Plan = @"Plan";

		/// <summary>
		/// This is the four-letter word "null", not a null reference. string.IsNullOrEmpty returns
		/// false for it, and it is not equal to an empty string.
		/// </summary>
		public const string XML_Null = @"null";

		public const string XML_Password = @"Password";

		public const string XML_Version = @"Version";

		public const string XML_Action = @"Action";

		public const string XML_IndexName = @"IndexName";

		public const string XML_ModifiedDT = @"ModifiedDT";

		public const string XML_ConnectionProfile = @"ConnectionProfile";

		public const string XML_Command = @"Command";

		public const string XML_Connection = @"Connection";

		public const string XML_Column = @"Column";

		public const string XML_Group = @"Group";

		public const string XML_Enabled = @"Enabled";

		public const string XML_OriginalSQL = @"OriginalSQL";

		public const string XML_SQLText = @"SQLText";

		public const string XML_Desc = @"Desc";

		public const string XML_Status = @"Status";

		public const string XML_SQL = @"SQL";

		public const string XML_Stats = @"Stats";

		public const string XML_STATS = @"STATS";

		public const string XML_ParsingUser = @"ParsingUser";

		public const string XML_PARSINGUSER = @"PARSINGUSER";

		public const string XML_Name = @"Name";

		public const string XML_SC_Name = @"name";

		public const string XML_SC_Type = @"type";

		public const string XML_Type = @"Type";

		public const string XML_SC_Id = @"id";

		/// <summary>
		/// "ID" and XML_SC_Id ("id") are different XML names. The same applies to XML_Name against
		/// XML_SC_Name, and XML_Type against XML_SC_Type.
		/// </summary>
		public const string XML_ID = @"ID";

		public const string XML_SC_Value = @"value";

		public const string XML_Module = @"Module";

		public const string XML_Registry = @"Registry";

		public const string XML_User = @"User";

		public const string XML_Server = @"Server";

		public const string XML_SC_Error = @"error";

		public const string XML_StartTime = @"StartTime";

		public const string XML_Error = @"Error";

		public const string XML_Binds = @"Binds";


		public const string XML_Line = @"Line";

		public const string XML_SQLStatements = @"SQLStatements";


		public const string XML_InstantClient = @"InstantClient";

		public const string XML_InstantClientPath = @"InstantClientPath";

		#endregion

		#region For DBMS_XPLAN.DISPLAY used in OptimizationInfoAI, OptimizerAI

		// For DBMS_XPLAN.DISPLAY used in OptimizationInfoAI, OptimizerAI

		public const string BANNER = @"BANNER";

		/// <summary>
		/// These are Oracle initialization parameter names, in the lower case in which the NAME
		/// column of V$PARAMETER holds them. A comparison with values read from that view has to
		/// keep the same case.
		/// </summary>
		public const string Asm_power_limit = @"asm_power_limit";

		public const string Cell_offload_processing = @"cell_offload_processing";

		public const string Cell_offload_plan_display = @"cell_offload_plan_display";

		public const string Ddl_wait_for_locks = @"ddl_wait_for_locks";

		public const string Db_file_name_convert = @"db_file_name_convert";

		public const string Db_file_multiblock_read_count = @"db_file_multiblock_read_count";

		public const string Db_create_online_log_dest_5 = @"db_create_online_log_dest_5";

		public const string Db_create_online_log_dest_4 = @"db_create_online_log_dest_4";

		public const string Db_create_online_log_dest_3 = @"db_create_online_log_dest_3";

		public const string Db_create_online_log_dest_2 = @"db_create_online_log_dest_2";

		public const string Db_create_online_log_dest_1 = @"db_create_online_log_dest_1";

		public const string Db_create_file_dest = @"db_create_file_dest";

		public const string Db_block_checking = @"db_block_checking";

		public const string Cursor_sharing = @"cursor_sharing";

		public const string Create_stored_outlines = @"create_stored_outlines";

		public const string Hash_area_size = @"hash_area_size";

		public const string Global_names = @"global_names";

		public const string Filesystemio_options = @"filesystemio_options";

		/// <summary>
		/// Among the parameter names this value is capitalised and is not an Oracle parameter name,
		/// so it won't match any row of the parameter views. NewValue, ORDINAL and the form file
		/// name below are in the same position.
		/// </summary>
		public const string DisplayName = @"DisplayName";

		public const string Workarea_size_policy = @"workarea_size_policy";

		public const string Log_archive_min_succeed_dest = @"log_archive_min_succeed_dest";

		public const string Log_archive_dest_state_10 = @"log_archive_dest_state_10";

		public const string Log_archive_dest_state_9 = @"log_archive_dest_state_9";

		public const string Log_archive_dest_state_8 = @"log_archive_dest_state_8";

		public const string Log_archive_dest_state_7 = @"log_archive_dest_state_7";

		public const string Log_archive_dest_state_6 = @"log_archive_dest_state_6";

		public const string Log_archive_dest_state_5 = @"log_archive_dest_state_5";

		public const string Log_archive_dest_state_4 = @"log_archive_dest_state_4";

		public const string Log_archive_dest_state_3 = @"log_archive_dest_state_3";

		public const string Log_archive_dest_state_2 = @"log_archive_dest_state_2";

		public const string Log_archive_dest_state_1 = @"log_archive_dest_state_1";

		public const string Log_archive_dest_10 = @"log_archive_dest_10";

		public const string Log_archive_dest_9 = @"log_archive_dest_9";

		public const string Log_archive_dest_8 = @"log_archive_dest_8";

		public const string Log_archive_dest_7 = @"log_archive_dest_7";

		public const string Log_archive_dest_6 = @"log_archive_dest_6";

		public const string Log_archive_dest_5 = @"log_archive_dest_5";

		public const string Log_archive_dest_4 = @"log_archive_dest_4";

		public const string Log_archive_dest_3 = @"log_archive_dest_3";

		public const string Log_archive_dest_2 = @"log_archive_dest_2";

		public const string Log_archive_dest_1 = @"log_archive_dest_1";

		public const string Parallel_min_percent = @"parallel_min_percent";

		public const string Parallel_instance_group = @"parallel_instance_group";

		public const string Optimizer_index_cost_adj = @"optimizer_index_cost_adj";

		public const string Optimizer_index_caching = @"optimizer_index_caching";

		public const string Optimizer_features_enable = @"optimizer_features_enable";

		public const string Optimizer_dynamic_sampling = @"optimizer_dynamic_sampling";

		public const string Olap_page_pool_size = @"olap_page_pool_size";

		public const string Object_cache_optimal_size = @"object_cache_optimal_size";

		public const string Object_cache_max_size_percent = @"object_cache_max_size_percent";

		public const string Nls_timestamp_tz_format = @"nls_timestamp_tz_format";

		public const string Nls_timestamp_format = @"nls_timestamp_format";

		public const string Nls_time_tz_format = @"nls_time_tz_format";

		public const string Nls_time_format = @"nls_time_format";

		public const string Nls_territory = @"nls_territory";

		public const string Nls_sort = @"nls_sort";

		public const string Nls_numeric_characters = @"nls_numeric_characters";

		public const string Nls_nchar_conv_excp = @"nls_nchar_conv_excp";

		public const string Nls_length_semantics = @"nls_length_semantics";

		public const string Nls_iso_currency = @"nls_iso_currency";

		public const string Nls_dual_currency = @"nls_dual_currency";

		public const string Nls_date_language = @"nls_date_language";

		public const string Nls_date_format = @"nls_date_format";

		public const string Nls_currency = @"nls_currency";

		public const string Nls_comp = @"nls_comp";

		public const string Nls_calendar = @"nls_calendar";

		public const string NewValue = @"NewValue";

		public const string Nls_language = @"nls_language";

		public const string Max_dump_file_size = @"max_dump_file_size";

		public const string Plsql_warnings = @"plsql_warnings";

		public const string Plsql_v2_compatibility = @"plsql_v2_compatibility";

		public const string Plsql_optimize_level = @"plsql_optimize_level";

		public const string Plsql_debug = @"plsql_debug";

		public const string Plsql_ccflags = @"plsql_ccflags";

		public const string Plsql_code_type = @"plsql_code_type";

		public const string Resumable_timeout = @"resumable_timeout";

		public const string Remote_dependencies_mode = @"remote_dependencies_mode";

		public const string Query_rewrite_integrity = @"query_rewrite_integrity";

		public const string Query_rewrite_enabled = @"query_rewrite_enabled";

		public const string ORDINAL = "ORDINAL";

		/// <summary>
		/// string.Format(NAME0, Cursor_sharing) gives "NAME='cursor_sharing'". The argument is
		/// placed between single quotes exactly as given.
		/// </summary>
		public const string NAME0 = @"NAME='{0}'";

		public const string RunResultFormXml = @"RunResultForm.xml";

		public const string Star_transformation_enabled = @"star_transformation_enabled";

		public const string Sqltune_category = @"sqltune_category";

		public const string Sql_version = @"sql_version";

		public const string Sort_area_size = @"sort_area_size";

		public const string Sort_area_retained_size = @"sort_area_retained_size";

		public const string Skip_unusable_indexes = @"skip_unusable_indexes";

		public const string Session_cached_cursors = @"session_cached_cursors";

		public const string Tracefile_identifier = @"tracefile_identifier";

		public const string Timed_statistics = @"timed_statistics";

		public const string Timed_os_statistics = @"timed_os_statistics";

		public const string Hash_join_enabled = @"hash_join_enabled";

		/// <summary>
		/// Oracle parameter names that start with an underscore, as this one and _unnest_subquery
		/// do, must be written in double quotes in an ALTER SESSION or ALTER SYSTEM statement. The
		/// C# identifier simply repeats the name.
		/// </summary>
		public const string _optimizer_sortmerge_join_enabled = @"_optimizer_sortmerge_join_enabled";

		public const string Statistics_level = @"statistics_level";

		public const string Sql_trace = @"sql_trace";

		public const string _unnest_subquery = @"_unnest_subquery";

		public const string Use_stored_outlines = @"use_stored_outlines";
		#endregion
		/// <summary>
		/// These are the dynamic performance views behind V$PARAMETER and V$PARAMETER_VALID_VALUES,
		/// qualified with the SYS owner so that they resolve without a public synonym.
		/// </summary>
		public const string SYSV_PARAMETER_VALID_VALUES = "SYS.V_$PARAMETER_VALID_VALUES";

		#region For E4SQLScalUsers

		// For E4SQLScalUsers

		public const string _6 = @"6";

		/// <summary>
		/// These are digit strings, declared out of numeric order. int.Parse(_4) gives 4, but an
		/// ordinal sort of digit strings only matches numeric order while every value has one
		/// digit.
		/// </summary>
		public const string _4 = @"4";

		public const string _3 = @"3";

		public const string _5 = @"5";

		public const string _2 = @"2";

		public const string Optimizer_mode = @"optimizer_mode";

		public const string SYSV_PARAMETER = "SYS.V_$PARAMETER";

		/// <summary>
		/// The same text as XML_SC_Name and XML_SC_Type, declared again under the plain SC_ prefix.
		/// </summary>
		public const string SC_Name = @"name";

		public const string SC_Type = @"type";

		#endregion
		#region From ProductVersion

		// From ProductVersion

		public const string _934 = @"9.3.4";

		/// <summary>
		/// These are dotted version strings. Ordinal string order matches version order here only
		/// because each part has a single digit, so "8.9.1" sorts before "9.0.0". System.Version
		/// treats "7.5" as lower than "7.5.0", because the missing build number counts as -1.
		/// </summary>
		public const string _933 = @"9.3.3";

		public const string _932 = @"9.3.2";

		public const string _931 = @"9.3.1";

		public const string _930 = @"9.3.0";

		public const string _923 = @"9.2.3";

		public const string _922 = @"9.2.2";

		public const string _921 = @"9.2.1";

		public const string _920 = @"9.2.0";

		public const string _910 = @"9.1.0";

		public const string _900 = @"9.0.0";

		public const string _891 = @"8.9.1";

		public const string _890 = @"8.9.0";

		public const string _881 = @"8.8.1";

		public const string _880 = @"8.8.0";

		public const string _871 = @"8.7.1";

		public const string _870 = @"8.7.0";

		public const string _860 = @"8.6.0";

		public const string _850 = @"8.5.0";

		public const string _800 = @"8.0.0";

		public const string _753 = @"7.5.3";

		public const string _752 = @"7.5.2";

		public const string _751 = @"7.5.1";

		public const string _741 = @"7.4.1";

		public const string _740 = @"7.4.0";

		/// <summary>
		/// These two-part values, such as "7.3", differ from the three-part forms, such as "7.5.0".
		/// They are never equal as strings, even where the versions they name coincide.
		/// </summary>
		public const string _73 = @"7.3";

		public const string _72 = @"7.2";

		public const string _70 = @"7.0";

		public const string _74 = @"7.4";

		public const string _750 = @"7.5.0";

		public const string _75 = @"7.5";

		public const string AskMigrationNeeded = @"Ask Migration Needed";

		/// <summary>
		/// The value starts with a backslash, so on Windows it is a rooted path. Path.Combine(dir,
		/// CONNPOOLINI) returns just "\CONNPOOL.INI" and drops dir, whereas dir + CONNPOOLINI gives
		/// a path inside dir when dir has no trailing backslash.
		/// </summary>
		public const string CONNPOOLINI = @"\CONNPOOL.INI";
		#endregion
		/// <summary>
		/// These setting names contain spaces and, in several cases, a unit in parentheses, such as
		/// "(milliseconds)". The unit is only part of the name: nothing here converts or checks any
		/// value.
		/// </summary>
		public const string UserSpecifiedPlanTableName = @"User-specified plan table name";
		public const string UserSpecifiedPlanTableSchema = @"User-specified plan table schema";
		public const string UserSpecifiedPlanTable = @"User-specified plan table";
		public const string NumberOfThinktimeMilliseconds = @"Number of thinktime (milliseconds)";
		public const string QuestSQLOptimizerForOracleShared = "Quest SQL Optimizer for Oracle Shared";
		public const string MaximumNumberOfVirtualUsers = @"Maximum number of virtual users";
		public const string MinimumNumberOfVirtualUsers = @"Minimum number of virtual users";
		public const string LastSearchBarEngine = @"Last Search Bar Engine";
		public const string LastWelcomeWindowTask = @"Last Welcome Window Task";
		public const string LaunchEdition = "LaunchEdition";
		public const string PlanUserPrefXMLPath = "PlanUserPrefXMLPath";
		public const string PlanColors = "PlanColors";
		public const string ShowWelcomeWindowOnNextStartup = @"Show Welcome Window on next startup";
		public const string StepValueOfVirtualUsers = @"Step value of virtual users";
		public const string ShowManagePlanTab = @"Show ManagePlan tab";
		public const string TheNumberOfTimesEachSQLStatementShouldExecute = @"The number of times each SQL statement should execute";
		public const string TheDurationThatEachSQLStatementShouldExecuteMilliseconds = @"The duration that each SQL statement should execute (milliseconds)";
		public const string TheDistributionModelForTheThinkTimeOfTheSQLStatements = @"The distribution model for the think time of the SQL statements";
		public const string MessageBox = "MessageBox";
		public const string Scan = "Scan";
		public const string Preferences = "Preferences";
		public const string SQLTrace = "SQL Trace";
		public const string Section = "Section";
		public const string Session = "Session";
		public const string Common = "Common";
		public const string PM_SQLab = "PM_SQLab";

		public const string PM_BatchOptimizer = "PM_BatchOptimizer";

		public const string ApplicationDataDirectory = "Application data directory";
		public const string BatchOptimize = "Batch Optimize";
		/// <summary>
		/// These are the yes/no and true/false spellings held in separate members. bool.Parse
		/// accepts "True", "TRUE" and "true" regardless of case, but rejects "Y", "T", "Yes" and
		/// "1". Those need their own comparison.
		/// </summary>
		public const string SC_Y = @"y";
		public const string Y = @"Y";
		public const string Set = "Set";
		public const string Task = "Task";
		public const string Oracle = "Oracle";
		public const string SC_N = @"n";
		public const string OptimizeSQL = "Optimize SQL";
		public const string Group = "Group";
		public const string FC_Yes = @"Yes";
		public const string FC_No = @"No";
		public const string T = @"T";
		public const string SC_T = @"t";
		public const string SC_F = @"f";
		public const string F = @"F";
		public const string FC_True = @"True";
		public const string TRUE = @"TRUE";
		public const string SC_True = @"true";
		public const string FALSE = @"FALSE";
		public const string FC_False = @"False";
		public const string SC_False = @"false";
		/// <summary>
		/// int.Parse turns these into 0, 1 and -1. As strings, "-1" sorts before "0" under an
		/// ordinal comparison, because '-' has a lower code than the digits.
		/// </summary>
		public const string _0 = @"0";
		public const string _1 = @"1";
		public const string MinusOne = "-1";

		#region For Outlines BC

		// For Outlines BC

		public const string SQLClassification = @"SQL Classification";

		#endregion
		public const string QuestSQLOptimizerForOracleBeta = "Quest SQL Optimizer for Oracle Beta";
		public const string QuestSQLOptimizerForOracleTrial = "Quest SQL Optimizer for Oracle Trial";
		public const string QuestSQLOptimizerForOracle = "Quest SQL Optimizer for Oracle";
		public const string QuestSoftware = "Quest Software";
		public const string LanguageForApplication = @"Language for Application";

		public const string EN = @"EN";

		public const string CHS = @"CHS";

		/// <summary>
		/// These are language-region names in the form that CultureInfo accepts, for example new
		/// CultureInfo(EN_US). EN and CHS are shorter codes of a different form.
		/// </summary>
		public const string EN_US = @"en-US";

		public const string ZH_CN = @"zh-CN";

		/// <summary>
		/// The digits after Reg repeat the digits of the dotted versions above, for example Reg934
		/// and _934 = "9.3.4". Reg730 and Reg720 line up with the two-part _73 and _72, not with a
		/// three-part value.
		/// </summary>
		public const string Reg934 = @"Reg934";

		public const string Reg933 = @"Reg933";

		public const string Reg932 = @"Reg932";

		public const string Reg931 = @"Reg931";

		public const string Reg930 = @"Reg930";

		public const string Reg923 = @"Reg923";

		public const string Reg922 = @"Reg922";

		public const string Reg921 = @"Reg921";

		public const string Reg920 = @"Reg920";

		public const string Reg910 = @"Reg910";

		public const string Reg900 = @"Reg900";

		public const string Reg891 = @"Reg891";

		public const string Reg890 = @"Reg890";

		public const string Reg881 = @"Reg881";

		public const string Reg880 = @"Reg880";

		public const string Reg871 = @"Reg871";

		public const string Reg870 = @"Reg870";

		public const string Reg860 = @"Reg860";

		public const string Reg850 = @"Reg850";

		public const string Reg800 = @"Reg800";

		public const string Reg753 = @"Reg753";

		public const string Reg752 = @"Reg752";

		public const string Reg751 = @"Reg751";

		public const string Reg750 = @"Reg750";

		public const string Reg741 = @"Reg741";

		public const string Reg740 = @"Reg740";

		public const string Reg730 = @"Reg730";

		public const string Reg720 = @"Reg720";

		#region For ScriptAI

		// For ScriptAI
		public const string ClassificationDesc = @"ClassificationDesc";

		public const string CTBNum = @"CTBNum";

		public const string CTableNumber = @"CTableNumber";

		public const string DescPara = @"DescPara";

		public const string Desc_code = @"desc_code";

		public const string FName = @"FName";

		public const string FunctionNames = @"FunctionNames";

		public const string FullIdx = @"FullIdx";

		public const string VName = @"VName";

		public const string VariableName = @"VariableName";

		public const string Param = @"Param";

		public const string ObjectSize = @"ObjectSize";

		public const string ObjectSchema = @"ObjectSchema";

		public const string ObjectDatabase = @"ObjectDatabase";

		public const string NumberOfTables = @"NumberOfTables";

		public const string PTableNumber = @"PTableNumber";

		public const string RuleDescPara = @"RuleDescPara";

		public const string RuleDescCode = @"RuleDescCode";

		public const string RuleDescName = @"RuleDescName";

		public const string RulesDesc = @"RulesDesc";

		public const string RuleDesc = @"RuleDesc";

		public const string RuleTitleCode = @"RuleTitleCode";

		public const string RuleTitle = @"RuleTitle";

		public const string InvalidErrMessage = @"ErrMessage";

		public const string PNLRow = @"PNLRow";

		public const string PNLSize = @"PNLSize";

		public const string PFTRow = @"PFTRow";

		public const string PFTSize = @"PFTSize";

		public const string NestedNoSize = @"NestedNoSize";

		public const string NestedInit = @"NestedInit";

		public const string NestedSize = @"NestedSize";

		public const string NestedRow = "NestedRow";

		public const string PTBNum = @"PTBNum";

		public const string PName = @"PName";

		public const string PackageNames = @"PackageNames";

		public const string RName = @"RName";

		public const string ReplaceNames = @"ReplaceNames";

		public const string PaName = @"PaName";

		public const string ParamNames = @"ParamNames";

		public const string PL = @"PL";

		public const string TBNoSize = @"TBNoSize";

		public const string TBInit = @"TBInit";

		public const string TBSize = @"TBSize";

		public const string TBRow = @"TBRow";

		public const string STBNum = @"STBNum";

		public const string Unavailable = @"Unavailable";

		public const string ConversionList = @"ConversionList";
		public const string C = @"C";

		public const string M = @"M";

		public const string K = @"K";

		public const string U = @"U";

		public const string D = @"D";

		public const string Title_code = @"title_code";

		public const string SometimesSomeData = @"sometimes SomeData";

		public const string Conversion = "Conversion";

		public const string Criteria = @"Criteria";

		public const string ClassObject = @"Object";

		public const string TypeString = @"TypeString";

		public const string SQLClassificationRules = @"SQLClassificationRules";

		public const string Title = @"Title";

		public const string Data = @"Data";

		public const string Rule = @"Rule";

		public const string Pa = @"Pa";

		#endregion
		/// <summary>
		/// SCLD and S hold the same single letter. A comparison against either name matches the
		/// other's text.
		/// </summary>
		public const string SCLD = "S";

		public const string LocalV = "V";

		/// <summary>
		/// Several of these codes are prefixes of others: "CV" begins "CVC" and "CVCo", and "CC"
		/// begins "CCo" and "CCoC". With StartsWith, the longer code has to be tested first, or the
		/// shorter one matches it.
		/// </summary>
		public const string CVCo = "CVCo";

		public const string CVC = "CVC";

		public const string CCoC = "CCoC";

		public const string CV = "CV";

		public const string CCo = "CCo";

		public const string CC = "CC";

		public const string S = @"S";

		public const string P = @"P";

		/// <summary>
		/// The same text as XML_NoPlan, declared under a second name.
		/// </summary>
		public const string NoPlan = @"NoPlan";

		public const string ObjectName = @"ObjectName";

		public const string N = @"N";

		public const string INVALID = @"INVALID";

		public const string I = @"I";

		/// <summary>
		/// SIMPLE, COMPLEX and PROBLEMATIC are upper case. Simple_SQL, Complex_SQL and
		/// Problematic_SQL are different strings with an underscore suffix, so neither set matches
		/// the other.
		/// </summary>
		public const string SIMPLE = @"SIMPLE";

		#region For SQL Classification

		// For SQL Classification

		public const string OriginalSQL = @"OriginalSQL";

		public const string FC_SQLCl_Name = @"Name";

		/// <summary>
		/// FC_SQLCoType and FC_SQLCl_Type both hold "Type", and SC_SQLCl_Type holds "type". The
		/// first two are interchangeable in value.
		/// </summary>
		public const string FC_SQLCoType = @"Type";

		public const string SC_SQLCl_Type = @"type";

		public const string FC_SQLCl_Type = @"Type";

		public const string FC_SQLCoDesc = @"Desc";

		public const string FC_SQLCl_SQLClassification = @"SQLClassification";

		public const string COMPLEX = @"COMPLEX";

		public const string PROBLEMATIC = @"PROBLEMATIC";

		#endregion
		public const string PlanExplorer_GridRowAutoHeight = "Plan Explorer - Row Auto Height";

		public const string ExeSQLScalability = "ExeSQLScalability";

		public const string ExecuteLoginScriptFile = "Execute Login Script File";

		public const string ExecuteLoginScript = "Execute Login Script";

		public const string ExecuteByIteration = "Execute by iteration";

		public const string Queue = "Queue";

		public const string QuestTuningOracleCommonRcWorkflowCommon = "Quest.Tuning.Oracle.Common.rcWorkflowCommon";

		public const string Scanner = "Scanner";

		public const string Xml = "xml";

		/// <summary>
		/// "NOTAssigned" and VI_NotAssigned ("NotAssigned") differ only in the case of two letters.
		/// They compare equal only when case is ignored.
		/// </summary>
		public const string NOTAssigned = "NOTAssigned";

		public const string NumberSign = "#";

		/// <summary>
		/// "here#Link1".Split('#') gives "here" and "Link1". The second part equals Link1, and the
		/// same holds for HereLink2 and Link2, since NumberSign is the separator in each.
		/// </summary>
		public const string HereLink2 = "here#Link2";

		public const string HereLink1 = "here#Link1";

		public const string Explain = "Explain";

		public const string Virtual = "Virtual";

		public const string _VirtualIndexForm_Grid_LayoutXml = "_VirtualIndexForm_Grid_Layout.xml";

		public const string Link2 = "Link2";

		public const string EditorFunctionIndex = "EditorFunctionIndex";

		public const string SGA = "SGA";

		#region From PlanUserPreference

		// From PlanUserPreference

		public const string Unused = @"Unused";

		/// <summary>
		/// Used ("Used") and XML_Used ("used") differ in case. The same is true of Unused and
		/// XML_Unused.
		/// </summary>
		public const string Used = @"Used";

		public const string Clear = @"Clear";

		public const string Add = @"Add";

		public const string DESCEND = @"DESCEND";

		public const string Load = @"Load";

		public const string Modify = @"Modify";

		public const string IndexGen = @"IndexGen";

		public const string Link1 = @"Link1";

		public const string VI_TABLE_OWNER = "TABLE_OWNER";

		public const string COLUMN_EXPRESSION = "COLUMN_EXPRESSION";

		public const string CheckEdit = @"CheckEdit";

		public const string COLUMN_POSITION = @"COLUMN_POSITION";

		public const string VI_CREATED = "CREATED";

		public const string Baseline = @"Baseline";

		public const string SQLRewrite = @"SQLRewrite";

		/// <summary>
		/// If this prefix is placed in a SQL LIKE pattern, such as "SYS_%", the underscore matches
		/// any single character. The pattern then also matches names such as "SYSX1" unless the
		/// underscore is escaped.
		/// </summary>
		public const string SYS_ = "SYS_";

		public const string OBJECT_NAME = "OBJECT_NAME";

		public const string VI_NotAssigned = @"NotAssigned";

		public const string ASC = @"ASC";

		public const string INDEX_NAME = "INDEX_NAME";

		public const string BITMAP = @"BITMAP";

		public const string COLUMN_NAME = "COLUMN_NAME";

		public const string UNIQUE = @"UNIQUE";

		public const string UserDefined = @"UserDefined";

		public const string VI_OWNER = "OWNER";

		public const string VI_TABLE_NAME = "TABLE_NAME";

		public const string Original = @"Original";

		public const string None = @"None";

		/// <summary>
		/// These upper-case SQL keywords match Oracle's DDL spelling. Scr_DESC and DESC hold the
		/// same value, and so do Scr_BITMAP and BITMAP.
		/// </summary>
		public const string Scr_REVERSE = @"REVERSE";

		public const string Scr_COMPRESS = @"COMPRESS";

		public const string Scr_INSTANCES = @"INSTANCES";

		public const string Scr_DEGREE = @"DEGREE";

		public const string Scr_PARALLEL = @"PARALLEL";

		public const string Scr_DESC = @"DESC";

		public const string Scr_BITMAP = @"BITMAP";

		public const string Scr_UNIQUE = @"UNIQUE";

		/// <summary>
		/// Unlike the other Scr_ keywords, this one ends with a space. So Scr_TABLESPACE + "USERS"
		/// gives "TABLESPACE USERS", whereas Scr_ON + "T" gives "ONT".
		/// </summary>
		public const string Scr_TABLESPACE = @"TABLESPACE ";

		public const string Scr_ON = @"ON";

		public const string Scr_INDEX = @"INDEX";

		public const string Scr_CREATE = @"CREATE";

		public const string DESC = @"DESC";

		public const string Bounds = @"Bounds";

		public const string SQLObjFullStop = @".";

		public const string SQLSemiColon = @";";

		public const string CloseBracket = @")";

		public const string OpenBracket = @"(";

		public const string Comma = @",";

		/// <summary>
		/// The leading comma and space allow repeated appending. Starting from "IX1", appending
		/// string.Format(IndexNameInErrorMsg, "IX2") gives "IX1, IX2".
		/// </summary>
		public const string IndexNameInErrorMsg = @", {0}";

		#endregion
		public const string DisplayCol = @"DisplayCol";

		public const string AutoSendToOptimizer = "AutoSendToOptimizer";

		/// <summary>
		/// These action names repeat their identifiers exactly. They are plain strings, so
		/// comparisons with them are ordinal and case-sensitive.
		/// </summary>
		public const string InspGetGroups = @"InspGetGroups";
		public const string InspCreateGroup = @"InspCreateGroup";
		public const string InspModifyGroup = @"InspModifyGroup";
		public const string InspDeleteGroup = @"InspDeleteGroup";
		public const string InspAddJobs = @"InspAddJobs";
		public const string InspGetJobs = @"InspGetJobs";
		public const string InspDeleteJobs = @"InspDeleteJobs";
		public const string InspModifyJob = @"InspModifyJob";
		public const string InspAbortedJob = @"InspAbortedJob";
		public const string InspAbortJobs = @"InspAbortJobs";
		public const string InspRunJob = @"InspRunJob";
		public const string InspGISendJob = @"InspGISendJob";
		public const string InspBMFSaveJob = @"InspBMFSaveJob";

		public const string InspChangeSQL = @"InspChangeSQL";
		public const string InspChangeJob = @"InspChangeJob";
		public const string InspChangeGroup = @"InspChangeGroup";
		public const string InspCheckSQLs = @"InspCheckSQLs";
		public const string InspGetSQLDetails = @"InspGetSQLDetails";
		public const string InspModifyJobSQL = @"InspModifyJobSQL";
		public const string InspGetJobSQLs = @"InspGetJobSQLs";
		public const string InspUpdateAbortedJob = @"InspUpdateAbortedJob";

		public const string ScanGetJobs = @"ScanGetJobs";
		public const string ScanGetGroups = @"ScanGetGroups";

		public const string _9 = @"9";

		public const string X = @"X";

		public const string XML_Duration = "Duration";

		public const string Optimizer_use_sql_plan_baselines = @"optimizer_use_sql_plan_baselines";

		public const string Optimizer_capture_sql_plan_baselines = @"optimizer_capture_sql_plan_baselines";

		/// <summary>
		/// This is a self-closing empty element. An XML parser reads it as an element named patches
		/// with no children.
		/// </summary>
		public const string Patches = @"<patches/>";

		public const string PARAMETER_NAME = @"PARAMETER_NAME";

		public const string PARAMETER_VALUE = @"PARAMETER_VALUE";

		/// <summary>
		/// Both are Oracle data dictionary views that list database users, qualified with the SYS
		/// owner.
		/// </summary>
		public const string SYSCDB_USERS = "SYS.CDB_USERS";
		public const string SYSALL_USERS = "SYS.ALL_USERS";
		public const string PLAN_RETENTION_WEEKS = "PLAN_RETENTION_WEEKS";

		#region From Dbms_SpmUtility

		/// <summary>
		/// SPACE_BUDGET_PERCENT and PLAN_RETENTION_WEEKS are the configuration parameter names used
		/// by Oracle's DBMS_SPM package, in upper case.
		/// </summary>
		public const string SPACE_BUDGET_PERCENT = @"SPACE_BUDGET_PERCENT";

		public const string USER = @"USER";
		#endregion
		public const string ConstAt = "@";
		/// <summary>
		/// Two single quotes are how SQL writes one quote inside a quoted literal.
		/// "it's".Replace(SingleQuote, DoubleSingleQuote) gives "it''s".
		/// </summary>
		public const string DoubleSingleQuote = @"''";

		public const string SingleQuote = @"'";

		/// <summary>
		/// In a verbatim string a doubled double quote stands for one, so this value is a single
		/// double-quote character. SingleQuote and SlashSingleQuote both hold one single quote.
		/// </summary>
		public const string SlashDoubleQuote = @"""";

		public const string SlashSingleQuote = @"'";

		public const string Colon = @":";

		public const string Row = @"Row";

		#region From Measure

		public const string MB = @"MB";

		#endregion
		public const string SCRULESXML = @"SCRULES.XML";
		public const string SCRuleTemplates = @"SCRuleTemplates";

		#region From SQLClauses

		/// <summary>
		/// This is Oracle's plan operation and option joined by a space, as they appear together in
		/// formatted plan text.
		/// </summary>
		public const string TABLEACCESSFULL = @"TABLE ACCESS FULL";

		/// <summary>
		/// string.Format with 3 returns the same dotted text ending in ".TSC3". The result has the
		/// form of a namespace-qualified type name.
		/// </summary>
		public const string QuestTuningOracleCommonSQLClassificationTSC0 = "Quest.Tuning.Oracle.Common.SQLClassification.TSC{0}";
		#endregion
		public const string Unit = @"Unit";

		public const string PMMigratePlanBaseline = @"PMMigratePlanBaseline";

		public const string PMMigrateAllPlanBaseline = @"PMMigrateAllPlanBaseline";

		/// <summary>
		/// These upper-case names match columns of Oracle's DBA_SQL_PLAN_BASELINES view. YES and NO
		/// are the values that its ENABLED, ACCEPTED and FIXED columns hold.
		/// </summary>
		public const string LAST_VERIFIED = @"LAST_VERIFIED";

		public const string LAST_EXECUTED = @"LAST_EXECUTED";

		public const string PMImportPlanBaseline = @"PMImportPlanBaseline";

		public const string PMExportPlanBaseline = @"PMExportPlanBaseline";

		public const string PMExportAllPlanBaseline = @"PMExportAllPlanBaseline";
		public const string GetBaselineDBMSXPlan = "GetBaselineDBMSXPlan";

		public const string SIGNATURE = @"SIGNATURE";

		#region From ConvertPlanBaseline

		public const string AUTOPURGE = "AUTOPURGE";

		#endregion
		public const string ByCriteria = @"ByCriteria";

		public const string SelectedBySQLHandle = @"SelectedBySQLHandle";

		public const string CREATOR = @"CREATOR";

		public const string END_OF_FETCH_COUNT = @"END_OF_FETCH_COUNT";

		public const string FETCHES = @"FETCHES";

		public const string CREATED = @"CREATED";

		public const string DIRECT_WRITES = @"DIRECT_WRITES";

		public const string DISK_READS = @"DISK_READS";

		public const string OPTIMIZER_COST = @"OPTIMIZER_COST";

		/// <summary>
		/// ROWS_PROCESSED and ELAPSED_TIME hold the same text as PA_RS_ROWS_PROCESSED and
		/// PA_RS_ELAPSED_TIME further down.
		/// </summary>
		public const string ROWS_PROCESSED = @"ROWS_PROCESSED";

		public const string ACCEPTED = @"ACCEPTED";

		public const string PARSING_SCHEMA_NAME = @"PARSING_SCHEMA_NAME";

		public const string ORIGIN = @"ORIGIN";

		public const string EXECUTIONS = @"EXECUTIONS";

		public const string FIXED = @"FIXED";

		public const string LAST_MODIFIED = @"LAST_MODIFIED";

		public const string BUFFER_GETS = @"BUFFER_GETS";

		public const string PLAN_NAME = @"PLAN_NAME";

		public const string SQL_HANDLE = @"SQL_HANDLE";

		public const string VERSION = @"VERSION";

		public const string ACTION = @"ACTION";

		public const string CPU_TIME = @"CPU_TIME";

		public const string ENABLED = @"ENABLED";

		public const string YES = @"YES";

		public const string NO = @"NO";

		public const string ELAPSED_TIME = @"ELAPSED_TIME";

		public const string BL_DESCRIPTION = @"DESCRIPTION";

		public const string SQL_TEXT = @"SQL_TEXT";

		public const string MODULE = @"MODULE";

		#region From PlanTableDocument

		/// <summary>
		/// Both prefixes end with a space. For the line "Plan hash value: 12345",
		/// line.Substring(PlanHashValue.Length) yields "12345" with no leading blank.
		/// </summary>
		public const string PlanHashValue = @"Plan hash value: ";

		public const string ERROR = @"ERROR: ";

		#endregion
		#region From QAITTestRunner2

		/// <summary>
		/// These are FTP command words. USER0, PASS0 and CWD0 are templates: string.Format(USER0,
		/// "u1") gives "USER u1". REST0 and REST1 carry their argument inline.
		/// </summary>
		public const string LIST = @"LIST";

		public const string PASV = @"PASV";

		public const string PWD = @"PWD";

		public const string REST0 = @"REST 0";

		public const string REST1 = @"REST 1";

		public const string PASS0 = @"PASS {0}";

		public const string QUIT = @"QUIT";

		public const string SYST = @" SYST";

		public const string USER0 = @"USER {0}";

		public const string CWD0 = @"CWD {0}";

		/// <summary>
		/// string.Format(PORT012, "a", "b", "c") gives "PORT a,b,c". The commas between the
		/// placeholders are fixed, and the arguments are inserted as given.
		/// </summary>
		public const string PORT012 = @"PORT {0},{1},{2}";

		/// <summary>
		/// IPFullStop, DirFullStop and SQLObjFullStop all hold the same single dot. DirHomeFullStop
		/// holds two dots.
		/// </summary>
		public const string IPFullStop = @".";

		public const string DirFullStop = @".";

		public const string DirHomeFullStop = @"..";

		public const string TraceUTLDirectoryObject = @"Trace UTL Directory Object";

		public const string TraceUTLDirectory = @"Trace UTL Directory";

		public const string TraceFTPPassive = @"Trace FTP Passive";

		public const string TraceFTPPort = @"Trace FTP Port";

		public const string TraceFTPPassword = @"Trace FTP Password";

		public const string TraceFTPHost = @"Trace FTP Host";

		public const string TraceFTPAccount = @"Trace FTP Account";

		public const string TraceLogDirPath = @"Trace Log DirPath";

		public const string TraceLogAccessMethod = @"Trace Log Access Method";

		/// <summary>
		/// 21 is the standard FTP control port. Here it is stored as text, so int.Parse(_21) is
		/// needed to get the number.
		/// </summary>
		public const string _21 = @"21";

		/// <summary>
		/// These are Oracle error codes in the "ORA-nnnnn" form that starts Oracle error messages.
		/// ORA-00942 is "table or view does not exist" and ORA-01031 is "insufficient privileges".
		/// </summary>
		public const string ORA00942 = @"ORA-00942";

		public const string ORA01031 = @"ORA-01031";

		public const string TraceFileDir = @"*";

		public const string ReturnValue = @"ReturnValue";
		#endregion
		/// <summary>
		/// The separator ends with a space. string.Join(ItemSemicolon, new[] { "A", "B" }) gives
		/// "A; B", with no separator after the last item.
		/// </summary>
		public const string ItemSemicolon = @"; ";

		/// <summary>
		/// string.Format(Brackets, "ID") gives "[ID]". This is the same bracketed style as
		/// MODULE_NAME, built at run time.
		/// </summary>
		public const string Brackets = @"[{0}]";

		public const string RV_Code = @"rvCode";

		#region For SPMIUtil

		/// <summary>
		/// The three templates combine. string.Format(ColumnDesc, "B") gives "B DESC";
		/// string.Format(ColumnInList, "A", "B DESC") gives "A, B DESC"; and
		/// string.Format(FullIndexDesc, "S", "IX", "A, B DESC") gives "S.IX (A, B DESC)".
		/// </summary>
		public const string FullIndexDesc = @"{0}.{1} ({2})";

		public const string ColumnInList = @"{0}, {1}";

		public const string ColumnDesc = @"{0} DESC";

		#endregion
		#region For SQLStatements

		/// <summary>
		/// These are upper-case statistic names joined by underscores. Each one is a separate
		/// string, and only an exact spelling matches it.
		/// </summary>
		public const string PA_RS_TABLE_SCANS_SHORT = @"TABLE_SCANS_SHORT";

		public const string PA_RS_TABLE_SCAN_ROWS_GOTTEN = @"TABLE_SCAN_ROWS_GOTTEN";

		public const string PA_RS_TABLE_SCANS_ROWID_RANGES = @"TABLE_SCANS_ROWID_RANGES";

		public const string PA_RS_TABLE_SCANS_LONG = @"TABLE_SCANS_LONG";

		public const string PA_RS_TABLE_FETCH_BY_ROWID = @"TABLE_FETCH_BY_ROWID";

		public const string PA_RS_TABLE_FETCH_CONTINUED_ROW = @"TABLE_FETCH_CONTINUED_ROW";

		public const string PA_RS_SORTS_DISK = @"SORTS_DISK";

		public const string PA_RS_SORTS_MEMORY = @"SORTS_MEMORY";

		public const string PA_RS_SORTS_ROWS = @"SORTS_ROWS";

		public const string PA_RS_ROWS_PROCESSED = @"ROWS_PROCESSED";

		public const string PA_RS_PHYSICAL_READS_DIRECT = @"PHYSICAL_READS_DIRECT";

		public const string PA_RS_PHYSICAL_READS = @"PHYSICAL_READS";

		public const string PA_RS_PARSE_COUNT = @"PARSE_COUNT";

		public const string PA_RS_ELAPSED_TIME = @"ELAPSED_TIME";

		public const string PA_RS_CPU_USED = @"CPU_USED";

		public const string PA_RS_CONSISTENT_GETS = @"CONSISTENT_GETS";

		public const string PA_RS_BYTES_SENT_TO_DB_LINK = @"BYTES_SENT_TO_DB_LINK";

		public const string PA_RS_BYTES_SENT_TO_CLIENT = @"BYTES_SENT_TO_CLIENT";

		public const string PA_RS_DB_BLOCK_GETS = @"DB_BLOCK_GETS";

		#endregion
		#region For DescribeGrid

		public const string ProductDispalyName = "Quest SQL Optimizer for Oracle";

		/// <summary>
		/// string.Format(ProductVersionDisplay, 9, 3, 4) gives "9.3.4", the same text as _934.
		/// Integer arguments are formatted without padding.
		/// </summary>
		public const string ProductVersionDisplay = @"{0}.{1}.{2}";

		/// <summary>
		/// These are the upper-case object type forms of the DB_ values above. DBObj_Package equals
		/// PACKAGE.
		/// </summary>
		public const string DBObj_Procedure = @"PROCEDURE";

		public const string DBObj_Function = @"FUNCTION";

		public const string DBObj_Trigger = @"TRIGGER";

		public const string DBObj_Package = @"PACKAGE";

		public const string DBObj_View = @"VIEW";

		public const string DBObj_MaterializedView = @"MATERIALIZED VIEW";

		#endregion
		#region For SQLClassificationInfoControl and SQLClassificationMessageBox

		/// <summary>
		/// In a verbatim string the doubled quotes become single ones.
		/// string.Format(ClassificationTemplate_HTML_Link, "#x", "see") gives &lt;a
		/// href="#x"&gt;see&lt;/a&gt;. The begin and end fragments contain no braces, so they can
		/// be concatenated around the result.
		/// </summary>
		public const string ClassificationTemplate_HTML_Link = @"<a href=""{0}"">{1}</a>";

		public const string ClassificationTemplate_HTML_Begin = @"<html><body topmargin=""5"" style=""font-family: Tahoma; font-size: 8.5pt;"">";

		public const string ClassificationTemplate_HTML_End = @"</body></html>";

		#endregion
		#region For _Generate_GI_Graph_XML

		/// <summary>
		/// From here on the members are public static fields, not const and not readonly. Any code
		/// can assign them new text at run time, and every later read sees that change. They can't
		/// be used in switch case labels or attribute arguments.
		/// </summary>
		public static string XML_bid = "bid";

		public static string XML_ValueSets = "ValueSets";

		public static string XML_ValueSet = "ValueSet";

		public static string XML_bsid = "bsid";

		public static string XML_BindSetName = "BindSetName";

		public static string XML_BindSetFlag = "BindSetFlag";

		public static string XML_BindSetModifyFlag = "BindSetModifyFlag";

		public static string XML_BindValues = "BindValues";

		public static string XML_nullable = "nullable";

		public static string XML_refcount = "refcount";

		public static string XML_hashvalue = "hashvalue";

		public static string XML_LastSetIndex = "LastSetIndex";

		public static string XML_BindVar = "BindVar";

		#endregion
	}
}
