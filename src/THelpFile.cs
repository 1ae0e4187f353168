/*
 * Resolves help identifiers for the application's screens and attaches them to Windows Forms
 * control trees. A HelpTopics value is first turned into a topic name by a fixed switch. That name
 * is then matched against a lazily loaded static table of Topic and HelpId rows built from a
 * resource. Either step logs an error and yields an empty string when it finds nothing. The Assign
 * methods pass the resolved ID to a recursive walk that links the help provider to a control and
 * its descendants, skipping subtrees rooted at controls that started an earlier walk. That record
 * of starting controls is static and shared by all calls, so the order in which parent and child
 * controls are assigned decides which ID a nested control keeps.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
	/// <summary>
	/// Holds only static members, so the topic table and the set of cascade starters are shared by
	/// every form that uses this class within the process.
	/// </summary>
	public class THelpFile
	{
		// =========================================================================
		// member var
		// =========================================================================
		private static System.Data.DataTable dtConst = null; // Topic consts

		/// <summary>
		/// Every control that has started a cascade, kept across calls so later cascades from a
		/// parent stop at it. An entry is removed when its control is disposed, and until then the
		/// set holds references to the controls it records.
		/// </summary>
		private static System.Collections.Generic.HashSet<Control> PreviousAssignOrigins = new System.Collections.Generic.HashSet<Control>();

		// =========================================================================
		// Init
		// =========================================================================
		public static void init()
		{
			// Replaces any table already loaded. The result must have Topic and HelpId columns,
			// because GetHelpId reads rows by those names. GetHelpId calls this lazily, but it can
			// also be called up front so the table is loaded before the first lookup.
			dtConst = THelpSystem.ConvertConstToDataTable(rsHelpConst.ResourceManager.GetObject(ConstOraCommon.BSSCDefault));
		}


		// =========================================================================
		// Convert a help topic to its topic name
		// =========================================================================
		public static String ConvertHelpTopics(HelpTopics aTopic)
		{
			// Starts empty so that an enum value with no case below falls to the default branch
			// and is caught by the check after the switch; the empty string is also the failure
			// value callers receive.
			String strRet = "";
			// Several enum values share one topic name, so distinct screens open the same help
			// page; for example the queue and scan execution plan windows, and
			// About_Execution_Plans itself, all resolve to About_Execution_Plans.
			switch (aTopic)
			{
				//---------------------------------------------------
				// Plan Change
				//---------------------------------------------------
				case HelpTopics.Queue_Batch_List_Window: strRet = "Batch_List_Window"; break;
				// Each returned string is later matched against the table's Topic column after
				// upper-casing, so renaming a topic string here requires the matching table row to
				// change with it.
				case HelpTopics.Queue_Jobs_Improved_Window: strRet = "Jobs_Improved_Window"; break;
				case HelpTopics.SQL_Classification: strRet = "SQL_Classification"; break;
				case HelpTopics.Cost_and_Elapsed_Time_Comparison_Window: strRet = "Cost_and_Elapsed_Time_Comparison_Window"; break;
				case HelpTopics.Manage_Jobs: strRet = "Manage_Jobs"; break;
				case HelpTopics.Create_Optimizer_Job_Report: strRet = "Create_Optimizer_Job_Report"; break;
				case HelpTopics.SQL_List: strRet = "SQL_List"; break;
				case HelpTopics.View_Best_Alternative: strRet = "View_Best_Alternative"; break;
				// Stacked case labels: this value has no statement of its own and falls through to
				// the topic on the next label.
				case HelpTopics.Queue_Execution_Plan_Window: 
				case HelpTopics.Scan_Execution_Plan_Window: strRet = "About_Execution_Plans"; break;
				case HelpTopics.Inspector_Execution_Plan_Window: strRet = "Execution_Plan_Window_SI"; break;
				case HelpTopics.Queue_Test_for_Scalability_BO: strRet = "Test_for_Scalability_BO"; break;
				case HelpTopics.Queue_Generate_Optimized_Script: strRet = "Generate_Optimized_Script"; break;

				//---------------------------------------------------
				// Scanner
				//---------------------------------------------------
				case HelpTopics.Scan_SQLConversion: strRet = "SQL_Conversion_Overview"; break;

				// Both the classification view and its location variant fall through to the same
				// topic name.
				case HelpTopics.Scan_SQLClassification:
				case HelpTopics.Scan_SQLClassification_Location: strRet = "View_SQL_Information_Scan_SQL"; break;
				case HelpTopics.Manage_Jobs_ScanSQL: strRet = "Manage_Jobs_ScanSQL"; break;

				case HelpTopics.Scan_SQL_List_Window: strRet = "SQL_List_Window"; break;
				case HelpTopics.View_SQL_Text: strRet = "View_SQL_Text"; break;

				case HelpTopics.Create_Job_Summary_Report: strRet = "Create_Job_Summary_Report"; break;
				case HelpTopics.SQL_Scanner_Overview: strRet = "SQL_Scanner_Overview"; break;
				// The enum name and topic name differ here (Scan_Groups becomes Scanner_Groups);
				// GetHelpId searches for the topic string, never the enum name.
				case HelpTopics.Scan_Groups: strRet = "Scanner_Groups"; break;

					//---------------------------------------------------
					// Inspector
					//---------------------------------------------------
				case HelpTopics.SQL_Inspector_Overview: strRet = "SQL_Inspector_Overview"; break;
				case HelpTopics.Manage_Jobs_Inspect_SGA: strRet = "Manage_Jobs_Inspect_SGA"; break;
				case HelpTopics.View_SQL_Statistics: strRet = "View_SQL_Statistics"; break;
				case HelpTopics.View_SQL_Text_Inspect_SGA: strRet = "View_SQL_Text_Inspect_SGA"; break;

				case HelpTopics.Inspector_Groups: strRet = "Inspector_Groups"; break;

					//---------------------------------------------------
					// Connection
					//---------------------------------------------------
				case HelpTopics.Connecting_to_the_database: strRet = "Connect_to_the_database"; break;
				// Each connection variant maps to its own topic name, so the generic connection
				// page and the tool-specific pages stay separate.
				case HelpTopics.Connection_SQLab: strRet = "Connect_to_the_database_SQLab"; break;
				case HelpTopics.Connection_Indexing: strRet = "Connect_to_the_Database_GlobalIndexing"; break;
				case HelpTopics.Connection_Outline: strRet = "Connect_to_the_Database_Outline"; break;

					//---------------------------------------------------
					// Options
					//---------------------------------------------------
					//	Options - General - Energy
				case HelpTopics.PrefGeneralOptions: strRet = "General_Options"; break;
					//	Options - General - Intelligence
				case HelpTopics.PrefSimpleSQL: strRet = "Simple_SQL"; break;
				case HelpTopics.PrefProblematicSQL: strRet = "Problematic_SQL"; break;
				case HelpTopics.PrefComplexSQL: strRet = "Complex_SQL"; break;
					//	Options - General - Trace Setup
				case HelpTopics.Pref_Trace_Options: strRet = "Trace_Setup_Options"; break;
					//	Options - General - Execution Plan
				case HelpTopics.Pref_Execution_Plan_Options: strRet = "Execution_Plan_Options"; break;
					//	Options - General - Apprerance
				case HelpTopics.Appearance_Options: strRet = "Appearance_Options"; break;
				case HelpTopics.Options_Batch_Optimizer: strRet = "Options_Batch_Optimizer"; break;
				case HelpTopics.Termination_Criteria_BO: strRet = "Termination_Criteria_BO"; break;
				case HelpTopics.SQL_To_Execute_BO: strRet = "SQL_To_Execute_BO"; break;
				case HelpTopics.Pref_Best_Alternative_Criteria: strRet = "Best_Alternative_Criteria_BO"; break;

					//	Options - Options - Scanner

				case HelpTopics.Pref_Scanner_Options: strRet = "SQL_Scanner_options"; break;
					//	Options - Options - Inspector
				case HelpTopics.Pref_Inspector_Options: strRet = "SQL_Inspector_Options"; break;
					//	Options - Options - Analyzer
				case HelpTopics.Pref_Analyzer_Options: strRet = "Analyzer_Options"; break;
					//	Options - Options - Test For Scalability
				case HelpTopics.Pref_Test_for_Scalability_Options: strRet = "Test_for_Scalability_Options"; break;
					//	OP.PraferenceForm.Options - Directory and Filenames Setup
				case HelpTopics.Pref_Directory_Setup_Options: strRet = "Directory_Setup_Options"; break;
					//	Options - Advanced Options Setup - Optimization - Intelligence
				case HelpTopics.Pref_Opt_Intelligence: strRet = "Intelligence_Optimization"; break;
					//	Options - Advanced Options Setup - Optimization - Test Setting
				case HelpTopics.Pref_Opt_Test_Run_Settings: strRet = "Test_Run_Settings"; break;
				// Distinct from Pref_Opt_Test_Run_Settings above, which maps to Test_Run_Settings;
				// this value maps to a different topic name.
				case HelpTopics.Test_Run_Settings: strRet = "Test_Run_Special_Settings"; break;
					//	Options - Advanced Options Setup - Optimization - Test Setting
				case HelpTopics.Pref_Opt_Test_Run_Options: strRet = "Test_Run_Options"; break;
					//	Options - Advanced Options Setup - Optimization - Optimization
				case HelpTopics.Pref_Opt_Optimization: strRet = "Optimization_Options"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Access Path
				case HelpTopics.Pref_Opt_Hint_Access: strRet = "Hint_Access_Paths"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Join Order
				case HelpTopics.Pref_Opt_Hint_JoinOrder: strRet = "Hint_Join_Order"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Optimization Approaches
				case HelpTopics.Pref_Opt_Hint_Approach: strRet = "Hint_Optimization_Approaches"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Parallel Execution
				case HelpTopics.Pref_Opt_Hint_Parallel: strRet = "Parallel_Execution_Hints"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Query Transformation
				case HelpTopics.Pref_Opt_Hint_QueryTrans: strRet = "Query_Transformation_Hints"; break;
					//	Options - Advanced Options Setup - Optimization - Hints    - Others
				case HelpTopics.Pref_Opt_Hint_Others: strRet = "Hints_Other"; break;
					//	Options - Advanced Options Setup - Optimization - Quota
				case HelpTopics.Pref_Opt_Quota: strRet = "Quota"; break;
					//	Options - Advanced Options Setup - Best Practice - Best Practices : General
				case HelpTopics.Pref_Practices_General: strRet = "General_Best_Practices"; break;
					//	Options - Advanced Options Setup - Best Practice - Best Practices : Table Options
				case HelpTopics.Pref_Practices_Table: strRet = "Table_Options"; break;
					//	Options - Advanced Options Setup - Best Practice - Best Practices : Index Options
				case HelpTopics.Pref_Practices_Index: strRet = "Index_Options"; break;
					//	Options - Advanced Options Setup - Best Practice - Best Practices : Statistics Options
				case HelpTopics.Pref_Practices_Statistics: strRet = "Statistics_Options"; break;
					//	Options - Advanced Options Setup - Best Practice - Best Practices : Plan Options
				case HelpTopics.Pref_Practices_Plan: strRet = "Plan_Options"; break;
					//	Options - Advanced Options Setup - Optimization : SQLab - Display Mode
				case HelpTopics.Pref_Execution_Auto: strRet = "Auto_Execution_SQLab"; break;
					//	Options - Advanced Options Setup - Optimization : SQLab - memory threshods - memory thresholds
				case HelpTopics.Pref_SQLab_MemoryThresholds: strRet = "Memory_Thresholds"; break;
					//	Options - Advanced Options Setup - GlobalIndexing - Intelligence
				case HelpTopics.Pref_Index_Intelligence: strRet = "Intelligence_Index_Expert"; break;
					//	Options - Advanced Options Setup - GlobalIndexing - Recommendation
				case HelpTopics.Pref_Index_Options: strRet = "Index_Option"; break;
					//	Options - Advanced Options Setup - GlobalIndexing - Index Type
				case HelpTopics.Pref_Index_Type: strRet = "Index_Type_Options"; break;

					//---------------------------------------------------
					// Wizards
					//---------------------------------------------------
					//  Wizard - OQ - HelpTopics.Database Objects
				case HelpTopics.WizardDB_Queue: strRet = "Add_Database_Objects_OQ"; break;
					//  Wizard - Scanner - HelpTopics.Database Objects
				case HelpTopics.WizardDB_Scanner: strRet = "Add_Database_Objects_Scanner"; break;
					//  Wizard - OQ - HelpTopics.Source Codes
				case HelpTopics.WizardSource_Queue: strRet = "Add_Source_Code_OQ"; break;
					//	Wizard - Scanner - HelpTopics.Source Codes
				case HelpTopics.WizardSource_Scanner: strRet = "Add_Source_Codes_Scanner"; break;
					//  Wizard - OQ - HelpTopics.SQL Inspectors
				case HelpTopics.WizardInspector_Queue: strRet = "Add_SQL_Inspectors_OQ"; break;
					//	Wizard - Scanner - HelpTopics.SQL Inspectors
				case HelpTopics.WizardInspector_Scanner: strRet = "Add_SQL_Inspectors_Scanner"; break;
					//  Wizard - Scanner - HelpTopics.Performance Analysis SQL
				case HelpTopics.WizardPA_Scanner: strRet = "Add_Performance_Analysis_SQL_Repository_Scanner"; break;
					//  Wizard - Scanner - HelpTopics.SQL Scanners
				case HelpTopics.WizardAddScanner_Queue: strRet = "Add_SQL_Scanners_OQ"; break;

					//  Wizard - Inspector - General Info
				case HelpTopics.WizardInspector_Info: strRet = "General_Information"; break;
					//  Wizard - Inspector - Collecting Criteria
				case HelpTopics.WizardInspector_Collection: strRet = "Collecting_Criteria"; break;
					//  Wizard - Inspector - Session Criteria
				case HelpTopics.WizardInspector_Session: strRet = "Session_Criteria"; break;
					//  Wizard - Inspector - SQL Filter
				case HelpTopics.WizardInspector_SQL_Filter: strRet = "SQL_Filter"; break;
					//  Wizard - Inspector - Time Criteria
				case HelpTopics.WizardInspector_Collection_Time: strRet = "Collection_Time"; break;
					//  Wizard - Inspector - Gathering Statistics
				case HelpTopics.WizardInspector_Statistics: strRet = "Statistics"; break;

					//  Wizard - Connection - OQ
				case HelpTopics.WizardConnection_Queue: strRet = "Connection_OQ"; break;
					//  Wizard - SQLText - OQ
				case HelpTopics.WizardSQLText_Queue: strRet = "Add_SQL_Text_OQ"; break;
					//  Wizard - Scanner
				case HelpTopics.WizardDesc_Scanner: strRet = "Add_Scanner_Jobs_Wizard"; break;

					//---------------------------------------------------
					// Batch Optimizer
					//---------------------------------------------------
				case HelpTopics.Use_Batch_Optimize: strRet = "Use_Batch_Optimize"; break;
					//---------------------------------------------------
					// Batch Optimizer - Wizard
					//---------------------------------------------------
				case HelpTopics.WizardPA_Queue: strRet = "Add_Performance_Analysis_Repository_BO"; break;
				case HelpTopics.WizardDesc_Inspector: strRet = "Add_Inspectors_Jobs"; break;
					//---------------------------------------------------
					// App Level Settings
					//---------------------------------------------------
				case HelpTopics.Pref_Queue_Scanning: strRet = "Scanner_Options_Optimization_Queue"; break;

				case HelpTopics.Execution_Method_BO: strRet = "Execution_Method_BO"; break;

				case HelpTopics.Pref_Opt_Optimizer: strRet = "Optimizer_Opitons_SQLab"; break;
				case HelpTopics.Pref_Index_Execution: strRet = "Global_Indexing_Options"; break;

				// Both group values map to the same topic name, so their help pages are identical.
				case HelpTopics.PVT_GroupList: strRet = "Plan_Change_Analyzer_Group"; break;
				case HelpTopics.PVT_Groups: strRet = "Plan_Change_Analyzer_Group"; break;

				// Shares its topic name with Outlines_Options further down, so both values open
				// the same page.
				case HelpTopics.Pref_Outlines_General: strRet = "Outlines_Options"; break;
				case HelpTopics.Queue_Overview: strRet = "Batch_Optimizer_Overview"; break;
				case HelpTopics.Manage_Batches: strRet = "Manage_Batches"; break;
				case HelpTopics.Outlines_Options: strRet = "Outlines_Options"; break;

				case HelpTopics.PrefSQL_Classification_Rules: strRet = "SQL_Classification_Rules"; break;
				// Shares the Batch_Optimizer_Overview topic with Queue_Overview above.
				case HelpTopics.Queue_Description: strRet = "Batch_Optimizer_Overview"; break;
				case HelpTopics.Loading_Saved_Optimization_Session: strRet = "Loading_Saved_Optimization_Session"; break;

				case HelpTopics.SQLab_Overview: strRet = "Tuning_Lab_Overview"; break;
				case HelpTopics.About_Optimizing_SQL_Plan_Control: strRet = "About_Optimizing_SQL_Plan_Control"; break;
				case HelpTopics.Statistics_Detail_Window_SQLab: strRet = "Statistics_Detail_Window_SQLab"; break;
				case HelpTopics.View_Best_Practices: strRet = "View_Best_Practices"; break;
				case HelpTopics.Alert_Window: strRet = "Alert_Window"; break;
				case HelpTopics.copyright: strRet = "copyright"; break;
				case HelpTopics.Performance_Assurance_Process: strRet = "Performance_Assurance_Process"; break;
				case HelpTopics.Entering_SQL_Statements: strRet = "Entering_SQL_Statements"; break;
				case HelpTopics.Compare_SQL_Statements: strRet = "Compare_SQL_Statements"; break;
				case HelpTopics.Comparison_Graph_Window_SQLab: strRet = "Comparison_Graph_Window_SQLab"; break;
				case HelpTopics.Describe_Detail_Window: strRet = "Describe_Detail_Window"; break;
				case HelpTopics.Index_Attributes_Dialog: strRet = "Index_Attributes_Dialog"; break;
				case HelpTopics.Column_Attributes_Dialog: strRet = "Column_Attributes_Dialog"; break;
				case HelpTopics.About_Execution_Plans: strRet = "About_Execution_Plans"; break;
				case HelpTopics.Messages_Window_SQLab: strRet = "Messages_Window_SQLab"; break;
				case HelpTopics.Notes_Window_SQLab: strRet = "Notes_Window_SQLab"; break;
				case HelpTopics.Review_Alternatives: strRet = "Review_Alternatives"; break;
				case HelpTopics.Selecting_Runtime_Statistics: strRet = "Selecting_Runtime_Statistics"; break;
				case HelpTopics.Deploy_Outlines: strRet = "Deploy_Outlines"; break;

				case HelpTopics.Indexes_Layout: strRet = "Indexes_Layout"; break;
				case HelpTopics.Collection_Layout: strRet = "Collection_Layout"; break;
				case HelpTopics.Global_Indexing_Console: strRet = "Global_Indexing_Console"; break;
				case HelpTopics.Compare_Indexes_layout: strRet = "Compare_Indexes_layout"; break;
				case HelpTopics.Execution_Statistics_Layout_GI: strRet = "Execution_Statistics_Layout_GI"; break;
				case HelpTopics.Compare_Window_GI: strRet = "Compare_Window_GI"; break;
				case HelpTopics.Comparison_Graphs_Window_GI: strRet = "Comparison_Graphs_Window_GI"; break;
				case HelpTopics.Scenario_Explorer_Window_GlobalIndexing: strRet = "Scenario_Explorer_Window_GlobalIndexing"; break;

				case HelpTopics.Resolution_Window: strRet = "Resolution_Window"; break;
				case HelpTopics.Resolution_Graphs_Window: strRet = "Resolution_Graphs_Window"; break;
				case HelpTopics.Resolution_Statistics_Window: strRet = "Resolution_Statistics_Window"; break;
				case HelpTopics.Enter_Parameter_Values: strRet = "Enter_Parameter_Values"; break;
				case HelpTopics.Enter_Parameter_Values_TL: strRet = "Enter_Parameter_Values_TL"; break;
				case HelpTopics.Inputting_Parameter_Values: strRet = "Inputting_Parameter_Values"; break;
				case HelpTopics.Optimization_Details: strRet = "Optimization_Details"; break;
				case HelpTopics.Statistics_Infomation_Window: strRet = "Statistics_Infomation_Window"; break;
				case HelpTopics.Creating_Reports: strRet = "Creating_Reports"; break;
				case HelpTopics.PA_Repository_Window: strRet = "PA_Repository_Window"; break;
				case HelpTopics.Session_Parameters: strRet = "Session_Parameters"; break;
				case HelpTopics.Manage_Baselines: strRet = "Manage_Baselines"; break;
				case HelpTopics.Using_the_Outline_Manager: strRet = "Using_the_Outline_Manager"; break;

				case HelpTopics.Intelligence_Plan_Control: strRet = "Intelligence_Plan_Control"; break;

				case HelpTopics.Create_a_Scanned_SQL_Report: strRet = "Create_a_Scanned_SQL_Report"; break;
				case HelpTopics.Group_Summary_Report: strRet = "Group_Summary_Report"; break;
				case HelpTopics.Inspected_SQL_Report: strRet = "Inspected_SQL_Report"; break;
				case HelpTopics.Retrieve_Result_Set: strRet = "Retrieve_Result_Set"; break;

				case HelpTopics.Compare_Execution_Plan_Alternatives: strRet = "Compare_Execution_Plan_Alternatives"; break;
				case HelpTopics.Configure_Baseline_Settings: strRet = "Configure_Baseline_Settings"; break;
				case HelpTopics.Deploy_Baselines: strRet = "Deploy_Baselines"; break;
				case HelpTopics.Export_Import_Migrate_Baselines: strRet = "Export_Import_Migrate_Baselines"; break;
				case HelpTopics.Generate_Execution_Plan_Alternatives: strRet = "Generate_Execution_Plan_Alternatives"; break;
				case HelpTopics.Generate_Optimize_SQL_Resolution_Report_Plan_Control: strRet = "Generate_Optimize_SQL_Resolution_Report_Plan_Control"; break;
				case HelpTopics.Review_Plan_Alternatives: strRet = "Review_Plan_Alternatives"; break;
				case HelpTopics.Send_to_SQL_Optimizer_Baselines: strRet = "Send_to_SQL_Optimizer_Baselines"; break;
				case HelpTopics.View_Baseline_Information_Baselines: strRet = "View_Baseline_Information_Baselines"; break;
				case HelpTopics.View_Schema_Information_Plan_Control: strRet = "View_Schema_Information_Plan_Control"; break;
				case HelpTopics.View_Schema_Information_SQL_Rewrite: strRet = "View_Schema_Information_SQL_Rewrite"; break;
				case HelpTopics.View_SQL_Information_SQL_Rewrite: strRet = "View_SQL_Information_SQL_Rewrite"; break;
				case HelpTopics.View_SQL_Information_Plan_Control: strRet = "View_SQL_Information_Plan_Control"; break;
				case HelpTopics.View_Statistics_Information_Plan_Control: strRet = "View_Statistics_Information_Plan_Control"; break;
				case HelpTopics.View_Statistics_Information_SQL_Rewrite: strRet = "View_Statistics_Information_SQL_Rewrite"; break;

				case HelpTopics.About_Optimize_Indexes: strRet = "About_Optimize_Indexes"; break;
				case HelpTopics.Optimize_AWR_Workload: strRet = "Optimize_AWR_Workload"; break;
				case HelpTopics.Optimize_Foglight_PA_Workload: strRet = "Optimize_Foglight_PA_Workload"; break;
				case HelpTopics.Optimize_Scan_Code_Workload: strRet = "Optimize_Scan_Code_Workload"; break;
				case HelpTopics.Optimize_SGA_Workload: strRet = "Optimize_SGA_Workload"; break;
				case HelpTopics.Review_Results_OI: strRet = "Review_Results_OI"; break;
				case HelpTopics.Send_to_Analyze_Impact_OI: strRet = "Send_to_Analyze_Impact_OI"; break;
				case HelpTopics.Create_Index_Scripts: strRet = "Create_Index_Scripts"; break;
				case HelpTopics.Generate_Report_OI: strRet = "Generate_Report_OI"; break;
				case HelpTopics.Select_SQL_Source: strRet = "Select_SQL_Source"; break;
				case HelpTopics.Analyze_Impact: strRet = "Analyze_Impact"; break;
				case HelpTopics.Analyze_Additional_Indexes: strRet = "Analyze_Additional_Indexes"; break;
				case HelpTopics.Analyze_Parameter_Change: strRet = "Analyze_Parameter_Change"; break;
				case HelpTopics.Analyze_Compare_Databases: strRet = "Analyze_Compare_Databases"; break;
				case HelpTopics.Analyze_Custom_Scripts: strRet = "Analyze_Custom_Scripts"; break;

				case HelpTopics.Collect_SQL_AI: strRet = "Collect_SQL_AI"; break;
				case HelpTopics.Review_Results_AI: strRet = "Review_Results_AI"; break;
				case HelpTopics.Generate_Report_AI: strRet = "Generate_Report_AI"; break;
				case HelpTopics.Create_Index_Scripts_AI: strRet = "Create_Index_Scripts_AI"; break;
				case HelpTopics.User_Feedback: strRet = "User_Feedback"; break;
				case HelpTopics.Register_SQL_Translation: strRet = "Register_SQL_Translation"; break;
				case HelpTopics.Multiple_Bind_Values: strRet = "Multiple_Bind_Values"; break;
				// Unlisted values leave strRet empty. No exception is raised; the caller simply
				// receives an empty string.
				default: break;
			}
			// An empty result here means the enum value has no mapping. It is logged once here,
			// and GetHelpId then returns empty for it without logging again, because that method
			// returns early on an empty topic.
			if (strRet == "")
			{
				// Logs rather than throwing, so a missing mapping never interrupts the form that
				// asked for help.
				TLogMessage.SendError(LogCategory.Application, String.Format("Topic not handle - {0}", aTopic.ToString()));
			}

			// Returns the topic name, not a help ID; GetHelpId turns the name into an ID.
			return strRet;
		}

		/// <summary>
		/// Chains the two lookups: enum to topic name through ConvertHelpTopics, then topic name to
		/// help ID through the table. An unmapped enum value produces a single error log entry and
		/// an empty ID.
		/// </summary>
		public static string GetHelpId(HelpTopics aTopic)
		{
			return GetHelpId(ConvertHelpTopics(aTopic));
		}

		/// <summary>
		/// Looks up the help ID for a topic name by scanning the loaded table row by row. The topic
		/// is upper-cased before comparing, but the stored Topic value is not, so a row matches
		/// only if its Topic is already upper case. For example, topic Manage_Jobs is compared as
		/// MANAGE_JOBS. strTopic must not be null, because it reaches ToUpper below.
		/// </summary>
		public static string GetHelpId(String strTopic)
		{
			string strRet = "";
			// An empty topic returns at once, before the table is loaded and without logging; this
			// is how a failed ConvertHelpTopics result passes through quietly.
			if (strTopic == "")
			{
				return "";
			}

			//
			// Init memory consts
			//
			if (dtConst == null)
			{
				// Loads the table on first use, so callers need not call init themselves.
				init();
			}

			//
			// Search in system cosnts
			//
			for (int i = 0; i < dtConst.Rows.Count; i++)
			{
				// The comparison is exact after upper-casing the argument. The first matching row
				// wins, and later rows with the same Topic are never read.
				if (dtConst.Rows[i]["Topic"].ToString() == strTopic.ToUpper())
				{
					// The cell is converted with ToString, so a DBNull HelpId yields an empty
					// string and is then reported as not found below.
					strRet = (string)dtConst.Rows[i]["HelpId"].ToString();
					break;
				}
			}

			// Reached both when no row matches and when the matching row's HelpId is empty.
			if (strRet == "")
			{
				// Logs the topic name so the missing row can be identified; the caller still
				// receives an empty ID.
				TLogMessage.SendError(LogCategory.Application, String.Format("Topic ID not found - {0}", strTopic));
			}

			return strRet;
		}

		/// <summary>
		/// Runs the same cascading walk as AssignHelpTopicCascade, so the ID is applied to sender
		/// and all its descendants, not to sender alone.
		/// </summary>
		public static void AssignHelpTopic(HelpProvider hp, Control sender, HelpTopics aTopic)
		{
			// call the core
			AssignHelpTopicCascadeCore(hp, sender, sender, GetHelpId(aTopic));
		}

		/// <summary>
		/// Takes a help ID directly and skips the topic table, then cascades from sender like the
		/// other overloads.
		/// </summary>
		public static void AssignHelpTopic(HelpProvider hp, Control sender, String strHelpId)
		{
			// call the core
			AssignHelpTopicCascadeCore(hp, sender, sender, strHelpId);
		}

		/// <summary>
		/// Resolves the enum through GetHelpId first. An unresolved topic still cascades, linking
		/// an empty ID to every control visited.
		/// </summary>
		public static void AssignHelpTopicCascade(HelpProvider hp, Control sender, HelpTopics aTopic)
		{
			// call the core
			AssignHelpTopicCascadeCore(hp, sender, sender, GetHelpId(aTopic));
		}

		/// <summary>
		/// Takes an already resolved help ID, so no table lookup or logging of topics happens on
		/// this path.
		/// </summary>
		public static void AssignHelpTopicCascade(HelpProvider hp, Control sender, String strHelpId)
		{
			// call the core
			AssignHelpTopicCascadeCore(hp, sender, sender, strHelpId);
		}

		/// <summary>
		/// Recursive worker. origin is the control the walk started from and stays fixed through
		/// the recursion; curr is the control linked in this call. For example, cascading a form
		/// whose panel P was cascaded earlier links the form and its other children, but leaves P
		/// and everything under it on the ID P was given.
		/// </summary>
		private static void AssignHelpTopicCascadeCore(HelpProvider hp, Control origin, Control curr, String strHelpId)
		{
			// The missing-file check only logs, and linking still proceeds. Because it runs on
			// every recursive call, a missing file is logged once per control visited.
			if (!System.IO.File.Exists(hp.HelpNamespace))
			{
				TLogMessage.SendError(LogCategory.Application, string.Format("Help file does not exist: {0}",hp.HelpNamespace));
			}

			// True only on the top-level call, since each recursive call passes a child as curr.
			// Only the starting control is recorded, not the descendants it reaches.
			if (origin == curr)
			{
				// Initial caller
				// Just add too to the list
				if (PreviousAssignOrigins.Add(origin))
				{
					// Add returns false for a control already recorded, so the Disposed handler is
					// attached once per control however often that control starts a cascade.
					// Removing the control on disposal keeps the static set from holding controls
					// that have been disposed.
					origin.Disposed += (s, e) => PreviousAssignOrigins.Remove((Control)s);
				}
			}

			// Init help provider
			THelpSystem.linkHelpProvider(hp, curr, strHelpId);

			// call him self to loop thru subcontrols
			foreach (Control controlTemp in curr.Controls)
			{
				// Check if it events from previous call
				if (PreviousAssignOrigins.Contains(controlTemp))
				{
					// do nothing
				} else {
					// but this has never apply help handle before
					// that mean the control was created
					// so call him self
					AssignHelpTopicCascadeCore(hp, origin, controlTemp, strHelpId);
				}
			}
		} // AssignHelpTopicCascade
	} // class THelpFile

}
