/*
 * Holds the settings and progress of an inspection job and converts them to and from XML. Each
 * field starts at a marker meaning unset: -1 for ints, null for strings, NotAssigned for the
 * enums, the default DateTime, and -2 for TopSQL. ToXML writes an element only for a field that
 * differs from its marker, inside the Job element, followed by the job's SQL entries. LoadFromXML
 * walks the document's elements, picks the field by element name and parses the text into it,
 * logging and skipping any element that fails. Int flags hold -1, 0 or 1 and travel as True/False
 * text through IntToBool and StrToBoolInt.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Extends Job, from which it takes FJobID, FSQLs and the cTagJob, cTagJobID and cTagJobSQLs
    /// names used in the XML code below. The int fields that act as flags use three states: -1 for
    /// unset, 0 for false and 1 for true.
    /// </summary>
    public class InspJob : Job
    {
        string FFilename;
        long FCommandTime;

        TInspJobStatus FInspStatus;
        /// <summary>
        /// Loaded either from its own element or from an attribute of the InspStatus element, and
        /// written back only as its own element.
        /// </summary>
        int FSQLInspected;
        /// <summary>
        /// Loaded only from a Processed attribute on the InspStatus element; ToXML does not write
        /// it, so it is not carried through a ToXML/LoadFromXML round trip.
        /// </summary>
        int FProcessed;
        string FInspDesc;
        string FInspName;
        TInspJobType FInspType;
        DateTime FLastModified;
        /// <summary>
        /// Tri-state flag: -1 is unset and is not written. ToXML maps any other value through
        /// IntToBool with a false default, so a value such as 5 is written as False rather than
        /// throwing.
        /// </summary>
        int FAutoSendToOptimizer;

        /// <summary>
        /// Uses -2 rather than -1 as its unset marker, which lets -1 be stored and written as an
        /// ordinary value. The exact comparison against -2 in ToXML is reliable because -2 is
        /// exactly representable as a double.
        /// </summary>
        double FTopSQL;

        /// <summary>
        /// Parallel to FOrderByColOrder: entry i of each list describes the same column. ToXML
        /// indexes the second list by the first list's count, so FOrderByColOrder must hold at
        /// least as many entries as this list.
        /// </summary>
        List<string> FOrderByColName;
        List<string> FOrderByColOrder;

        int FIgnoreInternalSQL;
        int FAllSQL;
        string FSQLType;
        string FConnSchema;
        string FConnUser;
        string FConnModule;

        int FAdHocSnapshot;
        int FDuration;
        DateTime FStartAt;
        DateTime FEndAt;
        int FInterval;
        DateTime FSnapshotTime;

        /// <summary>
        /// Parallel to FDisplayColType in the same way as the order-by lists. Each name appears
        /// once after loading, because the loader replaces the existing entry instead of adding a
        /// duplicate.
        /// </summary>
        List<string> FDisplayColName;
        List<string> FDisplayColType;

        const string cTagFilename = "Filename";
        const string cTagColumns = "Columns";
        const string cTagColumn = "Column";
        const string cTagColName = "ColName";
        const string cTagColType = "ColType";

        const string cTagColOrder = "ColOrder";
        const string cTagStrColSymbol = "StrColSymbol";
        /// <summary>
        /// Written as the StrColSymbol attribute of the DisplayCol element and exposed read-only
        /// through StrColSymbol. Only the writer and that property use it; the loader ignores the
        /// attribute.
        /// </summary>
        const string cStrCol = "X";
        const string cTagNumColSymbol = "NumColSymbol";
        const string cNumCol = "9";

        const string cAsceColSymbol = "AsceColSymbol";
        /// <summary>
        /// The values "A" and "D" are declared on the OrderBy element through the AsceColSymbol and
        /// DescColSymbol attributes. Stored ColOrder values are written as they are, without any
        /// check against these two.
        /// </summary>
        const string cAsceCol = "A";
        const string cDescColSymbol = "DescColSymbol";
        const string cDescCol = "D";

        /// <summary>
        /// SQLInspected and Processed serve both as element names and as attribute names on the
        /// InspStatus element; LoadFromXML accepts either form for SQLInspected.
        /// </summary>
        const string cTagInspStatus = "InspStatus";
        const string cTagSQLInspected = "SQLInspected";
        const string cTagProcessd = "Processed";
        const string cTagInspDesc = "InspDesc";
        const string cTagInspName = "InspName";
        const string cTagInspType = "InspType";
        const string cTagLastModified = "LastModified";
        const string cTagAutoSendToOptimizer = "AutoSendToOptimizer";

        const string cTagTopSQL = "TopSQL";
        const string cTagOrderBy = "OrderBy";

        const string cTagIgnoreInternalSQL = "IgnoreInternalSQL";
        const string cTagAllSQL = "AllSQL";
        const string cTagSQLType = "SQLType";
        const string cTagConnSchema = "ConnSchema";
        const string cTagConnUser = "ConnUser";
        const string cTagConnModule = "ConnModule";

        const string cTagAdHocSnapshot = "AdHocSnapshot";
        const string cTagDuration = "Duration";
        const string cTagStartAt = "StartAt";
        const string cTagEndAt = "EndAt";
        const string cTagInterval = "Interval";
        const string cTagSnapshotTime = "SnapshotTime";
        const string cTagDisplayCol = "DisplayCol";

        int FWholeServer;
        int FBySessionID;
        string FSessionID;
        /// <summary>
        /// Although its name reads like an identifier, it is handled as a tri-state flag: written
        /// through IntToBool and read through StrToBoolInt.
        /// </summary>
        int FConnectionIdentity;
        string FSchemaName;
        string FOraUserName;
        string FOSUser;
        string FTerminal;
        string FProgramName;
        string FModule;
        string FAction;

        const string cTagWholeServer = "WholeServer";
        const string cTagBySessionID = "BySessionID";
        const string cTagSessionID = "SessionID";
        const string cTagConnectionIdentity = "ConnectionIdentity";
        const string cTagSchemaName = "SchemaName";
        const string cTagOraUserName = "OraUserName";
        const string cTagOSUser = "OSUser";
        const string cTagTerminal = "Terminal";
        const string cTagProgramName = "ProgramName";
        const string cTagModule = "Module";
        const string cTagAction = "Action";

        /// <summary>
        /// Sets every field to its unset marker, so ToXML on a fresh instance writes only an empty
        /// Job element plus any SQL entries held by the base class.
        /// </summary>
        public InspJob()
        {
            FFilename = null;
            FCommandTime = -1;
            FJobID = null;

            FInspStatus = TInspJobStatus.NOTAssigned;
            FSQLInspected = -1;
            FProcessed = -1;
            FInspDesc = null;
            FInspName = null;
            FInspType = TInspJobType.NotAssigned;
            FLastModified = new DateTime();
            FAutoSendToOptimizer = -1;
            // -2 is the marker ToXML tests for; any other value, including -1, produces a TopSQL
            // element.
            FTopSQL=-2;

            // The column lists start empty rather than null, so the loaders can call IndexOf and
            // Add on them without a check.
            FOrderByColName = new List<string>();
            FOrderByColOrder = new List<string>();

            FIgnoreInternalSQL = -1;
            FAllSQL = -1;
            FSQLType = null;
            FConnSchema = null;
            FConnUser = null;
            FConnModule = null;

            FAdHocSnapshot = -1;
            FDuration = -1;
            FStartAt = new DateTime();
            FEndAt = new DateTime();
            FInterval = -1;
            FSnapshotTime = new DateTime();

            FDisplayColName = new List<string>();
            FDisplayColType = new List<string>();

            FWholeServer = -1;
            FBySessionID = -1;
            FSessionID = null;
            FConnectionIdentity = -1;
            FSchemaName = null;
            FOraUserName = null;
            FOSUser = null;
            FTerminal = null;
            FProgramName = null;
            FModule = null;
            FAction = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so any field whose element is absent from
        /// aXML keeps its unset marker.
        /// </summary>
        public InspJob(string aXML) : this()
        {
            LoadFromXML(aXML);
        }

        #region helper routines

        /// <summary>
        /// Matches the member name in any letter case because of the true argument. An unknown name
        /// or null makes Enum.Parse throw; in LoadFromXML the catch logs it and InspStatus keeps
        /// its previous value.
        /// </summary>
        TInspJobStatus ToInspJobStatus(string aJobStatus)
        {
            var tTInspJobStatus = (TInspJobStatus) Enum.Parse(typeof (TInspJobStatus), aJobStatus, true);

            return tTInspJobStatus;
        }

        /// <summary>
        /// Parses case-insensitively in the same way as ToInspJobStatus. It throws on a name that
        /// is not a member of TInspJobType.
        /// </summary>
        TInspJobType ToInspJobType(string aJobType)
        {
            var tTInspJobType = (TInspJobType) Enum.Parse(typeof (TInspJobType), aJobType, true);

            return tTInspJobType;
        }

        /// <summary>
        /// Reads the Column elements found under a Columns node in the subtree string given by
        /// LoadFromXML, and merges them into the two order-by lists by column name. Entries already
        /// in the lists are kept, so repeated loads accumulate names.
        /// </summary>
        private void LoadOrderByColFromXML(string aXML)
        {
            int indx;

            TLogMessage.SendLog(LogCategory.FileOp, "LoadOrderByColFromXML.");

            using (var tStringReader = new StringReader(aXML))
            using (var xrdr = System.Xml.XmlReader.Create(tStringReader))
            {
                // Nothing is loaded if gotoNode does not report a Columns node; the lists are then
                // left as they were.
                if (TXMLOperator.gotoNode(xrdr, cTagColumns))
                {
                    // && binds tighter than ||, so the loop continues while the reader is not at
                    // end of file; the end-element test adds nothing once EOF is reached. Because
                    // the input is only the OrderBy subtree, running to EOF visits just that
                    // subtree's Column elements.
                    while (!xrdr.EOF || xrdr.NodeType == System.Xml.XmlNodeType.EndElement && xrdr.Name == cTagColumns)
                    {
                        xrdr.MoveToContent();
                        if (xrdr.NodeType == System.Xml.XmlNodeType.Element &&
                            xrdr.Name == cTagColumn)
                        {
                            // XmlReader.GetAttribute returns null for a missing attribute, so a
                            // Column without ColName is stored under a null name. IndexOf then
                            // matches later nameless columns against it.
                            var colName = xrdr.GetAttribute(cTagColName);
                            var colOrder = xrdr.GetAttribute(cTagColOrder);

                            // Merges by name. For example, Columns A/A, B/D, A/D give names [A, B]
                            // and orders [D, D]: the second A overwrites the order at index 0
                            // instead of adding a third entry.
                            indx = FOrderByColName.IndexOf(colName);
                            if (indx == -1)
                            {
                                FOrderByColName.Add(colName);
                                FOrderByColOrder.Add(colOrder);
                            }
                            else
                            {
                                // Writing the name back leaves it unchanged; only the order value
                                // actually changes.
                                FOrderByColName[indx] = colName;
                                FOrderByColOrder[indx] = colOrder;
                            }
                        }
                        // Moves to the next node after each inspection; MoveToContent above then
                        // skips whitespace and comments before the next test.
                        xrdr.Read();
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors LoadOrderByColFromXML but reads ColType and fills the display-column lists. It
        /// merges by ColName in the same way, with a later duplicate replacing the type of the
        /// earlier entry.
        /// </summary>
        private void LoadDisplayColFromXML(string aXML)
        {
            int indx;

            TLogMessage.SendLog(LogCategory.FileOp, "LoadDisplayColFromXML.");

            using (var tStringReader = new StringReader(aXML))
            using (var xrdr = System.Xml.XmlReader.Create(tStringReader))
            {
                if (TXMLOperator.gotoNode(xrdr, cTagColumns))
                {
                    while (!xrdr.EOF || xrdr.NodeType == System.Xml.XmlNodeType.EndElement && xrdr.Name == cTagColumns)
                    {
                        xrdr.MoveToContent();
                        if (xrdr.NodeType == System.Xml.XmlNodeType.Element &&
                            xrdr.Name == cTagColumn)
                        {
                            var colName = xrdr.GetAttribute(cTagColName);
                            var colType = xrdr.GetAttribute(cTagColType);

                            // Example: Columns N1/X, N2/9, N1/9 give names [N1, N2] and types [9,
                            // 9].
                            indx = FDisplayColName.IndexOf(colName);
                            if (indx == -1)
                            {
                                FDisplayColName.Add(colName);
                                FDisplayColType.Add(colType);
                            }
                            else
                            {
                                FDisplayColName[indx] = colName;
                                FDisplayColType[indx] = colType;
                            }
                        }
                        xrdr.Read();
                    }
                }
            }
        }

        #endregion

        #region  properties

        public String Filename
        {
            get { return FFilename; }
            set { FFilename = value; }
        }

        public long CommandTime
        {
            get { return FCommandTime; }
            set { FCommandTime = value; }
        }

        public String JobID
        {
            get { return FJobID; }
            set { FJobID = value; }
        }

        public TInspJobStatus InspStatus
        {
            get { return FInspStatus; }
            set { FInspStatus = value; }
        }

        public int SQLInspected
        {
            get { return FSQLInspected; }
            set { FSQLInspected = value; }
        }

        public int Processed
        {
            get { return FProcessed; }
            set { FProcessed = value; }
        }

        public String InspDesc
        {
            get { return FInspDesc; }
            set { FInspDesc = value; }
        }

        public String InspName
        {
            get { return FInspName; }
            set { FInspName = value; }
        }

        public TInspJobType InspType
        {
            get { return FInspType; }
            set { FInspType = value; }
        }

        public DateTime LastModified
        {
            get { return FLastModified; }
            set { FLastModified = value; }
        }
        
        public int AutoSendToOptimizer
        {
            get { return FAutoSendToOptimizer; }
            set { FAutoSendToOptimizer = value; }
        }

        public double TopSQL
        {
            get { return FTopSQL; }
            set { FTopSQL = value; }
        }

        /// <summary>
        /// The setter replaces the list object. Assigning null is tolerated by ToXML's null check,
        /// but the loaders and ClearInspJob call methods on the list directly.
        /// </summary>
        public List<string> OrderByColName
        {
            get { return FOrderByColName; }
            set { FOrderByColName = value; }
        }

        public List<string> OrderByColOrder
        {
            get { return FOrderByColOrder; }
            set { FOrderByColOrder = value; }
        }

        public int IgnoreInternalSQL
        {
            get { return FIgnoreInternalSQL; }
            set { FIgnoreInternalSQL = value; }
        }

        public int AllSQL
        {
            get { return FAllSQL; }
            set { FAllSQL = value; }
        }
        public String SQLType
        {
            get { return FSQLType; }
            set { FSQLType = value; }
        }
        public String ConnSchema
        {
            get { return FConnSchema; }
            set { FConnSchema = value; }
        }
        public String ConnUser
        {
            get { return FConnUser; }
            set { FConnUser = value; }
        }
        public String ConnModule
        {
            get { return FConnModule; }
            set { FConnModule = value; }
        }

        public int AdHocSnapshot
        {
            get { return FAdHocSnapshot; }
            set { FAdHocSnapshot = value; }
        }

        public int Duration
        {
            get { return FDuration; }
            set { FDuration = value; }
        }

        public DateTime StartAt
        {
            get { return FStartAt; }
            set { FStartAt = value; }
        }

        public DateTime EndAt
        {
            get { return FEndAt; }
            set { FEndAt = value; }
        }

        public int Interval
        {
            get { return FInterval; }
            set { FInterval = value; }
        }

        public DateTime SnapshotTime
        {
            get { return FSnapshotTime; }
            set { FSnapshotTime = value; }
        }

        public List<string> DisplayColName
        {
            get { return FDisplayColName; }
            set { FDisplayColName = value; }
        }

        public List<string> DisplayColType
        {
            get { return FDisplayColType; }
            set { FDisplayColType = value; }
        }

        /// <summary>
        /// Returns the constant written as the StrColSymbol attribute; there is no setter, so it
        /// cannot change per instance.
        /// </summary>
        public string StrColSymbol
        {
            get { return cStrCol; }
        }

        public string NumColSymbol
        {
            get { return cNumCol; }
        }
        #endregion

        #region  converter

        /// <summary>
        /// Lenient mapping from a tri-state int: 0 gives false, 1 gives true, and every other
        /// value, including the -1 unset marker, gives aDefault.
        /// </summary>
        public static bool IntToBool(int aInt, bool aDefault)
        {
            switch (aInt)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                default:
                    return aDefault;
            }
        }

        /// <summary>
        /// Strict mapping used by ToXML for most flags. Any value other than 0 or 1 throws, so
        /// storing, for example, 2 in AllSQL makes ToXML fail; -1 never reaches this call because
        /// ToXML skips it first.
        /// </summary>
        public static bool IntToBool(int aInt)
        {
            switch (aInt)
            {
                case 0:
                    return false;
                case 1:
                    return true;
                default:
                    throw new Exception(rcMessageDialog.IntToBoolErrorValueInputMustBe0Or1);
            }
        }

        /// <summary>
        /// Inverse of IntToBool: true gives 1 and false gives 0. It never produces the -1 unset
        /// marker.
        /// </summary>
        public static int BoolToInt(bool aBol)
        {
            if (aBol)
                return 1;
            return 0;
        }

        /// <summary>
        /// Turns the text written by ToXML back into a tri-state int. Null or empty text gives -1,
        /// so an empty element reads as unset.
        /// </summary>
        public static int StrToBoolInt(string aString)
        {
            if (aString == null || aString == "")
            {
                return -1;
            }

            bool tBool;
            // bool.TryParse accepts "True" or "False" in any letter case and with surrounding
            // whitespace. "1", "yes" and similar text fail it and fall through to -1.
            if (bool.TryParse(aString, out tBool))
            {
                if (tBool)
                    return 1;
                return 0;
            }
            return -1;
        }

        #endregion

        public int WholeServer
        {
            get { return FWholeServer; }
            set { FWholeServer = value; }
        }

        public int BySessionID
        {
            get { return FBySessionID; }
            set { FBySessionID = value; }
        }

        public String SessionID
        {
            get { return FSessionID; }
            set { FSessionID = value; }
        }

        public int ConnectionIdentity
        {
            get { return FConnectionIdentity; }
            set { FConnectionIdentity = value; }
        }

        public string SchemaName
        {
            get { return FSchemaName; }
            set { FSchemaName = value; }
        }

        public string OraUserName
        {
            get { return FOraUserName; }
            set { FOraUserName = value; }
        }

        public string OSUser
        {
            get { return FOSUser; }
            set { FOSUser = value; }
        }

        public string Terminal
        {
            get { return FTerminal; }
            set { FTerminal = value; }
        }

        public string ProgramName
        {
            get { return FProgramName; }
            set { FProgramName = value; }
        }

        public string Module
        {
            get { return FModule; }
            set { FModule = value; }
        }

        public string Action
        {
            get { return FAction; }
            set { FAction = value; }
        }

        /// <summary>
        /// An auto-property outside the XML code: neither ToXML, LoadFromXML nor ClearInspJob reads
        /// or sets it, so it keeps its value only in memory.
        /// </summary>
        public bool ActivateByUser { get; set; }

        #region XML conversion

        /// <summary>
        /// Writes the Job element with one child per set field, in a fixed order. The order-by and
        /// display-column lists become nested Columns lists, and each SQL's own XML is appended
        /// inside a JobSQLs element.
        /// </summary>
        public override string ToXML()
        {
            TLogMessage.SendLog(LogCategory.FileOp, "InspJob.ToXML.");

            var tStringBuilder = new System.Text.StringBuilder();

            // The using block disposes the writer before tStringBuilder is read, which flushes all
            // buffered output, including the closing tags, into the builder.
            using (var xWriter = System.Xml.XmlWriter.Create(tStringBuilder, TXMLOperator.InterWriteSettings))
            {
                xWriter.WriteStartDocument();
                xWriter.WriteStartElement(cTagJob);

                // filename
                if (FFilename != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagFilename, FFilename, true);
                }

                // jobid
                if (FJobID != null)
                {
                    // FJobID comes from the base class. LoadFromXML keeps this value only when it
                    // parses as an int.
                    TXMLOperator.WriteNode(xWriter, cTagJobID, FJobID, false);
                }

                // inspstatus
                if (FInspStatus != TInspJobStatus.NOTAssigned)
                {
                    // The enum member name is written, which ToInspJobStatus parses back
                    // case-insensitively.
                    TXMLOperator.WriteNode(xWriter, cTagInspStatus, FInspStatus.ToString(), false);
                }

                // sqlinspected
                if (FSQLInspected != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagSQLInspected, FSQLInspected.ToString(), false);
                }

                // inspdesc
                if (FInspDesc != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagInspDesc, FInspDesc, true);
                }

                // inspname
                if (FInspName != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagInspName, FInspName, true);
                }

                // insptype
                if (FInspType != TInspJobType.NotAssigned)
                {
                    TXMLOperator.WriteNode(xWriter, cTagInspType, FInspType.ToString(), false);
                }

                // lastmodified
                if (FLastModified != DateTime.MinValue)
                {
                    // Uses DateTime.ToString(), which follows the current culture, whereas
                    // StartAt, EndAt and SnapshotTime go through
                    // TCommon.DateTimeToStrWithConversion.
                    TXMLOperator.WriteNode(xWriter, cTagLastModified, FLastModified.ToString(), true);
                }

                // AutoSendToOptimizer
                if (FAutoSendToOptimizer != -1)
                {
                    // Uses the lenient IntToBool, so only -1 suppresses the element and every
                    // other non-zero, non-one value is written as False.
                    TXMLOperator.WriteNode(xWriter, cTagAutoSendToOptimizer,
                        IntToBool(FAutoSendToOptimizer, false).ToString(), false);
                }

                // TopSQL
                if (FTopSQL != -2)
                {
                    // Passes TopSQL through TCommon.DoubleToStrWithConversion; LoadFromXML reads
                    // it back with TCommon.TryParseDoubleWithConversion.
                    TXMLOperator.WriteNode(xWriter, cTagTopSQL, TCommon.DoubleToStrWithConversion(FTopSQL),false);
                }

                // ordered by
                if (FOrderByColName != null && FOrderByColName.Count > 0)
                {
                    // The OrderBy element carries the A and D symbol attributes and wraps a
                    // Columns element holding one Column per list entry. The two WriteEndElement
                    // calls after the loop close Columns and then OrderBy.
                    xWriter.WriteStartElement(cTagOrderBy);
                    xWriter.WriteAttributeString(cAsceColSymbol, cAsceCol);
                    xWriter.WriteAttributeString(cDescColSymbol, cDescCol);
                    xWriter.WriteStartElement(cTagColumns);

                    // Iterates indices 0 to Count - 1 of the name list and reads the order list at
                    // the same index, relying on the two lists being parallel.
                    for (int indx = 0; indx <= FOrderByColName.Count - 1; indx++)
                    {
                        xWriter.WriteStartElement(cTagColumn);
                        xWriter.WriteAttributeString(cTagColName, FOrderByColName[indx]);
                        xWriter.WriteAttributeString(cTagColOrder, FOrderByColOrder[indx]);
                        xWriter.WriteEndElement();
                    }
                    xWriter.WriteEndElement();
                    xWriter.WriteEndElement();
                }

                //IgnoreInternalSQL
                if (FIgnoreInternalSQL != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagIgnoreInternalSQL, IntToBool(FIgnoreInternalSQL, false).ToString(),
                        false);
                }

                //AllSQL
                if (FAllSQL != -1)
                {
                    // Uses the throwing IntToBool overload; AdHocSnapshot, WholeServer,
                    // BySessionID and ConnectionIdentity below do the same.
                    TXMLOperator.WriteNode(xWriter, cTagAllSQL, IntToBool(FAllSQL).ToString(), false);
                }

                //SQLType
                if (FSQLType != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagSQLType, FSQLType, false);
                }

                //connSchema
                if (FConnSchema != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagConnSchema, FConnSchema, true);
                }

                //ConnUser
                if (FConnUser != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagConnUser, FConnUser, true);
                }

                //ConnModule
                if (FConnModule != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagConnModule, FConnModule, true);
                }

                //AdHocSnapshot
                if (FAdHocSnapshot != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagAdHocSnapshot, IntToBool(FAdHocSnapshot).ToString(), false);
                }

                //Duration
                if (FDuration != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagDuration, FDuration.ToString(), false);
                }

                //StartAt
                if (FStartAt != DateTime.MinValue)
                {
                    // The unset test compares against DateTime.MinValue, which equals the new
                    // DateTime() set in the constructor.
                    TXMLOperator.WriteNode(xWriter, cTagStartAt, TCommon.DateTimeToStrWithConversion(FStartAt), true);
                }

                //EndAt
                if (FEndAt != DateTime.MinValue)
                {
                    TXMLOperator.WriteNode(xWriter, cTagEndAt, TCommon.DateTimeToStrWithConversion(FEndAt), true);
                }

                //Interval
                if (FInterval != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagInterval, FInterval.ToString(), false);
                }

                // SnapshotTime
                if (FSnapshotTime != DateTime.MinValue)
                {
                    TXMLOperator.WriteNode(xWriter, cTagSnapshotTime, TCommon.DateTimeToStrWithConversion(FSnapshotTime),
                        true);
                }

                // DisplayColName
                if (FDisplayColName != null && FDisplayColName.Count > 0)
                {
                    xWriter.WriteStartElement(cTagDisplayCol);
                    // Written so the file states the column-type symbols alongside the list.
                    // LoadDisplayColFromXML reads only the Columns child and ignores these
                    // attributes.
                    xWriter.WriteAttributeString(cTagStrColSymbol, cStrCol);
                    xWriter.WriteAttributeString(cTagNumColSymbol, cNumCol);
                    xWriter.WriteStartElement(cTagColumns);

                    for (int indx = 0; indx <= FDisplayColName.Count - 1; indx++)
                    {
                        xWriter.WriteStartElement(cTagColumn);
                        xWriter.WriteAttributeString(cTagColName, FDisplayColName[indx]);
                        xWriter.WriteAttributeString(cTagColType, FDisplayColType[indx]);
                        xWriter.WriteEndElement();
                    }

                    xWriter.WriteEndElement();
                    xWriter.WriteEndElement();
                }

                // WholeServer
                if (FWholeServer != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagWholeServer, IntToBool(FWholeServer).ToString(), false);
                }

                // BySessionID
                if (FBySessionID != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagBySessionID, IntToBool(FBySessionID).ToString(), false);
                }

                // SessionID
                if (FSessionID != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagSessionID, FSessionID, false);
                }

                // ConnectionIdentity
                if (FConnectionIdentity != -1)
                {
                    TXMLOperator.WriteNode(xWriter, cTagConnectionIdentity,
                        IntToBool(FConnectionIdentity).ToString(), false);
                }

                // SchemaName
                if (FSchemaName != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagSchemaName, FSchemaName, true);
                }

                // OraUserName
                if (FOraUserName != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagOraUserName, FOraUserName, true);
                }

                // OSUser
                if (FOSUser != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagOSUser, FOSUser, true);
                }

                // Terminal
                if (FTerminal != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagTerminal, FTerminal, true);
                }

                // ProgramName
                if (FProgramName != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagProgramName, FProgramName, true);
                }

                // Module
                if (FModule != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagModule, FModule, true);
                }

                // Action
                if (FAction != null)
                {
                    TXMLOperator.WriteNode(xWriter, cTagAction, FAction, true);
                }

                #region Jobs

                // FSQLs and its collection belong to the base class. The JobSQLs element is
                // written only when at least one SQL entry exists.
                if (FSQLs != null && FSQLs.Count > 0)
                {
                    xWriter.WriteStartElement(cTagJobSQLs);

                    // Enumerates the collection's int keys and looks each entry up through the
                    // FSQLs indexer.
                    foreach (int i in FSQLs.JobSQLCollection.Keys)
                    {
                        // WriteRaw inserts the text unescaped, so each entry's ToXML must return a
                        // well-formed element for the result to parse.
                        xWriter.WriteRaw(FSQLs[i].ToXML());
                    }

                    xWriter.WriteEndElement();
                }

                #endregion

                // Closes the Job element; WriteEndDocument then closes anything still open.
                xWriter.WriteEndElement();
                xWriter.WriteEndDocument();
            }

            return tStringBuilder.ToString();
        }

        /// <summary>
        /// Returns most fields to their unset markers and empties the column lists in place,
        /// keeping the same list objects.
        /// </summary>
        public void ClearInspJob()
        {
            FFilename = null;
            FCommandTime = -1;
            FJobID = null;

            FInspStatus = TInspJobStatus.NOTAssigned;
            FSQLInspected = -1;
            FInspDesc = null;
            FInspName = null;
            FInspType = TInspJobType.NotAssigned;
            FLastModified = new DateTime();
            FAutoSendToOptimizer=-1;

            FTopSQL = -1;
            // Clear keeps the existing list objects, so any caller holding a list obtained from
            // OrderByColName sees it emptied.
            FOrderByColName.Clear();
            FOrderByColOrder.Clear();

            FIgnoreInternalSQL = -1;
            FAllSQL = -1;
            FSQLType = null;
            FConnSchema = null;
            FConnUser = null;
            FConnModule = null;

            FAdHocSnapshot = -1;
            FDuration = -1;
            FStartAt = new DateTime();
            FEndAt = new DateTime();
            FInterval = -1;
            FSnapshotTime = new DateTime();

            FDisplayColName.Clear();
            FDisplayColType.Clear();

            FWholeServer = -1;
            FBySessionID = -1;
            FSessionID = null;
            FConnectionIdentity = -1;
            FSchemaName = null;
            FOraUserName = null;
            FOSUser = null;
            FTerminal = null;
            FProgramName = null;
            FModule = null;
            FAction = null;
        }


        /// <summary>
        /// Overlays the XML onto the current state: fields whose element is absent keep their
        /// values, and column lists merge by name. Element names are matched wherever they occur in
        /// the document, not only directly under Job.
        /// </summary>
        public override void LoadFromXML(string aXML)
        {
            using (var tStringReader = new StringReader(aXML))
            using (var xRdr = System.Xml.XmlReader.Create(tStringReader))
            {
                // The first Read positions the reader on the first node. The do-while then handles
                // that node before advancing, so the first element is not skipped.
                xRdr.Read();
                do
                {
                    // MoveToContent skips whitespace, comments and processing instructions, so the
                    // switch sees only content nodes.
                    xRdr.MoveToContent();
                    if (xRdr.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        // Each element is parsed inside its own try, so one bad value is logged
                        // and skipped while the remaining elements still load.
                        try
                        {
                            switch (xRdr.Name)
                            {
                                case cTagFilename:
                                    FFilename = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagJobID:
                                    // Round-trips the text through int.Parse, so "007" is stored
                                    // as "7". Non-numeric text throws, is logged, and leaves
                                    // FJobID unchanged.
                                    var tI = int.Parse(TXMLOperator.readNodeValue(xRdr));
                                    FJobID = tI.ToString();
                                    break;
                                case cTagInspStatus:
                                    // The attributes are read before readNodeValue, while the
                                    // reader is still on the element. If the status parse then
                                    // fails, SQLInspected and Processed have already been updated.
                                    if (xRdr.GetAttribute(cTagSQLInspected)!=null)
                                    FSQLInspected = Convert.ToInt32(xRdr.GetAttribute(cTagSQLInspected));
                                    if(xRdr.GetAttribute(cTagProcessd)!=null)
                                    FProcessed = Convert.ToInt32(xRdr.GetAttribute(cTagProcessd));
                                    FInspStatus = ToInspJobStatus(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagSQLInspected:
                                    FSQLInspected = Convert.ToInt32(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagInspDesc:
                                    FInspDesc = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagInspName:
                                    FInspName = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagInspType:
                                    FInspType = ToInspJobType(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagLastModified:
                                    FLastModified = TXMLOperator.readNodeValueToDateTime(xRdr);
                                    break;
                                case cTagAutoSendToOptimizer:
                                    FAutoSendToOptimizer = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;

                                case cTagTopSQL:
                                    // Uses TCommon.TryParseDoubleWithConversion, the counterpart
                                    // of the DoubleToStrWithConversion call in ToXML.
                                    FTopSQL = TCommon.TryParseDoubleWithConversion(TXMLOperator.readNodeValue(xRdr));
                                    break;

                                case cTagOrderBy:
                                    // Hands the OrderBy subtree as a string to
                                    // LoadOrderByColFromXML, which reads it with its own reader.
                                    LoadOrderByColFromXML(TXMLOperator.readNodeTreeString(xRdr));
                                    break;

                                case cTagIgnoreInternalSQL:
                                    FIgnoreInternalSQL = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagAllSQL:
                                    FAllSQL = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagSQLType:
                                    FSQLType = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagConnSchema:
                                    FConnSchema = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagConnUser:
                                    FConnUser = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagConnModule:
                                    FConnModule = TXMLOperator.readNodeValue(xRdr);
                                    break;

                                case cTagAdHocSnapshot:
                                    FAdHocSnapshot = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagDuration:
                                    // Convert.ToInt32 of null returns 0, while non-numeric text
                                    // throws and is logged, leaving Duration unchanged.
                                    FDuration = Convert.ToInt32(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagStartAt:
                                    FStartAt = TXMLOperator.readNodeValueToDateTime(xRdr);
                                    break;
                                case cTagEndAt:
                                    FEndAt = TXMLOperator.readNodeValueToDateTime(xRdr);
                                    break;
                                case cTagInterval:
                                    FInterval = Convert.ToInt32(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagSnapshotTime:
                                    FSnapshotTime = TXMLOperator.readNodeValueToDateTime(xRdr);
                                    break;

                                case cTagDisplayCol:
                                    // Hands the DisplayCol subtree as a string to
                                    // LoadDisplayColFromXML, which reads it with its own reader.
                                    LoadDisplayColFromXML(TXMLOperator.readNodeTreeString(xRdr));
                                    break;

                                case cTagWholeServer:
                                    FWholeServer = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagBySessionID:
                                    FBySessionID = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagSessionID:
                                    FSessionID = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagConnectionIdentity:
                                    // Read as True/False text to match the IntToBool form written
                                    // by ToXML.
                                    FConnectionIdentity = StrToBoolInt(TXMLOperator.readNodeValue(xRdr));
                                    break;
                                case cTagSchemaName:
                                    FSchemaName = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagOraUserName:
                                    FOraUserName = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagOSUser:
                                    FOSUser = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagTerminal:
                                    FTerminal = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagProgramName:
                                    FProgramName = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagModule:
                                    FModule = TXMLOperator.readNodeValue(xRdr);
                                    break;
                                case cTagAction:
                                    FAction = TXMLOperator.readNodeValue(xRdr);
                                    break;
                            }
                        }
                        catch(Exception aException)
                        {
                            // Logs the failure and continues; the element's field keeps whatever
                            // value it had before.
                            TLogMessage.SendException(LogCategory.OtherMessages, aException);
                        }
                    }
                } while (xRdr.Read());
            }
        }

        #endregion
    }
}
