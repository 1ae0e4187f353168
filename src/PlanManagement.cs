/*
 * Builds XML command requests for exporting, importing and migrating plan baselines and for
 * fetching one baseline's plan text, and reads the counts, errors and plan text back out of XML
 * strings into the same structs. For each struct, a caller fills the input fields, calls toXML to
 * get the request text, and passes the XML returned for that command to FillFromXml, which writes
 * result fields on that same struct. BaselineSession keeps one struct of each kind, a
 * configuration cache that is loaded lazily through a database helper, and a typed DataTable.
 * Pages of baseline rows are appended to that DataTable by BrowseData or the two filter methods.
 * Each paging method must first be called with aStartToGetData set to true, which resets the row
 * window and the filter state, before it is called with false for the next pages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Pairs one baseline's handle with its plan name. When ExportType is SelectedBySQLHandle, the
    /// export and migrate toXML methods write one PlanBaseline element for each pair in their list.
    /// </summary>
    public struct SQLHandleAndPlanName
    {
        public string SQLHandle;
        public string PlanName;

        public SQLHandleAndPlanName(string aSQLHandle, string aPlanName)
        {
            SQLHandle = aSQLHandle;
            PlanName = aPlanName;
        }
    }

	/// <summary>
	/// One baseline that an export or migrate reply reports as failed. The FillFromXml methods of
	/// the export and migrate structs build one of these from each Error element they find.
	/// </summary>
	public class ExportMigrateBaselineError
	{
		public string SQLHandle;
		public string PlanName;
		public string Message;

		/// <summary>
		/// Create an error from an xml read from the export or migrate dump
		/// Reader should be an xml subtree 
		/// </summary>
		public ExportMigrateBaselineError(XmlReader _Reader)
		{
			// Walks every node of the given reader. Because the reader comes from ReadSubtree,
			// Read returns false at the end of the Error element, so elements after it are not
			// consumed here. A field stays null when its element is absent, and the last
			// occurrence wins when an element repeats.
			do
			{
				_Reader.MoveToContent();
				if (_Reader.NodeType == XmlNodeType.Element)
				{
					if (_Reader.Name.Equals("SQLHandle"))
					{ SQLHandle = TXMLOperator.readNodeValue(_Reader); }

					if (_Reader.Name.Equals("PlanName"))
					{ PlanName = TXMLOperator.readNodeValue(_Reader); }

					if (_Reader.Name.Equals("Message"))
					{ Message = TXMLOperator.readNodeValue(_Reader); }
				}
			}
			while (_Reader.Read());
		}

		public string ToErrorMessage()
		{
			// Fills the resource format string with the handle, the plan name and the message, in
			// that order.
			return String.Format(rsOracleCommon.SQLHandle0PlanName12, SQLHandle, PlanName, Message);
		}

		/// <summary>
		/// Joins the messages of all errors in list order and adds no separator of its own. A null
		/// or empty list yields an empty string.
		/// </summary>
		public static string ToErrorMessage(List<ExportMigrateBaselineError> list)
		{
			StringBuilder sb = new StringBuilder();

			if (list != null) 
			{
				foreach (ExportMigrateBaselineError e in list) 
				{
					sb.Append(e.ToErrorMessage());
				}
			}
			return sb.ToString();
		}
	}

	/// <summary>
	/// Holds the inputs for one export command together with the results read back by FillFromXml.
	/// Because this is a struct, changes stick only when it is used through a field such as
	/// BaselineSession.Export, not through a copy in a local variable.
	/// </summary>
	public struct ExportBaselineStruct
    {
        public string ConnectionProfile;
        public string DumpFile;
        /// <summary>
        /// Chooses the command name and the content of PlanBaselines. All writes an empty
        /// PlanBaselines element, SelectedBySQLHandle writes the pair list, and ByCriteria writes
        /// the criteria fields below.
        /// </summary>
        public ExportBaselineType ExportType;
        /// <summary>
        /// Read only in the SelectedBySQLHandle case, and there it must be non-null because it is
        /// enumerated directly.
        /// </summary>
        public List<SQLHandleAndPlanName> SQLHandleAndPlanNameList;
        public string SQLText;
        public string SQLHandle;
        public string PlanName;
        public string Creator;
        public string Origin;
        /// <summary>
        /// A three-state criterion, as are Accepted and Fixed: None is written as an empty value,
        /// True as "1" and False as "0".
        /// </summary>
        public TTrueFalseNone Enabled;
        public TTrueFalseNone Accepted;
        public TTrueFalseNone Fixed;
        public string Module;
        public string Action;
        /// <summary>
        /// Set by FillFromXml from the PlansExported element. It keeps its previous value when the
        /// reply has no such element.
        /// </summary>
        public Int32 PlansExported;
		/// <summary>
		/// List of baselines that could not be exported.
		///
		/// Possible Reasons are:
		///   * duplicate SQL_HANDLE, PLAN_NAME found in data dictionary subsequent to
		///     the inital extract of baselines. 
		/// </summary>
		public List<ExportMigrateBaselineError> Errors;
        public Exception ExceptionReturned;
        public Int32 FilterSelectedIndex;
        public DateTime LatestDateTime;

		// export generation for export command

        public string toXML()
        {
            // Every value is HTML-encoded and then wrapped in CDATA, so whoever reads the request
            // must undo both. The shape of the output is Command[Name, Type] > ConnectionProfile,
            // DumpFile, PlanBaselines[ExportType] > PlanBaseline elements.
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("Command");
                // For example, ExportType All gives PMExportAllPlanBaseline, while
                // SelectedBySQLHandle and ByCriteria both give PMExportPlanBaseline.
                w.WriteAttributeString("Name", ExportType == ExportBaselineType.All ? "PMExportAllPlanBaseline" : "PMExportPlanBaseline");
                w.WriteAttributeString("Type", "Oracle");
                //write profile connection string
                w.WriteStartElement("ConnectionProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(ConnectionProfile));
                w.WriteEndElement(); 
                //write dump file
                w.WriteStartElement("DumpFile");
                w.WriteCData(TXMLOperator.HtmlEncode(DumpFile));
                w.WriteEndElement();
                //write includes
                w.WriteStartElement("PlanBaselines");
                // No case matches All, so for All the PlanBaselines element has no ExportType
                // attribute and no children.
                switch (ExportType)
                {
                    case ExportBaselineType.SelectedBySQLHandle:
                        w.WriteAttributeString("ExportType", "SelectedBySQLHandle");
                        // Writes the pairs in list order, one PlanBaseline element per pair. An
                        // empty list leaves PlanBaselines with only its attribute.
                        foreach (SQLHandleAndPlanName item in SQLHandleAndPlanNameList)
                        {
                            w.WriteStartElement("PlanBaseline");
                            w.WriteStartElement("SQLHandle");
                            w.WriteCData(TXMLOperator.HtmlEncode(item.SQLHandle));
                            w.WriteEndElement();
                            w.WriteStartElement("PlanName");
                            w.WriteCData(TXMLOperator.HtmlEncode(item.PlanName));
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                        break;
                    case ExportBaselineType.ByCriteria:
                        w.WriteAttributeString("ExportType", "ByCriteria");
                        // Writes a single PlanBaseline element that holds every criterion. Unset
                        // string fields are still written as elements rather than left out.
                        w.WriteStartElement("PlanBaseline");
                        w.WriteStartElement("SQLHandle");
                        w.WriteCData(TXMLOperator.HtmlEncode(SQLHandle));
                        w.WriteEndElement();
                        w.WriteStartElement("PlanName");
                        w.WriteCData(TXMLOperator.HtmlEncode(PlanName));
                        w.WriteEndElement();
                        w.WriteStartElement("SQLText");
                        w.WriteCData(TXMLOperator.HtmlEncode(SQLText));
                        w.WriteEndElement();
                        w.WriteStartElement("Creator");
                        w.WriteCData(TXMLOperator.HtmlEncode(Creator));
                        w.WriteEndElement();
                        w.WriteStartElement("Origin");
                        w.WriteCData(TXMLOperator.HtmlEncode(Origin));
                        w.WriteEndElement();
                        w.WriteStartElement("Enabled");
                        // For example, Enabled set to False gives the CDATA text "0", and None
                        // gives an empty CDATA section.
                        w.WriteCData(TXMLOperator.HtmlEncode((Enabled == TTrueFalseNone.None) ? "" : ((Enabled == TTrueFalseNone.True) ? "1" : "0") ));
                        w.WriteEndElement();
                        w.WriteStartElement("Accepted");
                        w.WriteCData(TXMLOperator.HtmlEncode((Accepted == TTrueFalseNone.None) ? "" : (( Accepted == TTrueFalseNone.True) ? "1" : "0")));
                        w.WriteEndElement();
                        w.WriteStartElement("Fixed");
                        w.WriteCData(TXMLOperator.HtmlEncode((Fixed == TTrueFalseNone.None) ? "" : (( Fixed == TTrueFalseNone.True) ? "1" : "0")));
                        w.WriteEndElement();
                        w.WriteStartElement("Module");
                        w.WriteCData(TXMLOperator.HtmlEncode(Module));
                        w.WriteEndElement();
                        w.WriteStartElement("Action");
                        w.WriteCData(TXMLOperator.HtmlEncode(Action));
                        w.WriteEndElement();
                        w.WriteEndElement();
                        break;
                }
                // WriteEndDocument also closes the PlanBaselines and Command elements, which are
                // still open at this point.
                w.WriteEndDocument();
            }
            // The StringBuilder is read only after the using block disposes the writer, which
            // flushes any output still pending into the builder.
            return sb.ToString();
        }

		// now read object filled from export xml

        public void FillFromXml(string aXML)
        {
            // Scans every node of the reply. Int32.Parse throws a FormatException if the
            // PlansExported text is not an integer, and that exception leaves this method.
            using (XmlReader Reader = XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                do
                {
                    Reader.MoveToContent();
                    if (Reader.NodeType == XmlNodeType.Element)
                    {
                        if (Reader.Name.Equals("PlansExported"))
                        { this.PlansExported = Int32.Parse(TXMLOperator.readNodeValue(Reader)); }

						if (Reader.Name.Equals("Error")) 
						{
							// Errors is created only when the first Error element appears, so it
							// stays null when none are reported. It is never cleared, so a second
							// call adds its errors to those from the first.
							if (Errors == null)
								Errors = new List<ExportMigrateBaselineError>();

							// Passes the Error element as its own subtree so that the constructor
							// reads only that error's children.
							Errors.Add(new ExportMigrateBaselineError(Reader.ReadSubtree()));
						}
                    }
                }
                while (Reader.Read());
            }
        }
    }

    /// <summary>
    /// Holds the inputs for one import command and the imported-plan count read back from the
    /// reply.
    /// </summary>
    public struct ImportBaselineStruct
    {
        public string ConnectionProfile;
        public string DumpFile;
        public Int32 PlansImported;
        public Exception ExceptionReturned;
        public DateTime LatestDateTime;

        /// <summary>
        /// Writes a PMImportPlanBaseline command that carries only the connection profile and the
        /// dump file, each HTML-encoded and wrapped in CDATA.
        /// </summary>
        public string toXML()
        {

            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("Command");
                w.WriteAttributeString("Name", "PMImportPlanBaseline");
                w.WriteAttributeString("Type", "Oracle");
                //write profile connection string
                w.WriteStartElement("ConnectionProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(ConnectionProfile));
                w.WriteEndElement();
                //write dump file
                w.WriteStartElement("DumpFile");
                w.WriteCData(TXMLOperator.HtmlEncode(DumpFile));
                w.WriteEndElement(); 
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        public void FillFromXml(string aXML)
        {
            using (XmlReader Reader = XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                // Acts only when TXMLOperator.gotoNode returns true for PlansImported; otherwise
                // PlansImported keeps its previous value.
                if (TXMLOperator.gotoNode(Reader, "PlansImported"))
                {
                    Reader.MoveToContent();
                    // The element check guards the parse, so PlansImported is set only while the
                    // reader is on an element. A non-integer value makes Int32.Parse throw.
                    if(Reader.NodeType == XmlNodeType.Element)
                    {
                           PlansImported = Int32.Parse(TXMLOperator.readNodeValue(Reader)) ;                  
                    }

                }
            }
        }
    }

    /// <summary>
    /// Requests the plan text for one baseline, identified by SqlHandle and PlanName, and stores
    /// the returned text in DBMSXPlan.
    /// </summary>
    public struct UpdateBaselineDBMSXPlanStruct
    {
        public string ConnectionProfile;
        public string SqlHandle;
        public string PlanName;
        public string DBMSXPlan;
        public Exception ExceptionReturned;

        /// <summary>
        /// Writes a GetBaselineDBMSXPlan command containing the profile, SQLHandle and PlanName,
        /// each HTML-encoded and wrapped in CDATA.
        /// </summary>
        public string toXML()
        {

            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("Command");
                w.WriteAttributeString("Name", "GetBaselineDBMSXPlan");
                w.WriteAttributeString("Type", "Oracle");
                //write profile connection string
                w.WriteStartElement("ConnectionProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(ConnectionProfile));
                w.WriteEndElement();
                //write SqlHandle
                w.WriteStartElement("SQLHandle");
                w.WriteCData(TXMLOperator.HtmlEncode(SqlHandle));
                w.WriteEndElement(); 
                //Write PlanName
                w.WriteStartElement("PlanName");
                w.WriteCData(TXMLOperator.HtmlEncode(PlanName));
                w.WriteEndElement(); 
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        public void FillFromXml(string aXML)
        {

                    
            using (XmlReader Reader = XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                do
                {
                    Reader.MoveToContent();
                    // Takes the text of the whole Plan element tree. If the reply holds several
                    // Plan elements the last one wins, and if it holds none DBMSXPlan is left
                    // unchanged.
                    if ((Reader.NodeType == XmlNodeType.Element) &&
                        Reader.Name.Equals("Plan"))
                    {
                        DBMSXPlan = TXMLOperator.readNodeTreeString(Reader);
                    }
                }
                while (Reader.Read());
            }
        }
    }

    /// <summary>
    /// Same layout as the export struct, but with separate export and import profiles, and
    /// PlansMigrated in place of PlansExported.
    /// </summary>
    public struct MigratePlanBaselineStruct
    {
        public string ExportProfile;
        public string ImportProfile;
        public string DumpFile;
        public ExportBaselineType ExportType;
        public List<SQLHandleAndPlanName> SQLHandleAndPlanNameList;
        public string SQLText;
        public string SQLHandle;
        public string PlanName;
        public string Creator;
        public string Origin;
        public TTrueFalseNone Enabled;
        public TTrueFalseNone Accepted;
        public TTrueFalseNone Fixed;
        public string Module;
        public string Action;
        public int PlansMigrated;
	
		/// <summary>
		/// List of baselines that could not be exported.
		///
		/// Possible Reasons are:
		///   * duplicate SQL_HANDLE, PLAN_NAME found in data dictionary subsequent to
		///     the inital extract of baselines. 
		/// </summary>
		public List<ExportMigrateBaselineError> Errors;
        public Exception ExceptionReturned;
        public int FilterSelectedIndex;
        public DateTime LatestDateTime;

        public string toXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("Command");
                // For example, ExportType All gives PMMigrateAllPlanBaseline, and either of the
                // other two types gives PMMigratePlanBaseline.
                w.WriteAttributeString("Name", ExportType == ExportBaselineType.All ? "PMMigrateAllPlanBaseline" : "PMMigratePlanBaseline");
                w.WriteAttributeString("Type", "Oracle");
                //write connection profiles
                w.WriteStartElement("ExportProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(ExportProfile));
                w.WriteEndElement(); //end ExportProfile
                w.WriteStartElement("ImportProfile");
                w.WriteCData(TXMLOperator.HtmlEncode(ImportProfile));
                w.WriteEndElement(); //end ImportProfile
                //write dump file
                w.WriteStartElement("DumpFile");
                w.WriteCData(TXMLOperator.HtmlEncode(DumpFile));
                w.WriteEndElement(); //end DumpFile
                //write includes
                w.WriteStartElement("PlanBaselines");
                // As in the export request, All matches no case and leaves PlanBaselines empty,
                // with no ExportType attribute.
                switch (ExportType)
                {
                    case ExportBaselineType.SelectedBySQLHandle:
                        w.WriteAttributeString("ExportType", "SelectedBySQLHandle");
                        // List order becomes element order. SQLHandleAndPlanNameList must be
                        // non-null for this case.
                        foreach (SQLHandleAndPlanName item in SQLHandleAndPlanNameList)
                        {
                            w.WriteStartElement("PlanBaseline");
                            w.WriteStartElement("SQLHandle");
                            w.WriteCData(TXMLOperator.HtmlEncode(item.SQLHandle));
                            w.WriteEndElement();
                            w.WriteStartElement("PlanName");
                            w.WriteCData(TXMLOperator.HtmlEncode(item.PlanName));
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                        break;
                    // ByCriteria writes one PlanBaseline holding every criterion. Each flag is
                    // written as empty for None, "1" for True and "0" for False.
                    case ExportBaselineType.ByCriteria:
                        w.WriteAttributeString("ExportType", "ByCriteria");
                        w.WriteStartElement("PlanBaseline");
                        w.WriteStartElement("SQLHandle");
                        w.WriteCData(TXMLOperator.HtmlEncode(SQLHandle));
                        w.WriteEndElement();
                        w.WriteStartElement("PlanName");
                        w.WriteCData(TXMLOperator.HtmlEncode(PlanName));
                        w.WriteEndElement();
                        w.WriteStartElement("SQLText");
                        w.WriteCData(TXMLOperator.HtmlEncode(SQLText));
                        w.WriteEndElement();
                        w.WriteStartElement("Creator");
                        w.WriteCData(TXMLOperator.HtmlEncode(Creator));
                        w.WriteEndElement();
                        w.WriteStartElement("Origin");
                        w.WriteCData(TXMLOperator.HtmlEncode(Origin));
                        w.WriteEndElement();
                        w.WriteStartElement("Enabled");
                        w.WriteCData(TXMLOperator.HtmlEncode((Enabled == TTrueFalseNone.None) ? "" : ((Enabled == TTrueFalseNone.True) ? "1" : "0")) );
                        w.WriteEndElement();
                        w.WriteStartElement("Accepted");
                        w.WriteCData(TXMLOperator.HtmlEncode((Accepted == TTrueFalseNone.None) ? "" : (( Accepted == TTrueFalseNone.True) ? "1" : "0")));
                        w.WriteEndElement();
                        w.WriteStartElement("Fixed");
                        w.WriteCData(TXMLOperator.HtmlEncode((Fixed == TTrueFalseNone.None) ? "" : (( Fixed == TTrueFalseNone.True) ? "1" : "0")));
                        w.WriteEndElement();
                        w.WriteStartElement("Module");
                        w.WriteCData(TXMLOperator.HtmlEncode(Module));
                        w.WriteEndElement();
                        w.WriteStartElement("Action");
                        w.WriteCData(TXMLOperator.HtmlEncode(Action));
                        w.WriteEndElement();
                        w.WriteEndElement();
                        break;
                }
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads PlansMigrated and any Error elements from the reply. A non-integer count makes
        /// Int32.Parse throw out of this method.
        /// </summary>
        public void FillFromXml(string aXML)
        {
            using (XmlReader Reader = XmlReader.Create(new System.IO.StringReader(aXML)))
            {
                do
                {
                    Reader.MoveToContent();
                    if (Reader.NodeType == XmlNodeType.Element)
                    {
                        if (Reader.Name.Equals("PlansMigrated"))
                        {
                            this.PlansMigrated = Int32.Parse(TXMLOperator.readNodeValue(Reader));
                        }
                        else if (Reader.Name.Equals("Error"))
                        {
                            // Errors is created lazily and never reset, so repeated calls keep
                            // adding to the same list.
                            if (Errors == null)
                                Errors = new List<ExportMigrateBaselineError>();

                            Errors.Add(new ExportMigrateBaselineError(Reader.ReadSubtree()));
                        }
                    }
                }
                while (Reader.Read());
            }
        }
    }

    /// <summary>
    /// Holds one connection's baseline browsing state, its cached configuration and the export,
    /// import and migrate structs. The column-name constants below are used both to build
    /// BaselineTable and to read rows out of the helper's result table, so the source rows must
    /// carry columns with exactly these names.
    /// </summary>
    public class BaselineSession
    {
        public static string C_SQL_HANDLE = "SQL_HANDLE";
        public static string C_SQL_TEXT = "SQL_TEXT";
        public static string C_PLAN_NAME = "PLAN_NAME";
        public static string C_CREATOR = "CREATOR";
        public static string C_ORIGIN = "ORIGIN";
        public static string C_PARSING_SCHEMA_NAME = "PARSING_SCHEMA_NAME";
        public static string C_DESCRIPTION = "DESCRIPTION";
        public static string C_VERSION = "VERSION";
        public static string C_CREATED = "CREATED";
        public static string C_LAST_MODIFIED = "LAST_MODIFIED";
        public static string C_LAST_EXECUTED = "LAST_EXECUTED";
        public static string C_LAST_VERIFIED = "LAST_VERIFIED";
        public static string C_ENABLED = "ENABLED";
        public static string C_ACCEPTED = "ACCEPTED";
        public static string C_FIXED = "FIXED";
        public static string C_AUTOPURGE = "AUTOPURGE";
        public static string C_OPTIMIZER_COST = "OPTIMIZER_COST";
        public static string C_MODULE = "MODULE";
        public static string C_ACTION = "ACTION";
        public static string C_EXECUTIONS = "EXECUTIONS";
        public static string C_ELAPSED_TIME = "ELAPSED_TIME";
        public static string C_CPU_TIME = "CPU_TIME";
        public static string C_BUFFER_GETS = "BUFFER_GETS";
        public static string C_DISK_READS = "DISK_READS";
        public static string C_DIRECT_WRITES = "DIRECT_WRITES";
        public static string C_ROWS_PROCESSED = "ROWS_PROCESSED";
        public static string C_FETCHES = "FETCHES";
        public static string C_END_OF_FETCH_COUNT = "END_OF_FETCH_COUNT";
        /// <summary>
        /// Flag columns become true only when their text equals this value exactly. Any other text,
        /// including the empty text of DBNull, becomes false.
        /// </summary>
        public static string C_YES = "YES";
        public static string C_NO = "NO";
        public static string C_SIGNATURE = "SIGNATURE";

        /// <summary>
        /// Holds only the page most recently fetched by the helper. ReadData copies that page into
        /// BaselineTable, which keeps growing across pages.
        /// </summary>
        DataTable FBrowserData;
        TBaselineDBAccessHelper FDBAccessHelpper;

        DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection FCurrentBrowsedDataSortInfo;
        private int FPreviousTopRowIndex;
        /// <summary>
        /// Added to the start index to get the end index of each page request. For example, the
        /// first page asks for 0 to 50 and the next one for 51 to 101.
        /// </summary>
        const int FBrowseDataOffset = 50;
        /// <summary>
        /// Both indexes start at -1 so that the first page, computed as FEndRowIndex + 1, begins at
        /// 0.
        /// </summary>
        private int FStartRowIndex = -1;
        private int FEndRowIndex = -1;

        private int FFocusedHandle;
        private FilterType FFilterType;
        private string FFilterString;

        /// <summary>
        /// These are struct fields, so calls such as session.Export.FillFromXml(x) update the
        /// session in place. A copy taken into a local variable does not.
        /// </summary>
        public ExportBaselineStruct Export = new ExportBaselineStruct();
        public ImportBaselineStruct Import = new ImportBaselineStruct();
        public MigratePlanBaselineStruct Migrate = new MigratePlanBaselineStruct();
        public int EIMTabSelectedIndex;
        public int ScopeSelectedIndex;

        public DataTable BaselineTable;
        public string ConnectionProfile;


        #region Configration

        private bool FAutoCaptureBaseline, FUseBaseline;
        private int FSpaceBudgetPercent, FPlanRetentionWeeks;
        private int FSYSAUXSize;

        private TBaselineMilestone FBaselineMilestone;

        /// <summary>
        /// Starts out false, so the first read of any configuration property loads all five values
        /// at once. Setters change only the cached field; a set made before the first read, or
        /// after RefreshConfiguration, is overwritten on the next read.
        /// </summary>
        private bool FConfigIsRefreshed;

        public bool AutoCaptureBaseline
        {
            get
            {
                if (!FConfigIsRefreshed)
                    GetConfiguration();

                return FAutoCaptureBaseline;
            }
            set
            {
                FAutoCaptureBaseline = value;
            }
        }

        public bool UseBaseline
        {
            get
            {
                if (!FConfigIsRefreshed)
                    GetConfiguration();

                return FUseBaseline;
            }
            set
            {
                FUseBaseline = value;
            }
        }

        public int SpaceBudgetPercent
        {
            get
            {
                if (!FConfigIsRefreshed)
                    GetConfiguration();

                return FSpaceBudgetPercent;
            }
            set
            {
                FSpaceBudgetPercent = value;
            }
        }

        public int PlanRetentionWeeks
        {
            get
            {
                if (!FConfigIsRefreshed)
                    GetConfiguration();

                return FPlanRetentionWeeks;
            }
            set
            {
                FPlanRetentionWeeks = value;
            }
        }

        public int SYSAUXSize
        {
            get
            {
                if (!FConfigIsRefreshed)
                    GetConfiguration();

                return FSYSAUXSize;
            }
        }

        /// <summary>
        /// Only clears the flag, so the database is not queried until the next configuration
        /// property is read.
        /// </summary>
        public void RefreshConfiguration()
        {
            FConfigIsRefreshed = false;
        }

        /// <summary>
        /// The flag is set last, so if any helper call throws, the flag stays false and the next
        /// property read tries the whole load again.
        /// </summary>
        private void GetConfiguration()
        {
            FAutoCaptureBaseline = DBAccessHelper.GetAutoCaptureBaseline();
            FUseBaseline = DBAccessHelper.GetUseBaseline();
            DBAccessHelper.GetSQLManagementConfig(out FSpaceBudgetPercent, out FPlanRetentionWeeks);
            FSYSAUXSize = DBAccessHelper.GetTablespaceSYSAUXSize();
            FConfigIsRefreshed = true;
        }

        #endregion Configuration

        #region Data Table Handling

        /// <summary>
        /// Flags are stored as bool and execution statistics as long, while dates, version and
        /// optimizer cost stay string. The order of these calls sets the column order.
        /// </summary>
        private void InitBaselineTable()
        {
            //Init BaselineTable
            BaselineTable = new DataTable();
            BaselineTable.Columns.Add(C_SQL_HANDLE, typeof(string));
            BaselineTable.Columns.Add(C_SQL_TEXT, typeof(string));
            BaselineTable.Columns.Add(C_PLAN_NAME, typeof(string));
            BaselineTable.Columns.Add(C_CREATOR, typeof(string));
            BaselineTable.Columns.Add(C_ORIGIN, typeof(string));
            BaselineTable.Columns.Add(C_PARSING_SCHEMA_NAME, typeof(string));
            BaselineTable.Columns.Add(C_DESCRIPTION, typeof(string));
            BaselineTable.Columns.Add(C_VERSION, typeof(string));
            BaselineTable.Columns.Add(C_CREATED, typeof(string));
            BaselineTable.Columns.Add(C_LAST_MODIFIED, typeof(string));
            BaselineTable.Columns.Add(C_LAST_EXECUTED, typeof(string));
            BaselineTable.Columns.Add(C_LAST_VERIFIED, typeof(string));
            BaselineTable.Columns.Add(C_ENABLED, typeof(bool));
            BaselineTable.Columns.Add(C_ACCEPTED, typeof(bool));
            BaselineTable.Columns.Add(C_FIXED, typeof(bool));
            BaselineTable.Columns.Add(C_AUTOPURGE, typeof(bool));
            BaselineTable.Columns.Add(C_OPTIMIZER_COST, typeof(string));
            BaselineTable.Columns.Add(C_MODULE, typeof(string));
            BaselineTable.Columns.Add(C_ACTION, typeof(string));
            BaselineTable.Columns.Add(C_EXECUTIONS, typeof(long));
            BaselineTable.Columns.Add(C_ELAPSED_TIME, typeof(long));
            BaselineTable.Columns.Add(C_CPU_TIME, typeof(long));
            BaselineTable.Columns.Add(C_BUFFER_GETS, typeof(long));
            BaselineTable.Columns.Add(C_DISK_READS, typeof(long));
            BaselineTable.Columns.Add(C_DIRECT_WRITES, typeof(long));
            BaselineTable.Columns.Add(C_ROWS_PROCESSED, typeof(long));
            BaselineTable.Columns.Add(C_FETCHES, typeof(long));
            BaselineTable.Columns.Add(C_END_OF_FETCH_COUNT, typeof(long));
            BaselineTable.Columns.Add(C_SIGNATURE, typeof(string));
        }

        /// <summary>
        /// Appends every row of the current page to BaselineTable without clearing it, so
        /// BaselineTable ends up holding all pages fetched since the last reset.
        /// </summary>
        private void ReadData()
        {
            if (FBrowserData == null)
                return;

            for (int i = 0; i < FBrowserData.Rows.Count; i++)
            {
                FillBaselineDataTable(ref BaselineTable, ref FBrowserData, i);
            }
        }

        /// <summary>
        /// Copies row i of BrowsedData into a new row of BaselineTable, taking most values as they
        /// are and turning the four flag columns from text into bool. BrowsedData must contain
        /// every column named here, and i must be a valid row index.
        /// </summary>
        public static void FillBaselineDataTable(ref DataTable BaselineTable, ref DataTable BrowsedData, int i)
        {
            System.Data.DataRow aDataRow = BaselineTable.NewRow();
            aDataRow[C_SQL_HANDLE] = BrowsedData.Rows[i][C_SQL_HANDLE];
            aDataRow[C_SQL_TEXT] = BrowsedData.Rows[i][C_SQL_TEXT];
            aDataRow[C_PLAN_NAME] = BrowsedData.Rows[i][C_PLAN_NAME];
            aDataRow[C_CREATOR] = BrowsedData.Rows[i][C_CREATOR];
            aDataRow[C_ORIGIN] = BrowsedData.Rows[i][C_ORIGIN];
            aDataRow[C_PARSING_SCHEMA_NAME] = BrowsedData.Rows[i][C_PARSING_SCHEMA_NAME];
            aDataRow[C_DESCRIPTION] = BrowsedData.Rows[i][C_DESCRIPTION];
            aDataRow[C_VERSION] = BrowsedData.Rows[i][C_VERSION];
            aDataRow[C_CREATED] = BrowsedData.Rows[i][C_CREATED];
            aDataRow[C_LAST_MODIFIED] = BrowsedData.Rows[i][C_LAST_MODIFIED];
            aDataRow[C_LAST_EXECUTED] = BrowsedData.Rows[i][C_LAST_EXECUTED];
            aDataRow[C_LAST_VERIFIED] = BrowsedData.Rows[i][C_LAST_VERIFIED];
            // For example, "YES" becomes true, while "NO" or DBNull, whose text is empty, becomes
            // false.
            aDataRow[C_ENABLED] = (BrowsedData.Rows[i][C_ENABLED].ToString() == C_YES);
            aDataRow[C_ACCEPTED] = (BrowsedData.Rows[i][C_ACCEPTED].ToString() == C_YES);
            aDataRow[C_FIXED] = (BrowsedData.Rows[i][C_FIXED].ToString() == C_YES);
            aDataRow[C_AUTOPURGE] = (BrowsedData.Rows[i][C_AUTOPURGE].ToString() == C_YES);
            aDataRow[C_OPTIMIZER_COST] = BrowsedData.Rows[i][C_OPTIMIZER_COST];
            aDataRow[C_MODULE] = BrowsedData.Rows[i][C_MODULE];
            aDataRow[C_ACTION] = BrowsedData.Rows[i][C_ACTION];
            aDataRow[C_EXECUTIONS] = BrowsedData.Rows[i][C_EXECUTIONS];
            aDataRow[C_ELAPSED_TIME] = BrowsedData.Rows[i][C_ELAPSED_TIME];
            aDataRow[C_CPU_TIME] = BrowsedData.Rows[i][C_CPU_TIME];
            aDataRow[C_BUFFER_GETS] = BrowsedData.Rows[i][C_BUFFER_GETS];
            aDataRow[C_DISK_READS] = BrowsedData.Rows[i][C_DISK_READS];
            aDataRow[C_DIRECT_WRITES] = BrowsedData.Rows[i][C_DIRECT_WRITES];
            aDataRow[C_ROWS_PROCESSED] = BrowsedData.Rows[i][C_ROWS_PROCESSED];
            aDataRow[C_FETCHES] = BrowsedData.Rows[i][C_FETCHES];
            aDataRow[C_END_OF_FETCH_COUNT] = BrowsedData.Rows[i][C_END_OF_FETCH_COUNT];
            aDataRow[C_SIGNATURE] = BrowsedData.Rows[i][C_SIGNATURE];

            BaselineTable.Rows.Add(aDataRow);
        }
        #endregion

        /// <summary>
        /// Only records the profile and builds the empty table. The database helper is not created
        /// until DBAccessHelper is first read.
        /// </summary>
        public BaselineSession(string aConnectionProfile)
        {
            ConnectionProfile = aConnectionProfile;
            InitBaselineTable();
        }

        #region SQL Plan Baseline query


        /// <summary>
        /// With aStartToGetData true this closes the helper's data reader, empties BaselineTable
        /// and clears the paging window and filter before fetching the first page. With false it
        /// fetches the page that follows the previous end index. The first call must pass true,
        /// because FBrowserData is null until then.
        /// </summary>
        public void BrowseData(bool aStartToGetData)
        {
            try
            {
                if (aStartToGetData)
                {
                    //Close data reader
                    DBAccessHelper.CloseDataReader();

                    BaselineTable.Rows.Clear();
                    FBrowserData = new DataTable();
                    FPreviousTopRowIndex = 0;

                    // Reset the start and end row indexes
                    FStartRowIndex = -1;
                    FEndRowIndex = -1;

                    FFilterType = FilterType.NoFilter;
                    FFilterString = string.Empty;
                }

                // For example, after a reset the end index is -1, so this page covers 0 to 50. The
                // next call then covers 51 to 101.
                FStartRowIndex = FEndRowIndex + 1;
                FEndRowIndex = FStartRowIndex + FBrowseDataOffset;

                FBrowserData.Clear();
                DBAccessHelper.GetPlanBaselines(FStartRowIndex, FEndRowIndex, FBrowserData);
            }
            catch (Exception e)
            {
                // Errors from this method are shown in a message box rather than thrown. ReadData
                // still runs afterwards and copies whatever rows FBrowserData holds at that point.
                Quest.Tuning.MessageBox.ShowMessage.Error(e.Message, rsOracleCommon.ErrorOccursDuringBrowsingDataFromDatabase, System.Windows.Forms.MessageBoxButtons.OK);
            }
            ReadData();
        }

        /// <summary>
        /// Pages through baselines matching a SQL handle, using the same window rules as
        /// BrowseData. It also records the filter type and string so that a caller can fetch later
        /// pages with the same filter. This method has no try block, so helper errors reach the
        /// caller.
        /// </summary>
        public void FilterBaselinesWithSQLHandle(bool aStartToGetData, string aSQLHandle)
        {
            if (aStartToGetData)
            {
                //Close data reader
                DBAccessHelper.CloseDataReader();

                BaselineTable.Rows.Clear();
                FBrowserData = new DataTable();
                FPreviousTopRowIndex = 0;

                // Reset the start and end row indexes
                FStartRowIndex = -1;
                FEndRowIndex = -1;

                FFilterType = FilterType.FilterWithSQLHandle;
                FFilterString = aSQLHandle;
            }

            FStartRowIndex = FEndRowIndex + 1;
            FEndRowIndex = FStartRowIndex + FBrowseDataOffset;

            FBrowserData.Clear();

            DBAccessHelper.FilterBaselinesWithSQLHandle(aSQLHandle, FStartRowIndex, FEndRowIndex, FBrowserData);

            ReadData();
        }

        /// <summary>
        /// Pages through baselines matching SQL text, using the same reset and window rules. It
        /// records FitlerWithSQLText and the text as the current filter, and helper errors
        /// propagate to the caller.
        /// </summary>
        public void FilterBaselinesWithSQLText(bool aStartToGetData, string aSQLText)
        {
            if (aStartToGetData)
            {
                //Close data reader
                DBAccessHelper.CloseDataReader();

                BaselineTable.Rows.Clear();
                FBrowserData = new DataTable();
                FPreviousTopRowIndex = 0;

                // Reset the start and end row indexes
                FStartRowIndex = -1;
                FEndRowIndex = -1;

                FFilterType = FilterType.FitlerWithSQLText;
                FFilterString = aSQLText;
            }
            FStartRowIndex = FEndRowIndex + 1;
            FEndRowIndex = FStartRowIndex + FBrowseDataOffset;

            FBrowserData.Clear();

            DBAccessHelper.FilterBaselinesWithSQLText(aSQLText, FStartRowIndex, FEndRowIndex, FBrowserData);

            ReadData();
        }

        /// <summary>
        /// Passes the request straight to the helper and returns the table that the helper returns.
        /// </summary>
        public DataTable GetXPlan(string aSQLHandle, string aPlanName)
        {
            return DBAccessHelper.GetXPlan(aSQLHandle, aPlanName);
        }

        #endregion


        /// <summary>
        /// Creates the helper on first use with the current profile. Later, a non-empty profile
        /// that differs from the helper's string is pushed into the existing helper instead of
        /// creating a new one. A null or empty profile leaves the helper's string unchanged.
        /// </summary>
        public TBaselineDBAccessHelper DBAccessHelper
        {
            get
            {
                if (FDBAccessHelpper == null)
                {
                    FDBAccessHelpper = new TBaselineDBAccessHelper(this.ConnectionProfile);
                }
                if (!string.IsNullOrEmpty(ConnectionProfile) && !ConnectionProfile.Equals(FDBAccessHelpper.ConnProfileStr))
                {
                    FDBAccessHelpper.ConnProfileStr = ConnectionProfile;
                }
                return FDBAccessHelpper;
            }
        }
        /// <summary>
        /// Reset to 0 by each fresh browse or filter call. Apart from that it is only stored here
        /// for the caller.
        /// </summary>
        public int PreviousTopRowIndex
        {
            get { return FPreviousTopRowIndex; }
            set { FPreviousTopRowIndex = value; }
        }

        public int FocusedHandle
        {
            get { return FFocusedHandle; }
            set { FFocusedHandle = value; }
        }

        public string FilterString
        {
            get { return FFilterString; }
            set { FFilterString = value; }
        }

        public FilterType FilterType
        {
            get { return FFilterType; }
            set { FFilterType = value; }
        }

        public TBaselineMilestone Milestone
        {
            get { return FBaselineMilestone; }
            set { FBaselineMilestone = value; }
        }

    }
}
