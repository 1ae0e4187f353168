/*
 * Models an index definition for the tuning UI: TIndexColumn holds one column's name, sort order
 * and functional flag; TTableObject groups a schema, a table name and an ordered column list;
 * TIndexOption holds the parallel, compress and reverse settings. Each type round-trips through
 * XML using the tag names and sentinel checks in TVirtualIndexXML. ToXML writes an element and
 * leaves out values that Exist rejects. FromXML scans forward to its start tag and fills fields
 * from the matching children that follow. Copy, Clone and Assign duplicate or merge state, the
 * Displayed properties build display text, and TSessionUIData hands a saved index back for the
 * same scenario and table.
 */
namespace Quest.Tuning.Oracle.Common
{
    #region U S I N G ;

    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Text;

    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Foundation;

    #endregion

    /// <summary>
    /// Single-slot cache that remembers at most one index, tagged with the scenario ID it was saved
    /// under; -1 is the tag before any save.
    /// </summary>
    public class TSessionUIData
    {
        #region Fields and Properties
        private int ScenarioIDWithIndexInfo = -1;
        private TIndexObject Index;
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the cached index only when it was saved under ScenarioID and its table has the
        /// same Schema and Name as table, compared ordinally and case-sensitively. A different
        /// scenario drops the cached index for good, while a table mismatch returns null but keeps
        /// the cache. Example: after SaveIndexInfo(3, an index on HR.EMP), LoadIndexInfo(4, HR.EMP)
        /// returns null and clears the slot, so a following LoadIndexInfo(3, HR.EMP) is null too,
        /// because the tag is still 3 but the index is gone.
        /// </summary>
        public TIndexObject LoadIndexInfo(int ScenarioID, TTableObject table)
        {
            Index = ScenarioIDWithIndexInfo != ScenarioID ? null : Index;

            if (Index == null || !String.Equals(Index.TableObject.Schema, table.Schema) || !String.Equals(Index.TableObject.Name, table.Name))
                return null;

            return Index;
        }

        /// <summary>
        /// Overwrites the single slot; saving null for i makes every later load return null until
        /// the next save.
        /// </summary>
        public void SaveIndexInfo(int ScenarioID, TIndexObject i)
        {
            ScenarioIDWithIndexInfo = ScenarioID;
            Index = i;
        }
        #endregion
    }


    #region C L A S S =  T I N D E X - O B J E C T

    [System.Diagnostics.DebuggerDisplay("TIndexColumn: {Name} {Order}")]
    public class TIndexColumn
    {
        private TColumnOrder FOrder = new TColumnOrder();
        private string FName;
        private bool FIsFunctional;

        public TColumnOrder Order
        {
            get => FOrder;
            set => FOrder = value;
        }

        public string Name
        {
            get => FName;
            set => FName = value;
        }

        public bool IsFunctional
        {
            get => FIsFunctional;
            set => FIsFunctional = value;
        }

        /// <summary>
        /// Baseline for the other constructors: Order None, an empty Name and IsFunctional false,
        /// so any value the XML or arguments do not supply keeps these.
        /// </summary>
        public TIndexColumn()
        {
            Order = TColumnOrder.None;
            Name = "";
            IsFunctional = false;
        }

        public TIndexColumn(XmlReader aXML)
            : this()
        {
            FromXML(aXML);
        }

        public TIndexColumn(string aName, bool aIsFunctional, TColumnOrder aOrder)
            : this()
        {
            Order = aOrder;
            Name = aName;
            IsFunctional = aIsFunctional;
        }

        /// <summary>
        /// Field-by-field copy into an existing column; Assign and Clone both go through here, so a
        /// new field must be added here to survive either of them.
        /// </summary>
        public static void Copy(TIndexColumn from, TIndexColumn to)
        {
            to.Order = from.Order;
            to.Name = from.Name;
            to.IsFunctional = from.IsFunctional;
        }

        public void Assign(TIndexColumn from) { TIndexColumn.Copy(from, this); }

        public TIndexColumn Clone()
        {
            TIndexColumn _Result = new TIndexColumn();
            TIndexColumn.Copy(this, _Result);
            return _Result;
        }


        /// <summary>
        /// Writes one Column element. isFunction is always written as lowercase true or false,
        /// order only when it is not None, and the name only when non-empty, as HTML-encoded CDATA.
        /// Non-functional names go through DBObjReverse here and DBObjConvert in FromXML;
        /// functional names are written and read unchanged.
        /// </summary>
        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement(TVirtualIndexXML.C_XMLTAG_Column);
            _Writer.WriteAttributeString(TVirtualIndexXML.C_XMLTAG_isFunction, TVirtualIndexXML.ToStringConversion(IsFunctional));
            TVirtualIndexXML.WriteAttributeStringIfExist(_Writer, TVirtualIndexXML.C_XMLTAG_order, Order);
            // we need to reverse the object name before generating the XML script since the function uses DBObjConvert
            TVirtualIndexXML.WriteAsCDataWithHTMLEncodeIfExist(_Writer, IsFunctional ? Name : TDBAccessHelper.DBObjReverse(Name));
            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Moves forward to a Column element and does nothing when gotoNode returns false, then
        /// reads nodes until the reader ends. Attributes are handled before the element text, so
        /// IsFunctional is already known when Name is decoded. Each Column element met overwrites
        /// the fields, so callers pass a reader holding one column, as TTableObject.FromXML does
        /// with ReadSubtree.
        /// </summary>
        public void FromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, TVirtualIndexXML.C_XMLTAG_Column))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_Column))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                // An empty attribute value is skipped, so the field keeps its
                                // previous value (false or None on a newly built column).
                                if (_Reader.Name == TVirtualIndexXML.C_XMLTAG_isFunction && !_Reader.Value.Equals(""))
                                {
                                    bool b;
                                    TOracleCommon.VagueParseBool(_Reader.Value, out b, false);
                                    IsFunctional = b;
                                }
                                if (_Reader.Name == TVirtualIndexXML.C_XMLTAG_order && !_Reader.Value.Equals(""))
                                {
                                    Order = TVirtualIndexXML.ParseTColumnOrder(_Reader.Value);
                                }

                            }
                            // Leaves the attribute list and steps onto the element's content node
                            // before the value is read.
                            _Reader.Read();
                            _Reader.MoveToContent();
                            // The functional check here depends on isFunction having been read
                            // from the attributes just above.
                            Name = IsFunctional ? TXMLOperator.readNodeValue(_Reader) : TDBAccessHelper.DBObjConvert(TXMLOperator.readNodeValue(_Reader));
                        }
                    }
                } while (_Reader.Read());
            }
        }
    }

    [System.Diagnostics.DebuggerDisplay("TTableObject: {Name} {Schema} {Columns.Count}")]
    public class TTableObject
    {
        private string FSchema;

        private string FName;

        private List<TIndexColumn> FColumns;

        public string Schema
        {
            get => FSchema;
            set => FSchema = value;
        }

        public string Name
        {
            get => FName;
            set
            {
                if (FName != value)
                {
                    FName = value;
                }
            }
        }

        public List<TIndexColumn> Columns
        {
            get => FColumns;
            set => FColumns = value;
        }

        public TTableObject()
        {
            Schema = String.Empty;
            Name = String.Empty;
            Columns = new List<TIndexColumn>(0);
        }

        public TTableObject(XmlReader aXML)
            : this()
        {
            FromXML(aXML);
        }

        public TTableObject(string aName, string aSchema)
            : this()
        {
            Name = aName;
            Schema = aSchema;
        }

        /// <summary>
        /// Deep copy: the target gets a fresh list of cloned columns, so later edits to the columns
        /// of either object do not reach the other.
        /// </summary>
        public static void Copy(TTableObject from, TTableObject to)
        {
            to.Schema = from.Schema;
            to.Name = from.Name;
            to.Columns = new List<TIndexColumn>();
            foreach (TIndexColumn _Col in from.Columns)
                to.Columns.Add(_Col.Clone());
        }

        /// <summary>
        /// Merges instead of copying. An empty Schema or Name in from keeps this object's value. A
        /// non-empty column list is taken over as the same list instance, not cloned. Example: this
        /// = (HR, EMP, [A,B]) and from = ("", DEPT, []) gives (HR, DEPT, []); from = ("", "", [C])
        /// gives (HR, EMP, [C]), sharing from's list.
        /// </summary>
        public void Assign(TTableObject from)
        {
            if (!string.IsNullOrEmpty(from.Schema))
                Schema = from.Schema;
            if (!string.IsNullOrEmpty(from.Name))
            {
                // To make sure name and columns are be consistent
                Name = from.Name; Columns = new List<TIndexColumn>();
            }
            // From example: creating a reversed right index from a wrong left index (changing a table name)
            if (from.Columns.Count > 0)
                Columns = from.Columns;
        }

        public TTableObject Clone()
        {
            TTableObject _Result = new TTableObject();
            TTableObject.Copy(this, _Result);
            return _Result;
        }


        #region = X M L =
        /// <summary>
        /// Writes a TableObj element with Schema and Name children, each left out when empty, and a
        /// Columns wrapper that is written even when there are no columns. Names pass through
        /// DBObjReverse here, matching the DBObjConvert applied in FromXML.
        /// </summary>
        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement(TVirtualIndexXML.C_XMLTAG_TableObj);
            TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, TVirtualIndexXML.C_XMLTAG_Schema, TDBAccessHelper.DBObjReverse(Schema));
            TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, TVirtualIndexXML.C_XMLTAG_Name, TDBAccessHelper.DBObjReverse(Name));
            _Writer.WriteStartElement(TVirtualIndexXML.C_XMLTAG_Columns);
            foreach (TIndexColumn _IdxCol in Columns)
            {
                _IdxCol.ToXML(_Writer);
            }
            _Writer.WriteEndElement();

            _Writer.WriteEndElement();
        }

        /// <summary>
        /// Scans every node from the TableObj start tag to the end of the reader. The Columns
        /// wrapper itself is not matched; each Column element is parsed from its own subtree and
        /// appended. Columns are therefore added to any already in the list rather than replacing
        /// them.
        /// </summary>
        public void FromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, TVirtualIndexXML.C_XMLTAG_TableObj))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_Schema))
                            Schema = TDBAccessHelper.DBObjConvert(TXMLOperator.readNodeValue(_Reader));
                        else if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_Name))
                            Name = TDBAccessHelper.DBObjConvert(TXMLOperator.readNodeValue(_Reader));
                        else if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_Column))
                            Columns.Add(new TIndexColumn(_Reader.ReadSubtree()));
                    }
                } while (_Reader.Read());
            }
        }
        #endregion

        /// <summary>
        /// Alias of Name; setting it renames the table without touching Columns.
        /// </summary>
        public string DisplayedTableName
        {
            get => Name;
            set => Name = value;

        }
        /// <summary>
        /// Builds display text from resource format strings, each given the column name as argument
        /// 0. The first column and later columns use separate formats, and a descending variant of
        /// each is picked when Order is Dsc; Asc and None share the plain format.
        /// </summary>
        public string DisplayedColumns
        {
            get
            {
                StringBuilder _Buffer = new StringBuilder();
                bool _IsFirstCol = true;

                foreach (TIndexColumn column in Columns)
                {
                    if (!_IsFirstCol)
                    {
                        if (column.Order == TColumnOrder.Dsc)
                            _Buffer.Append(String.Format(rcIndex.NonFirstDisplayColumn_Desc, column.Name));
                        else
                            _Buffer.Append(String.Format(rcIndex.NonFirstDisplayColumn, column.Name));
                    }
                    else
                    {
                        if (column.Order == TColumnOrder.Dsc)
                            _Buffer.Append(String.Format(rcIndex.FirstDisplayColumn_Desc, column.Name));
                        else
                            _Buffer.Append(String.Format(rcIndex.FirstDisplayColumn, column.Name));
                    }
                    _IsFirstCol = false;
                }
                return _Buffer.ToString();
            }
        }

        /// <summary>
        /// Plain comma-separated list with DESC after descending columns. Example: A (Asc), B
        /// (Dsc), C (None) gives "A, B DESC, C", and no columns give an empty string. Whether a
        /// separator is added depends on whether the text built so far is empty, not on the
        /// column's position.
        /// </summary>
        public string DisplayedColumnsStandard
        {
            get
            {
                String _Buffer = String.Empty;
                String _ColBuffer = String.Empty;

                foreach (TIndexColumn column in Columns)
                {
                    if (column.Order == TColumnOrder.Dsc)
                        _ColBuffer = String.Format("{0} DESC", column.Name);
                    else
                        _ColBuffer = column.Name;

                    if (String.IsNullOrEmpty(_Buffer))
                        _Buffer = _ColBuffer;
                    else
                        _Buffer = String.Format("{0}, {1}", _Buffer, _ColBuffer);
                }

                StringBuilder _Result = new StringBuilder();
                _Result.Append(_Buffer);

                return _Result.ToString();
            }
        }

        /// <summary>
        /// True when schema, table name, column count and the column names at each position all
        /// match, compared ordinally. Order and IsFunctional are not compared, so A ASC and A DESC
        /// count as the same column.
        /// </summary>
        public static bool HasSameColumnOrder(TTableObject A, TTableObject B)
        {
            if (A.Schema != B.Schema || A.Name != B.Name || A.Columns.Count != B.Columns.Count)
                return false;

            for (int i = 0; i < A.Columns.Count; i++)
                if (A.Columns[i].Name != B.Columns[i].Name)
                    return false;

            return true;
        }

        /// <summary>
        /// Shows only the table name, without the schema.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
    #endregion


    #region C L A S S =  T I N D E X - O P T I O N

    /// <summary>
    /// Storage options of an index. Each setter clears both cached display strings when its value
    /// changes, so the next read of DisplayedOptions or DisplayOptionsStandard rebuilds them. A new
    /// field that affects the display must clear them the same way.
    /// </summary>
    public class TIndexOption
    {
        private TIndexOptionParallelism FParallelism;
        private int FParallelismDegree;
        private int FParallelismInstances;

        private TIndexOptionCompression FCompression;
        private int FCompressionPrefixLength;

        private bool FReverse;

        /// <summary>
        /// Caches for the two display properties; null marks them as stale.
        /// </summary>
        private String FDisplayedOptions;
        private String FDisplayedOptionsStandard;

        /// <summary>
        /// The non-breaking space keeps an option label and its bracketed numbers on one line when
        /// the text wraps.
        /// </summary>
        private static string NOBREAKSPACE = "\u00A0";

        public TIndexOptionParallelism Parallelism
        {
            get => FParallelism;
            set
            {
                if (FParallelism != value)
                {
                    FParallelism = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        public int ParallelismDegree
        {
            get => FParallelismDegree;
            set
            {
                if (FParallelismDegree != value)
                {
                    FParallelismDegree = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        public int ParallelismInstances
        {
            get => FParallelismInstances;
            set
            {
                if (FParallelismInstances != value)
                {
                    FParallelismInstances = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        public TIndexOptionCompression Compression
        {
            get => FCompression;
            set
            {
                if (FCompression != value)
                {
                    FCompression = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        public int CompressionPrefixLength
        {
            get => FCompressionPrefixLength;
            set
            {
                if (FCompressionPrefixLength != value)
                {
                    FCompressionPrefixLength = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        public bool Reverse
        {
            get { return FReverse; }
            set
            {
                if (FReverse != value)
                {
                    FReverse = value;
                    FDisplayedOptions = null;
                    FDisplayedOptionsStandard = null;
                }
            }
        }

        /// <summary>
        /// -1 means not set, the same value as TVirtualIndexXML.DefaultInt, so ToXML omits those
        /// attributes and the display text omits their brackets.
        /// </summary>
        public TIndexOption()
        {
            Parallelism = TIndexOptionParallelism.None;
            ParallelismDegree = -1;
            ParallelismInstances = -1;
            Compression = TIndexOptionCompression.None;
            CompressionPrefixLength = -1;
            Reverse = false;
        }

        public TIndexOption(XmlReader aXML)
            : this()
        {
            FromXML(aXML);
        }

        public static void Copy(TIndexOption from, TIndexOption to)
        {
            to.Parallelism = from.Parallelism;
            to.ParallelismDegree = from.ParallelismDegree;
            to.ParallelismInstances = from.ParallelismInstances;
            to.Compression = from.Compression;
            to.CompressionPrefixLength = from.CompressionPrefixLength;
            to.Reverse = from.Reverse;
        }

        public TIndexOption Clone()
        {
            TIndexOption _Result = new TIndexOption();
            TIndexOption.Copy(this, _Result);
            return _Result;
        }

        /// <summary>
        /// Gives the same result as Copy with the fields set in another order; each setter clears
        /// the display caches only if its value actually changes.
        /// </summary>
        public void Assign(TIndexOption aOption)
        {
            this.ParallelismDegree = aOption.ParallelismDegree;
            this.ParallelismInstances = aOption.ParallelismInstances;
            this.Parallelism = aOption.Parallelism;
            this.CompressionPrefixLength = aOption.CompressionPrefixLength;
            this.Compression = aOption.Compression;
            this.Reverse = aOption.Reverse;
        }

        /// <summary>
        /// Scans from the Options start tag to the end of the reader. PARALLEL turns on
        /// Parallelism, COMPRESS turns on Compression and REVERSE sets Reverse, in any order. A
        /// missing element leaves its field as it was, so reading into a reused object never
        /// switches an option off; a freshly constructed object starts from the defaults.
        /// </summary>
        public void FromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, TVirtualIndexXML.C_XMLTAG_Options))
            {
                do
                {
                    _Reader.MoveToContent();

                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_PARALLEL))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == TVirtualIndexXML.C_XMLTAG_degree)
                                {
                                    // An empty attribute resets the value to -1, while text
                                    // int.TryParse rejects gives 0 because TryParse sets its out
                                    // value to 0 on failure. A missing attribute leaves the
                                    // current value.
                                    if (!_Reader.Value.Equals(""))
                                    {
                                        int _Degree;
                                        int.TryParse(_Reader.Value, out _Degree);
                                        this.ParallelismDegree = _Degree;
                                    }
                                    else
                                    {
                                        this.ParallelismDegree = -1;
                                    }
                                }
                                else if (_Reader.Name == TVirtualIndexXML.C_XMLTAG_instances)
                                {
                                    if (!_Reader.Value.Equals(""))
                                    {
                                        int _Instances;
                                        int.TryParse(_Reader.Value, out _Instances);
                                        this.ParallelismInstances = _Instances;
                                    }
                                    else
                                    {
                                        this.ParallelismInstances = -1;
                                    }

                                }
                            }
                            // Set after the attributes, so the element alone, even with no
                            // attributes, is enough to turn parallelism on.
                            this.Parallelism = TIndexOptionParallelism.Parallel;
                        }
                        else if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_COMPRESS))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == TVirtualIndexXML.C_XMLTAG_key)
                                {
                                    if (!_Reader.Value.Equals(""))
                                    {
                                        int _PrefixLength;
                                        int.TryParse(_Reader.Value, out _PrefixLength);
                                        this.CompressionPrefixLength = _PrefixLength;
                                    }
                                    else
                                    {
                                        this.CompressionPrefixLength = -1;
                                    }

                                }
                            }
                            // As with PARALLEL, the bare COMPRESS element turns compression on,
                            // with or without a key attribute.
                            this.Compression = TIndexOptionCompression.Compress;
                        }
                        else if (_Reader.Name.Equals(TVirtualIndexXML.C_XMLTAG_REVERSE))
                        {
                            this.Reverse = true;
                        }

                    }
                } while (_Reader.Read());
            }
        }

        /// <summary>
        /// The Options element is always written, even when empty. Children follow in PARALLEL,
        /// REVERSE, COMPRESS order, each only when enabled, and numeric attributes equal to -1 are
        /// left out. Example: Parallel with degree 4 and instances -1 writes PARALLEL with a degree
        /// attribute only.
        /// </summary>
        public void ToXML(XmlWriter aWriter)
        {
            aWriter.WriteStartElement(TVirtualIndexXML.C_XMLTAG_Options);

            if (this.Parallelism == TIndexOptionParallelism.Parallel)
            {
                aWriter.WriteStartElement(TVirtualIndexXML.C_XMLTAG_PARALLEL);
                TVirtualIndexXML.WriteAttributeStringIfExist(aWriter, TVirtualIndexXML.C_XMLTAG_degree, this.ParallelismDegree);
                TVirtualIndexXML.WriteAttributeStringIfExist(aWriter, TVirtualIndexXML.C_XMLTAG_instances, this.ParallelismInstances);
                aWriter.WriteEndElement();
            }

            if (this.Reverse)
            {
                aWriter.WriteStartElement(TVirtualIndexXML.C_XMLTAG_REVERSE);
                aWriter.WriteEndElement();
            }

            if (this.Compression == TIndexOptionCompression.Compress)
            {
                aWriter.WriteStartElement(TVirtualIndexXML.C_XMLTAG_COMPRESS);
                TVirtualIndexXML.WriteAttributeStringIfExist(aWriter, TVirtualIndexXML.C_XMLTAG_key, this.CompressionPrefixLength);
                aWriter.WriteEndElement();
            }

            aWriter.WriteEndElement();
        }

        /// <summary>
        /// Cached text with RTF control words. Before each enabled option a separator is picked
        /// from _Count, which starts at 1 and rises per option: odd positions get \tab and even
        /// ones \line. Options appear in Reverse, Parallel, Compress order. Example: all three on
        /// gives tab, Reverse, line, Parallel, tab, Compress, which lays them out two per line.
        /// </summary>
        public String DisplayedOptions
        {
            get
            {
                if (FDisplayedOptions == null)
                {
                    StringBuilder _Buffer = new StringBuilder();

                    int _Count = 1;

                    if (Reverse)
                    {
                        _Buffer.Append(_Count % 2 == 0 ? " \\line " : " \\tab ");
                        _Buffer.Append(rcIndex.IndexOption_Reverse);
                        _Count = _Count + 1;
                    }

                    if (Parallelism == TIndexOptionParallelism.Parallel)
                    {
                        _Buffer.Append(_Count % 2 == 0 ? " \\line " : " \\tab ");
                        _Buffer.Append(rcIndex.IndexOption_Parallel);
                        // Instances are shown only inside the degree's brackets, so an instances
                        // value with degree -1 is not displayed. Example: degree 8 and instances 2
                        // give the parallel label, a non-breaking space, then (8, 2), with the
                        // numbers formatted by DisplayFormat.ToDisplay.
                        if (ParallelismDegree != -1)
                        {
                            _Buffer.Append(NOBREAKSPACE);
                            _Buffer.Append("(");
                            _Buffer.Append(DisplayFormat.ToDisplay(ParallelismDegree));
                            if (ParallelismInstances != -1)
                            {
                                _Buffer.Append(",");
                                _Buffer.Append(NOBREAKSPACE);
                                _Buffer.Append(DisplayFormat.ToDisplay(ParallelismInstances));
                            }
                            _Buffer.Append(")");
                        }
                        _Count = _Count + 1;
                    }

                    if (Compression == TIndexOptionCompression.Compress)
                    {
                        _Buffer.Append(_Count % 2 == 0 ? " \\line " : " \\tab ");
                        _Buffer.Append(rcIndex.IndexOption_Compress);
                        // The prefix length is shown only when it is set; -1 leaves the compress
                        // label alone.
                        if (CompressionPrefixLength != -1)
                        {
                            _Buffer.Append(NOBREAKSPACE);
                            _Buffer.Append("(");
                            _Buffer.Append(DisplayFormat.ToDisplay(CompressionPrefixLength));
                            _Buffer.Append(")");
                        }
                        _Count = _Count + 1;
                    }

                    FDisplayedOptions = _Buffer.ToString();
                }
                return FDisplayedOptions;
            }
        }

        /// <summary>
        /// Same content and order as DisplayedOptions, but joined with a comma and space instead of
        /// tab and line breaks; here _Count only decides whether a separator is needed. Example:
        /// Parallel with degree 4 plus Compress with prefix 2 gives the parallel label with (4), a
        /// comma and space, then the compress label with (2). Nothing enabled gives an empty
        /// string.
        /// </summary>
        public String DisplayOptionsStandard
        {
            get
            {
                if (FDisplayedOptionsStandard == null)
                {
                    StringBuilder _Buffer = new StringBuilder();

                    int _Count = 1;
                    if (Reverse)
                    {
                        if (_Count != 1)
                        {
                            _Buffer.Append(',');
                            _Buffer.Append(' ');
                        }
                        _Buffer.Append(rcIndex.IndexOption_Reverse);
                        _Count = _Count + 1;
                    }

                    if (Parallelism == TIndexOptionParallelism.Parallel)
                    {
                        if (_Count != 1)
                        {
                            _Buffer.Append(',');
                            _Buffer.Append(' ');
                        }
                        _Buffer.Append(rcIndex.IndexOption_Parallel);
                        if (ParallelismDegree != -1)
                        {
                            _Buffer.Append(NOBREAKSPACE);
                            _Buffer.Append('(');
                            _Buffer.Append(DisplayFormat.ToDisplay(ParallelismDegree));
                            if (ParallelismInstances != -1)
                            {
                                _Buffer.Append(',');
                                _Buffer.Append(NOBREAKSPACE);
                                _Buffer.Append(DisplayFormat.ToDisplay(ParallelismInstances));
                            }
                            _Buffer.Append(')');
                        }
                        _Count = _Count + 1;
                    }

                    if (Compression == TIndexOptionCompression.Compress)
                    {
                        if (_Count != 1)
                        {
                            _Buffer.Append(',');
                            _Buffer.Append(' ');
                        }
                        _Buffer.Append(rcIndex.IndexOption_Compress);
                        if (CompressionPrefixLength != -1)
                        {
                            _Buffer.Append(NOBREAKSPACE);
                            _Buffer.Append('(');
                            _Buffer.Append(DisplayFormat.ToDisplay(CompressionPrefixLength));
                            _Buffer.Append(')');
                        }
                        _Count = _Count + 1;
                    }

                    FDisplayedOptionsStandard = _Buffer.ToString();
                }
                return FDisplayedOptionsStandard;
            }
        }
    }
    #endregion
}
