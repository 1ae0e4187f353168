/*
 * Describes one scan job and converts it to and from a Job XML element. The constructor sets each
 * field to a marker value (NOTAssigned, -1, -2, null or DateTime.MinValue) and gives the job a new
 * negative ID from a counter shared by all instances. toXML writes an attribute or child only when
 * its field differs from that marker, except ID, which is always written. FillfromXML sets only
 * the fields whose tags it finds. The repository fields are read for any job type but written only
 * for QuestPARepository jobs. Two static helpers map the type and subtype enums to display strings
 * from rsOracleCommon.
 */
namespace Quest.Tuning.Oracle.Common
{
	using System;
	using System.Xml;
	using System.IO;
	using Quest.Tuning.Common;

    public class CommonScanJob
	{
		#region constants
		// ir6.2 - File.db File Explorer - Assign out each component's constant
		// --------------------- CommonScanJobType ----------------------
		// ir8 merge sqi * CommonScanJob * 2013-07-17
		private static string C_Type_File = rsOracleCommon.File;
		/// <summary>
		/// These static fields copy the rsOracleCommon values once, when the type initializes;
		/// Inspector and Scan_Inspector take the same InspectSGA text.
		/// </summary>
		private static string C_Type_Object = rsOracleCommon.Object;
		private static string C_Type_Inspector = rsOracleCommon.InspectSGA;
		private static string C_Type_NOTAssigned = rsOracleCommon.NotAssigned;
		private static string C_Type_Buffer = rsOracleCommon.Buffer;
		private static string C_Type_Scanner = rsOracleCommon.ScanSQL;
		private static string C_Type_Scan_Inspector = rsOracleCommon.InspectSGA;
		private static string C_Type_QuestPARepository = rsOracleCommon.PARepository;
		// ir6.2 - File.db File Explorer - End

		// --------------------- CommonScanJobSubType ----------------------
		// ir8 merge sqi * CommonScanJob * 2013-07-17
		protected static string C_JobSubType_Unknown = rsOracleCommon.Unknown;
		/// <summary>
		/// Read by CommonScabJobSubTypetoString; being protected, they are also visible to
		/// subclasses.
		/// </summary>
		protected static string C_JobSubType_Procedure = rsOracleCommon.Procedure;
		protected static string C_JobSubType_Package = rsOracleCommon.Package;
		protected static string C_JobSubType_Function = rsOracleCommon.Function;
		protected static string C_JobSubType_MView = rsOracleCommon.MaterializedView;
		protected static string C_JobSubType_Trigger = rsOracleCommon.Trigger;
		protected static string C_JobSubType_View = rsOracleCommon.View;
		protected static string C_JobSubType_Binary = rsOracleCommon.SrcCodeType_TextBinary;
		protected static string C_JobSubType_Cobol = rsOracleCommon.SrcCodeType_COBOL;
		protected static string C_JobSubType_SQLPlus = rsOracleCommon.SrcCodeType_SQLPlus;
		protected static string C_JobSubType_Buffer = rsOracleCommon.Buffer;

		/// <summary>
		/// Element and attribute names of the Job XML. toXML and FillfromXML must use the same
		/// constant for each field, or a value that is written will not be read back.
		/// </summary>
		protected const string C_Job_Node = "Job";
		protected const string C_Job_Type = "JobType";
		protected const string C_Job_SubType = "SubType";
		private const string C_Job_ElimatedSQL = "EliSQL";
		private const string C_Job_ChkSubDir = "ChkSubDir";

		protected const string C_Job_ID = "ID";
		protected const string C_Job_Name = "Name";
		protected const string C_Job_FromGroupID = "FromGroupID";
		protected const string C_Job_FromJobID = "FromJobID";
		protected const string C_Job_FromSQLText = "FromSQLText";
		protected const string C_Job_SchemaOrPath = "SchemaOrPath";
        protected const string C_Job_ParsingSchema = "ParsingSchema";
		protected const string C_Job_ParsingSchemaEXE = "ParsingSchemaEXE";

		// IR7 - PA
		protected const string C_Job_QuestPARepository_InstanceName = "InstanceName";
		protected const string C_Job_QuestPARepository_ServerName = "ServerName";
		protected const string C_Job_QuestPARepository_OSUserName = "OSUserName";
		protected const string C_Job_QuestPARepository_ProgramName = "ProgramName";
		protected const string C_Job_QuestPARepository_StartTime = "StartTime";
		protected const string C_Job_QuestPARepository_EndTime = "EndTime";
		protected const string C_Job_QuestPARepository_RowCount = "RowCount";
		protected const string C_Job_QuestPARepository_Statistic = "Statistic";
		protected const string C_Job_QuestPARepository_Descending = "Descending";
		// ir8.5-Diamond merge - Start
		protected const string C_Job_QuestPARepository_ConnProfileForPA = "ConnectionProfileForPA";
		// ir8.5-Diamond merge- End

		#endregion

		protected static int FCurrJobID;
		protected string FName;
		/// <summary>
		/// Negative from getCurrID until FillfromXML reads an ID element; ID text that is not an
		/// integer makes int.TryParse store 0 here.
		/// </summary>
		protected int FJobID;
		protected string FFromGroupID;
		protected string FFromJobID;
		protected string FFromSQLText;
		protected TCommonScanJobType FJobType;
		protected TCommonScanJobSubType FJobSubType;
		/// <summary>
		/// -1 means unset, and toXML then writes no EliSQL attribute.
		/// </summary>
		private int FEliminSQL;
		/// <summary>
		/// -2 means unset; toXML writes any other value, -1 included.
		/// </summary>
		private int FChkSubDir;
		/// <summary>
		/// Set only from a Size attribute, and toXML writes no Size, so after a round trip through
		/// XML it is -1.
		/// </summary>
		protected int FJobSize;
		protected string FSchemaOrPath;
		protected string FParsingSchema;
		protected string FParsingSchemaEXE;

		// IR7 - PA
		protected string FQstPARepo_InstanceName;
		protected string FQstPARepo_ServerName;
		protected string FQstPARepo_OSUserName;
		protected string FQstPARepo_ProgramName;
		protected DateTime FQstPARepo_StartTime;
		protected DateTime FQstPARepo_EndTime;
		/// <summary>
		/// -1 means unset; 0 and every other value are written.
		/// </summary>
		protected int FQstPARepo_RowCount;
		protected string FQstPARepo_Statistic;
		protected string FQstPARepo_Descending;

		// ir8.5-Diamond merge - Start
		protected string FQstPARepo_ConnectionProfileForPA;
		// ir8.5-Diamond merge- End

		public CommonScanJob()
		{
			FJobType = TCommonScanJobType.NOTAssigned;
			FJobSubType = TCommonScanJobSubType.NOTAssigned;
			FEliminSQL = -1;
			FChkSubDir = -2;
			FJobSize = -1;

			// Every construction uses up one ID, even when FillfromXML replaces it right after.
			FJobID = getCurrID();

			FName = null;
			FFromGroupID = null;
			FFromJobID = null;
			FFromSQLText = null;

			FSchemaOrPath = null;
			FParsingSchema = null;
			FParsingSchemaEXE = null;

			// IR7 - PA
			// Start
			FQstPARepo_InstanceName = null;
			FQstPARepo_ServerName = null;
			FQstPARepo_OSUserName = null;
			FQstPARepo_ProgramName = null;
			// MinValue means unset; toXML skips both times while they hold it.
			FQstPARepo_StartTime = System.DateTime.MinValue;
			FQstPARepo_EndTime = System.DateTime.MinValue;
			FQstPARepo_RowCount = -1;
			FQstPARepo_Statistic = null;
			FQstPARepo_Descending = null;
			// End

			// ir8.5-Diamond merge - Start
			FQstPARepo_ConnectionProfileForPA = null;
			// ir8.5-Diamond merge- End
		}

		/// <summary>
		/// Malformed XML or a SubType attribute naming no enum member makes this constructor throw.
		/// </summary>
		public CommonScanJob(string aXML) :
			this()
		{
			FillfromXML(aXML);
		}

		#region properties

		public string FromGroupID
		{
			get { return FFromGroupID; }
			set { FFromGroupID = value; }
		}
		public string FromJobID
		{
			get { return FFromJobID; }
			set { FFromJobID = value; }
		}
		public string FromSQLText
		{
			get { return FFromSQLText; }
			set { FFromSQLText = value; }
		}
		public string Name
		{
			get { return FName; }
			set { FName = value; }
		}
		public int JobID
		{
			// CommonScanGroup compares this value to decide whether a parsed job duplicates one it
			// already holds.
			get { return FJobID; }
			set { FJobID = value; }
		}
		public TCommonScanJobType JobType
		{
			get { return FJobType; }
			set { FJobType = value; }
		}
		public TCommonScanJobSubType JobSubType
		{
			get { return FJobSubType; }
			set { FJobSubType = value; }
		}
		public int EliminSQL
		{
			get { return FEliminSQL; }
			set { FEliminSQL = value; }
		}
		public int ChkSubDir
		{
			get { return FChkSubDir; }
			set { FChkSubDir = value; }
		}
		public int JobSize
		{
			get { return FJobSize; }
			set { FJobSize = value; }
		}
		public string ParsingSchema
		{
			get { return FParsingSchema; }
			set { FParsingSchema = value; }
		}
		public string ParsingSchemaEXE
		{
			get { return FParsingSchemaEXE; }
			set { FParsingSchemaEXE = value; }
		}
		public string PathORSchema
		{
			get { return FSchemaOrPath; }
			set { FSchemaOrPath = value; }
		}

		// IR7 - PA
		public string QstPARepo_InstanceName
		{
			get { return FQstPARepo_InstanceName; }
			set { FQstPARepo_InstanceName = value; }
		}
		public string QstPARepo_ServerName
		{
			get { return FQstPARepo_ServerName; }
			set { FQstPARepo_ServerName = value; }
		}
		public string QstPARepo_OSUserName
		{
			get { return FQstPARepo_OSUserName; }
			set { FQstPARepo_OSUserName = value; }
		}
		public string QstPARepo_ProgramName
		{
			get { return FQstPARepo_ProgramName; }
			set { FQstPARepo_ProgramName = value; }
		}
		public int QstPARepo_RowCount
		{
			get { return FQstPARepo_RowCount; }
			set { FQstPARepo_RowCount = value; }
		}
		public DateTime QstPARepo_StartTime
		{
			get { return FQstPARepo_StartTime; }
			set { FQstPARepo_StartTime = value; }
		}
		public DateTime QstPARepo_EndTime
		{
			get { return FQstPARepo_EndTime; }
			set { FQstPARepo_EndTime = value; }
		}
		public string QstPARepo_Statistic
		{
			get { return FQstPARepo_Statistic; }
			set { FQstPARepo_Statistic = value; }
		}
		public string QstPARepo_Descending
		{
			get { return FQstPARepo_Descending; }
			set { FQstPARepo_Descending = value; }
		}
		// ir8.5-Diamond merge - Start
		public string QstPARepo_ConnectionProfileForPA
		{
			get { return FQstPARepo_ConnectionProfileForPA; }
			set { FQstPARepo_ConnectionProfileForPA = value; }
		}
		// ir8.5-Diamond merge - End
		#endregion
		public virtual string toXML()
		{
			System.Text.StringBuilder aSB = new System.Text.StringBuilder();
			// Disposing the writer at the end of the block flushes the remaining output, so aSB is
			// read only after it.
			using (XmlWriter aWriter = XmlWriter.Create(aSB, TXMLOperator.InterWriteSettings))
			{
				aWriter.WriteStartDocument();
				aWriter.WriteStartElement(C_Job_Node);
				// ir6.2 - File.db File Explorer - Start
				if (FJobType != TCommonScanJobType.NOTAssigned)
				{
					// Enum names are written with ToString, the form FillfromXML parses back; they
					// are not the display strings from CommonScanJobTypetoString.
					aWriter.WriteAttributeString(C_Job_Type, FJobType.ToString());
				}
				if (FJobSubType != TCommonScanJobSubType.NOTAssigned)
				{
					aWriter.WriteAttributeString(C_Job_SubType, FJobSubType.ToString());
				}
				if (FEliminSQL != -1)
				{
					aWriter.WriteAttributeString(C_Job_ElimatedSQL, FEliminSQL.ToString());
				}
				if (FChkSubDir != -2)
				{
					aWriter.WriteAttributeString(C_Job_ChkSubDir, FChkSubDir.ToString());
				}
				// ir6.2 - File.db File Explorer - End

				aWriter.WriteStartElement(C_Job_ID);
				// ID is written in every case, even the negative counter value of a job never read
				// from XML, so a reader always finds one.
				aWriter.WriteCData(TXMLOperator.HtmlEncode(FJobID.ToString()));
				aWriter.WriteEndElement();

				if (FName != null)
				{
					aWriter.WriteStartElement(C_Job_Name);
					aWriter.WriteCData(TXMLOperator.HtmlEncode(FName.ToString()));
					aWriter.WriteEndElement();
				}
				if (FFromGroupID != null)
				{
					aWriter.WriteStartElement(C_Job_FromGroupID);
					// FromGroupID and FromJobID go into CDATA without HtmlEncode, unlike the other
					// text fields.
					aWriter.WriteCData(FFromGroupID);
					aWriter.WriteEndElement();
				}
				if (FFromJobID != null)
				{
					aWriter.WriteStartElement(C_Job_FromJobID);
					aWriter.WriteCData(FFromJobID);
					aWriter.WriteEndElement();
				}
				if (FFromSQLText != null)
				{
					aWriter.WriteStartElement(C_Job_FromSQLText);
					aWriter.WriteCData(TXMLOperator.HtmlEncode(FFromSQLText.ToString()));
					aWriter.WriteEndElement();
				}
				if (FSchemaOrPath != null)
				{
					aWriter.WriteStartElement(C_Job_SchemaOrPath);
					aWriter.WriteCData(TXMLOperator.HtmlEncode(FSchemaOrPath.ToString()));
					aWriter.WriteEndElement();
				}
				if (FParsingSchema != null)
                {
                     aWriter.WriteStartElement(C_Job_ParsingSchema);
                    aWriter.WriteCData(TXMLOperator.HtmlEncode(FParsingSchema.ToString()));
                    aWriter.WriteEndElement();
                }
				if (FParsingSchemaEXE != null)
				{
					aWriter.WriteStartElement(C_Job_ParsingSchemaEXE);
					aWriter.WriteCData(TXMLOperator.HtmlEncode(FParsingSchemaEXE.ToString()));
					aWriter.WriteEndElement();
				}

				// IR7 - PA - Start
				if (FJobType == TCommonScanJobType.QuestPARepository)
				{
					if (FQstPARepo_InstanceName != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_InstanceName);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_InstanceName.ToString()));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_ServerName != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_ServerName);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_ServerName.ToString()));
						aWriter.WriteEndElement();
					}
					if (FQstPARepo_ProgramName != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_ProgramName);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_ProgramName.ToString()));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_OSUserName != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_OSUserName);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_OSUserName.ToString()));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_StartTime != DateTime.MinValue)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_StartTime);
						// The time text comes from TCommon.TryParseStringWithConversion and is
						// read back with readNodeValueToDateTime, so those two must agree on the
						// format.
						aWriter.WriteCData(TXMLOperator.HtmlEncode(TCommon.TryParseStringWithConversion(FQstPARepo_StartTime)));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_EndTime != DateTime.MinValue)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_EndTime);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(TCommon.TryParseStringWithConversion(FQstPARepo_EndTime)));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_RowCount != -1)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_RowCount);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_RowCount.ToString()));
						aWriter.WriteEndElement();
					}

					if (FQstPARepo_Statistic != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_Statistic);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_Statistic.ToString()));
						aWriter.WriteEndElement();
					}
					if (FQstPARepo_Descending != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_Descending);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_Descending.ToString()));
						aWriter.WriteEndElement();
					}
					// ir8.5-Diamond merge - Start
					if (FQstPARepo_ConnectionProfileForPA != null)
					{
						aWriter.WriteStartElement(C_Job_QuestPARepository_ConnProfileForPA);
						aWriter.WriteCData(TXMLOperator.HtmlEncode(FQstPARepo_ConnectionProfileForPA.ToString()));
						aWriter.WriteEndElement();
					}
					// ir8.5-Diamond merge- End
				}
				// IR7 - PA - End
				aWriter.WriteEndDocument();
			}
			return aSB.ToString();
		}

		/// <summary>
		/// Reads the Job attributes, the general elements and the QuestPARepository elements that
		/// toXML writes. The method is virtual so subclasses can read more.
		/// </summary>
		public virtual void FillfromXML(string aXML)
		{
			string temp;

			// Parses aXML as a fresh document. Fields whose tags are absent keep their current
			// values, so calling this on an existing job overlays it rather than resetting it.
			using (System.IO.StringReader strReader = new StringReader(aXML))
			using (System.Xml.XmlReader aReader = XmlReader.Create(strReader)) // ir8.0 - File.db many-to-many relationship 
			{
				do
				{
					// Elements are matched by name at any depth; the first matching branch below
					// is taken, and a repeated tag overwrites the earlier value.
					aReader.MoveToContent();
					if (aReader.NodeType == XmlNodeType.Element)
					{
						if (aReader.Name == C_Job_Node)
						{
							// ir6.2 - File.db File Explorer - Start
							if ((temp = aReader.GetAttribute(C_Job_Type)) != null)
							{
								try
								{
									FJobType = (TCommonScanJobType)Enum.Parse(typeof(TCommonScanJobType), temp);
								}
								catch (Exception)
								{
									FJobType = TCommonScanJobType.NOTAssigned;
								}
							}
							if ((temp = aReader.GetAttribute(C_Job_SubType)) != null)
							{
								// Parsed ignoring case, so "procedure" gives Procedure. There is
								// no catch, so an unknown value throws out of FillfromXML.
								FJobSubType = (TCommonScanJobSubType)Enum.Parse(typeof(TCommonScanJobSubType), temp, true);
							}
							if ((temp = aReader.GetAttribute(C_Job_ElimatedSQL)) != null)
							{
								// int.TryParse writes its out target even on failure, so a present
								// but non-numeric EliSQL becomes 0 rather than the -1 default;
								// Size, ChkSubDir, ID and RowCount behave the same way.
								int.TryParse(temp, out FEliminSQL);
							}
							temp = aReader.GetAttribute("NoPlan");
							if ((temp = aReader.GetAttribute("Size")) != null)
							{
								int.TryParse(temp, out FJobSize);
							}
							if ((temp = aReader.GetAttribute(C_Job_ChkSubDir)) != null)
							{
								int.TryParse(temp, out FChkSubDir);
							}
							// ir6.2 - File.db File Explorer - End
						}
						else if (aReader.Name == C_Job_ID)
						{
							// Replaces the counter ID set by the constructor with the value of the
							// ID element.
							int.TryParse(TXMLOperator.readNodeValue(aReader), out FJobID);
							//<ID><![CDATA[1]]></ID>
						}
						else if (aReader.Name == C_Job_FromGroupID)
						{
							FFromGroupID = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_FromJobID)
						{
							FFromJobID = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_FromSQLText)
						{
							FFromSQLText = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_Name)
						{
							FName = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_SchemaOrPath)
						{
							FSchemaOrPath = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_ParsingSchema)
						{
							FParsingSchema = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_ParsingSchemaEXE)
						{
							FParsingSchemaEXE = TXMLOperator.readNodeValue(aReader);
						}
						else if (aReader.Name == C_Job_QuestPARepository_InstanceName)
							FQstPARepo_InstanceName = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_ServerName)
							FQstPARepo_ServerName = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_ProgramName)
							FQstPARepo_ProgramName = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_OSUserName)
							FQstPARepo_OSUserName = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_StartTime)
							FQstPARepo_StartTime = TXMLOperator.readNodeValueToDateTime(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_EndTime)
							FQstPARepo_EndTime = TXMLOperator.readNodeValueToDateTime(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_RowCount)
							int.TryParse(TXMLOperator.readNodeValue(aReader), out FQstPARepo_RowCount);
						else if (aReader.Name == C_Job_QuestPARepository_Statistic)
							FQstPARepo_Statistic = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_Descending)
							FQstPARepo_Descending = TXMLOperator.readNodeValue(aReader);
						else if (aReader.Name == C_Job_QuestPARepository_ConnProfileForPA)
							FQstPARepo_ConnectionProfileForPA = TXMLOperator.readNodeValue(aReader);
					}
				}
				while (aReader.Read());
			}
		}

		/******************Converting enumeration to string****************/
		#region String2SQLIdenType
		// ir6.2 - File.db File Explorer

		public static string CommonScanJobTypetoString(TCommonScanJobType aJobType)
		{
			// Starts from the NOTAssigned text, so a value outside the switch still returns a
			// string. Inspector and Scan_Inspector return the same text, so the result cannot be
			// mapped back to a single type.
			string t = C_Type_NOTAssigned;

			switch (aJobType)
			{
				case TCommonScanJobType.File:
					t = C_Type_File;
					break;

				case TCommonScanJobType.Inspector:
					t = C_Type_Inspector;
					break;

				case TCommonScanJobType.Object:
					t = C_Type_Object;
					break;

				case TCommonScanJobType.NOTAssigned:
					t = C_Type_NOTAssigned;
					break;

				case TCommonScanJobType.Buffer:
					t = C_Type_Buffer;
					break;

				case TCommonScanJobType.Scanner:
					t = C_Type_Scanner;
					break;

				case TCommonScanJobType.Scan_Inspector:
					t = C_Type_Scan_Inspector;
					break;

				case TCommonScanJobType.QuestPARepository:
					t = C_Type_QuestPARepository;
					break;
			}

			return t;
		}

		#endregion

		#region String2SQLIdenSubType
		// ir6.2 - File.db File Explorer

		public static string CommonScabJobSubTypetoString(TCommonScanJobSubType aJobSubType)
		{
			// TCommonScanJobSubType.NOTAssigned has no case here, so it falls through to the
			// Unknown text, as does any other unlisted value.
			string t = CommonScanJob.C_JobSubType_Unknown;

			switch (aJobSubType)
			{
				case TCommonScanJobSubType.Unknown:
					t = CommonScanJob.C_JobSubType_Unknown;
					break;

				case TCommonScanJobSubType.Procedure:
					t = CommonScanJob.C_JobSubType_Procedure;
					break;

				case TCommonScanJobSubType.Package:
					t = CommonScanJob.C_JobSubType_Package;
					break;

				case TCommonScanJobSubType.Function:
					t = CommonScanJob.C_JobSubType_Function;
					break;

				case TCommonScanJobSubType.MView:
					t = CommonScanJob.C_JobSubType_MView;
					break;

				case TCommonScanJobSubType.Trigger:
					t = CommonScanJob.C_JobSubType_Trigger;
					break;

				case TCommonScanJobSubType.View:
					t = CommonScanJob.C_JobSubType_View;
					break;

				case TCommonScanJobSubType.Binary:
					t = CommonScanJob.C_JobSubType_Binary;
					break;

				case TCommonScanJobSubType.Cobol:
					t = CommonScanJob.C_JobSubType_Cobol;
					break;

				case TCommonScanJobSubType.SQLPlus:
					t = CommonScanJob.C_JobSubType_SQLPlus;
					break;

				case TCommonScanJobSubType.Buffer:
					t = CommonScanJob.C_JobSubType_Buffer;
					break;
			}

			return t;
		}

		#endregion

		#region ID Util
		/// <summary>
		/// Hands out -1, -2, -3 and so on from the counter shared by all jobs. The counter starts
		/// at 0 as a static default, so the first call resets it to -1 before returning. When it
		/// has counted down to int.MinValue, it is reset to -1 instead of being decremented. As a
		/// result int.MinValue is never returned and the decrement never overflows. A non-negative
		/// value left by a subclass also restarts the count at -1.
		/// </summary>
		protected static int getCurrID()
		{
			if (FCurrJobID > -1 || FCurrJobID == int.MinValue)
			{
				FCurrJobID = -1;
			}
			// Post-decrement: the caller gets the current value, and the counter moves one lower
			// for the next job.
			return FCurrJobID--;
		}
		#endregion
	}
}
