/*
 * Holds one Oracle index definition (owner, name, type, table and columns, options, tablespace,
 * status and scenario references) and converts it to and from XML, rich-text display strings and
 * CREATE INDEX text. The default constructor sets sentinel values (ID -1, empty strings, None
 * enums), and Assign reads these as "not set" when merging. ToXML and FromXML are a matched pair:
 * the schema always passes through DBObjReverse on write and DBObjConvert on read, and the name
 * does too unless RenamedByUser is set. The display properties use a nested helper that splits its
 * RTF templates once and caches the pieces in static fields. ConstructIndexCreationScript builds
 * statements from the same fields and can add plan-usage text taken from TIndexReference.
 */
using Quest.Tuning.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Xml;

namespace Quest.Tuning.Oracle.Common
{
    [DebuggerDisplay("TIndexObject: {ID} {Type} {Name} {Schema} {TableObject} {Option}")]
    public class TIndexObject
    {
        /// <summary>
        /// -1 from the default constructor marks an index without an ID; Assign skips copying an ID
        /// of -1, and Equals compares only this value.
        /// </summary>
        int FID;
        TIndexType FType;

        string FSchema;

        string FName;

        TIndexStatus FIndexStatus;

        TLabSessionAndScenarioUIAction FUIAction;

        TTableObject FTableObject;

        TIndexOption FOptions;

        string FTablespace;

        /// <summary>
        /// -1 means the count is unknown: Assign keeps its own count when the source holds -1, and
        /// FromXML sets it from the ref_count attribute.
        /// </summary>
        int FIndexReferenceCount;

        /// <summary>
        /// Scenario IDs collected from RefId child elements in FromXML; Assign replaces the whole
        /// list, and only when the source list is non-empty.
        /// </summary>
        List<int> FReferenceByScenarios;

        /// <summary>
        /// When true, Name is read and written as given; when false, it passes through DBObjReverse
        /// when written to XML, the script or the index name, and through DBObjConvert when read
        /// from XML.
        /// </summary>
        bool FRenamedByUser;

        //Editor only property.
        //Used to show error message.
        string FMessage;
        /// <summary>
        /// Written only by the full ToXML overload and read back from the DropScript attribute.
        /// </summary>
        bool FDropScript;
        /// <summary>
        /// When true, ConstructIndexCreationScript writes column text as given instead of through
        /// DBObjReverse; written only by the full ToXML overload.
        /// </summary>
        bool FFunctional;

        public override bool Equals(object obj)
        {
            // Two objects are equal when their IDs match, whatever their other fields hold, so two
            // freshly built objects that both hold -1 compare equal; null or any other type gives
            // false.
            TIndexObject another = obj as TIndexObject;
            if (another == null)
                return false;
            else
                return another.ID == this.ID;
        }

        /// <summary>
        /// The hash comes from ID, matching Equals, so two equal objects always hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        #region ID
        ///<summary>Index Id.</summary>
        public int ID
        {
            get { return FID; }
            set { FID = value; }
        }
        #endregion
        #region Type
        ///<summary>Index Type.</summary>
        public TIndexType Type
        {
            get { return FType; }
            set { FType = value; }
        }
        #endregion
        #region Schema
        ///<summary>Index Owner Name.</summary>
        public string Schema
        {
            get { return FSchema; }
            set { FSchema = value; }
        }
        #endregion
        #region Name
        ///<summary>Index Name.</summary>
        public string Name
        {
            get { return FName; }
            set
            {
                if (FName != value) FName = value;
            }
        }

        /// <summary>
        /// Joins the raw Schema and Name with a dot, without DBObjReverse or the 30-character cut
        /// that ConstructIdxName applies; with an empty Schema and the name "IX" the result is
        /// ".IX".
        /// </summary>
        public string SchemaDotIndexName
        {
            get => Schema + "." + Name;
        }
        #endregion
        #region IndexStatus
        /// <summary>
        /// Numeric status written as the error attribute; TVirtualIndexCommon turns it into the
        /// messages and the status type used by the popup and tooltip properties.
        /// </summary>
        public TIndexStatus IndexStatus
        {
            get
            {
                return FIndexStatus;
            }
            set
            {
                FIndexStatus = value;
            }
        }
        #endregion
        #region UIAction
        /// <summary>
        /// None means no action; Assign copies an action from another object only when that action
        /// is not None.
        /// </summary>
        public TLabSessionAndScenarioUIAction UIAction
        {
            get
            {
                return FUIAction;
            }
            set
            {
                FUIAction = value;
            }
        }
        #endregion
        #region TableObject
        /// <summary>
        /// The table name and column list in CREATE INDEX statement
        /// </summary>
        public TTableObject TableObject
        {
            get
            {
                return FTableObject;
            }
            set
            {
                FTableObject = value;
            }
        }
        #endregion
        #region Options
        ///<summary>Index Options.</summary>
        public TIndexOption Options
        {
            get { return FOptions; }
            set { FOptions = value; }
        }
        #endregion
        #region Tablespace
        ///<summary>Index Tablespace.</summary>
        public string Tablespace
        {
            get { return FTablespace; }
            set { FTablespace = value; }
        }
        #endregion
        #region IndexReferenceCount
        public int IndexReferenceCount
        {
            get
            {
                return FIndexReferenceCount;
            }
            set
            {
                FIndexReferenceCount = value;
            }
        }
        #endregion
        #region ReferenceByScenarios
        public List<int> ReferenceByScenarios
        {
            get { return FReferenceByScenarios; }
            set { FReferenceByScenarios = value; }
        }
        #endregion
        #region RenamedByUser
        public bool RenamedByUser
        {
            get { return FRenamedByUser; }
            set
            {
                if (FRenamedByUser != value) FRenamedByUser = value;
            }
        }
        #endregion
        #region ErrorMessage
        /// <summary>
        /// Free text shown in PopupStatusMessage and written as the Message element; null when
        /// there is none.
        /// </summary>
        public string ErrorMessage
        {
            get { return FMessage; }
            set { FMessage = value; }
        }
        #endregion
        #region DropScript
        public bool DropScript
        {
            get { return FDropScript; }
            set { FDropScript = value; }
        }
        #endregion
        #region Functional
        public bool Functional
        {
            get { return FFunctional; }
            set { FFunctional = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// These defaults serve as "not set" markers: Assign skips ID -1, TIndexType.None, empty
        /// strings, UIAction None, a reference count of -1 and an empty reference list. DropScript
        /// and Functional keep the bool default, false.
        /// </summary>
        public TIndexObject()
        {
            ID = -1;
            Type = TIndexType.None;
            Schema = String.Empty;
            Name = String.Empty;
            TableObject = new TTableObject();
            Options = new TIndexOption();
            Tablespace = String.Empty;
            IndexStatus = TIndexStatus.None;
            IndexReferenceCount = -1;
            UIAction = TLabSessionAndScenarioUIAction.None;
            ReferenceByScenarios = new List<int>();
            RenamedByUser = false;
            ErrorMessage = null;
        }

        /// <summary>
        /// this() applies the defaults first, so any attribute or element missing from the XML
        /// leaves its default in place.
        /// </summary>
        public TIndexObject(XmlReader aXML) : this()
        {
            FromXML(aXML);
        }
        #endregion
        #region Copy
        ///<summary>Copy from to</summary>
        public static void Copy(TIndexObject from, TIndexObject to)
        {
            // Unlike Assign, copies every field without conditions, sentinel values included.
            // TableObject and Options go through Clone, and the reference list is rebuilt as a new
            // list, so adding an ID to one object's list does not change the other's.
            to.ID = from.ID;
            to.Type = from.Type;
            to.Schema = from.Schema;
            to.Name = from.Name;
            to.TableObject = from.TableObject.Clone();
            to.Options = from.Options.Clone();
            to.Tablespace = from.Tablespace;
            to.IndexStatus = from.IndexStatus;
            to.IndexReferenceCount = from.IndexReferenceCount;
            to.UIAction = from.UIAction;
            to.ReferenceByScenarios = new List<int>(from.ReferenceByScenarios);
            to.RenamedByUser = from.RenamedByUser;
            to.ErrorMessage = from.ErrorMessage;
            to.DropScript = from.DropScript;
            to.Functional = from.Functional;
        }
        #endregion

        #region Assign
        /// <summary>
        /// Merges another index into this one. A field is overwritten only when the source holds a
        /// non-default value, so a partial update leaves the rest in place. IndexStatus,
        /// ErrorMessage and Functional are copied whatever they hold, so a null ErrorMessage in the
        /// source clears this one. TableObject and Options merge through their own Assign.
        /// </summary>
        public void Assign(TIndexObject from)
        {
            // Merging an object into itself would at most replace ReferenceByScenarios with a copy
            // of itself, so it returns at once.
            if (this == from) return;
            if (from.ID != -1)
                this.ID = from.ID;
            if (from.Type != TIndexType.None)
                this.Type = from.Type;

            if (!String.IsNullOrEmpty(from.Schema))
                this.Schema = from.Schema;
            if (!String.IsNullOrEmpty(from.Name))
                this.Name = from.Name;

            //Assign TableObject
            this.TableObject.Assign(from.TableObject);

            //Assign Options
            this.Options.Assign(from.Options);

            if (!String.IsNullOrEmpty(from.Tablespace))
                this.Tablespace = from.Tablespace;

            this.IndexStatus = from.IndexStatus;

            if (from.UIAction != TLabSessionAndScenarioUIAction.None)
                this.UIAction = from.UIAction;
            if (from.IndexReferenceCount != -1)
                this.IndexReferenceCount = from.IndexReferenceCount;
            // The list is replaced by a fresh copy rather than appended to, so any IDs in this
            // object's list that the source lacks are dropped.
            if (from.ReferenceByScenarios.Count > 0)
            {
                this.ReferenceByScenarios = new List<int>();
                this.ReferenceByScenarios.AddRange(from.ReferenceByScenarios);
            }
            // Only a true value is copied, so a merge can mark the name as user-renamed but never
            // clears that mark.
            if (from.RenamedByUser)
                this.RenamedByUser = from.RenamedByUser;

            this.ErrorMessage = from.ErrorMessage;
            this.Functional = from.Functional;
        }
        #endregion

        #region Clone
        ///<summary>
        ///Make a copy of this.
        ///</summary>
        public TIndexObject Clone()
        {
            // Builds a default object and overwrites it through Copy, so the clone carries every
            // field, sentinels included.
            TIndexObject tempIObj = new TIndexObject();
            TIndexObject.Copy(this, tempIObj);
            return tempIObj;
        }
        #endregion
        #region ToXML
        // Used to write Object to XML.
        public void ToXML(XmlWriter _Writer, TIdxUIActions aCommand)
        {
            // The command decides how much is written. LabDeleteIndex writes only the id.
            // LabModifyIndexStatus adds the status as error. LabModifyTablespace adds Schema, Name
            // and Message but leaves out type, TableObj and Options. Any other command writes all
            // of these. DropScript and Functional are written only by the overload without a
            // command.
            _Writer.WriteStartElement("IndexObj");
            _Writer.WriteAttributeString("id", TVirtualIndexXML.ToStringConversion(ID));
            if (aCommand != TIdxUIActions.LabDeleteIndex)
            {
                // The status is written as its unsigned numeric value, and FromXML casts that
                // value back to TIndexStatus.
                _Writer.WriteAttributeString("error", TVirtualIndexXML.ToStringConversion((UInt32)this.IndexStatus));
                if (aCommand != TIdxUIActions.LabModifyIndexStatus)
                {
                    if (aCommand != TIdxUIActions.LabModifyTablespace)
                        TVirtualIndexXML.WriteAttributeStringIfExist(_Writer, "type", Type); // Do not add attr of TIndexType.None
                    TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Schema", TDBAccessHelper.DBObjReverse(Schema));
                    _Writer.WriteStartElement("Name");
                    _Writer.WriteAttributeString("renamed", TVirtualIndexXML.ToStringConversion(RenamedByUser));
                    // A user-renamed name is written as given and any other name through
                    // DBObjReverse. FromXML undoes this with DBObjConvert and uses the renamed
                    // attribute written just above to decide which case applies. The text is
                    // HTML-encoded inside the CDATA section.
                    _Writer.WriteCData(TXMLOperator.HtmlEncode(RenamedByUser ? Name : TDBAccessHelper.DBObjReverse(Name)));
                    _Writer.WriteEndElement();
                    if (aCommand != TIdxUIActions.LabModifyTablespace)
                    {
                        TableObject.ToXML(_Writer);
                        Options.ToXML(_Writer);
                    }
                    TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Message", ErrorMessage);
                }
            }
            _Writer.WriteEndElement();
        }
        /// <summary>
        /// Writes every field this class serializes, DropScript and Functional included, in the
        /// same element layout as the command overload.
        /// </summary>
        public void ToXML(XmlWriter _Writer)
        {
            _Writer.WriteStartElement("IndexObj");
            _Writer.WriteAttributeString("id", TVirtualIndexXML.ToStringConversion(ID));
            _Writer.WriteAttributeString("error", TVirtualIndexXML.ToStringConversion((UInt32)this.IndexStatus));
            _Writer.WriteAttributeString("DropScript", TVirtualIndexXML.ToStringConversion(DropScript));
            _Writer.WriteAttributeString("Functional", TVirtualIndexXML.ToStringConversion(Functional));

            TVirtualIndexXML.WriteAttributeStringIfExist(_Writer, "type", Type);  // Do not add attr of TIndexType.None
            TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Schema", TDBAccessHelper.DBObjReverse(Schema));
            _Writer.WriteStartElement("Name");
            _Writer.WriteAttributeString("renamed", TVirtualIndexXML.ToStringConversion(RenamedByUser));
            _Writer.WriteCData(TXMLOperator.HtmlEncode(RenamedByUser ? Name : TDBAccessHelper.DBObjReverse(Name)));
            _Writer.WriteEndElement();

            TableObject.ToXML(_Writer);
            Options.ToXML(_Writer);
            TVirtualIndexXML.WriteAsCDataWithHTMLEncodeInElementIfExist(_Writer, "Message", ErrorMessage);

            _Writer.WriteEndElement();
        }
        #endregion
        #region FromXML
        /// <summary>
        /// Moves the reader to the first IndexObj element, then reads node by node until the reader
        /// is exhausted. It fills fields from the IndexObj attributes and from the RefId, Schema,
        /// Name, TableObj, Options and Message elements. Because it stops only at the end of input,
        /// the reader should cover a single index, for example one from ReadSubtree. Otherwise
        /// later elements with the same names overwrite these fields or add more RefIds.
        /// </summary>
        public void FromXML(XmlReader _Reader)
        {
            if (TXMLOperator.gotoNode(_Reader, "IndexObj"))
            {
                do
                {
                    _Reader.MoveToContent();
                    if (_Reader.NodeType == XmlNodeType.Element)
                    {
                        if (_Reader.Name.Equals("IndexObj"))
                        {
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "id")
                                {
                                    // A failed parse leaves 0, so an id of "abc" gives ID 0 rather
                                    // than the default -1.
                                    Int32.TryParse(_Reader.Value, out int id);
                                    this.ID = id;
                                }
                                if (_Reader.Name == "type")
                                {
                                    this.Type = TVirtualIndexXML.ParseTIndexType(_Reader.Value);
                                }
                                if (_Reader.Name == "error")
                                {
                                    UInt32 error = 0;
                                    // TryParse sets error to 0 on failure, so an unreadable error
                                    // attribute becomes status 0.
                                    UInt32.TryParse(_Reader.Value, out error);
                                    this.IndexStatus = (TIndexStatus)error;
                                }
                                if (_Reader.Name == "ref_count")
                                {
                                    Int32.TryParse(_Reader.Value, out int refCount);
                                    this.IndexReferenceCount = refCount;
                                }

                                if (_Reader.Name == "UIaction")
                                {
                                    this.UIAction = TVirtualIndexXML.ToTLabSessionAndScenarioUIAction(_Reader.Value);
                                }
                                else if (_Reader.Name == "DropScript")
                                {
                                    DropScript = TOracleCommon.VagueParseBool(_Reader.Value, out bool dropScript, false);
                                }
                                else if (_Reader.Name == "Functional")
                                {
                                    Functional = TOracleCommon.VagueParseBool(_Reader.Value, out bool functional, false);
                                }
                            }
                        }
                        if (_Reader.Name.Equals("RefId"))
                        {
                            // The scenario ID is stored in the RefId element's value attribute. If
                            // that attribute is missing, the reader stays on the element, whose
                            // value does not parse, so 0 is added.
                            _Reader.MoveToAttribute("value");
                            Int32.TryParse(_Reader.Value, out int value);
                            this.ReferenceByScenarios.Add(value);
                        }
                        else if (_Reader.Name.Equals("Schema"))
                        {
                            this.Schema = TDBAccessHelper.DBObjConvert(TXMLOperator.readNodeValue(_Reader));
                        }
                        else if (_Reader.Name.Equals("Name"))
                        {
                            // The renamed attribute is read before the content because it decides
                            // whether the name text goes through DBObjConvert.
                            while (_Reader.MoveToNextAttribute())
                            {
                                if (_Reader.Name == "renamed" && !String.IsNullOrEmpty(_Reader.Value))
                                {
                                    TOracleCommon.VagueParseBool(_Reader.Value, out bool renamed, false);
                                    this.RenamedByUser = renamed;
                                }
                            }
                            // Moves from the attributes into the element's content so
                            // readNodeValue reads the name text.
                            _Reader.Read();
                            _Reader.MoveToContent();
                            this.Name = RenamedByUser ?
                                TXMLOperator.readNodeValue(_Reader) : TDBAccessHelper.DBObjConvert(TXMLOperator.readNodeValue(_Reader));
                        }
                        else if (_Reader.Name.Equals("TableObj"))
                        {
                            // ReadSubtree gives the nested object a reader limited to the TableObj
                            // element, so its parsing cannot run past that element.
                            this.TableObject.FromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name.Equals("Options"))
                        {
                            this.Options.FromXML(_Reader.ReadSubtree());
                        }
                        else if (_Reader.Name.Equals("Message"))
                        {
                            this.ErrorMessage = TXMLOperator.readNodeValue(_Reader);
                        }
                    }
                } while (_Reader.Read());
            }
        }
        #endregion

        #region DisplayedContent

        //DevExpressRichEditHelper.ConvertRtfTextToUnicode only convert 128-255 ANSI section,
        //So Template should only contain ANSI text.
        #region DisplayedHighlightedIndexContent
        public string DisplayedHighlightedIndexContent => TIndexObjectRichTextDisplayer.FillIndexContentToTemplate
            (ref TIndexObjectRichTextDisplayer.splittedTemplateHighlight,
            TIndexObjectRichTextDisplayer.HighlightedTemplate,
                                 DisplayedTableName,
                                 DisplayedColumns,
                                 DisplayedType,
                                 DisplayedOptions);
        #endregion

        #region DisplayedIndexContent
        /// <summary>
        /// Fills the normal template with the table name, columns, type and options; the
        /// highlighted property above does the same with HighlightedTemplate. Each template is
        /// paired with its own static cache field, because a cache is split only on first use and
        /// then reused whatever template is passed.
        /// </summary>
        public string DisplayedIndexContent => TIndexObjectRichTextDisplayer.FillIndexContentToTemplate
            (ref TIndexObjectRichTextDisplayer.splittedTemplateNormal,
            TIndexObjectRichTextDisplayer.Template,
                                 DisplayedTableName,
                                 DisplayedColumns,
                                 DisplayedType,
                                 DisplayedOptions);
        #endregion

        #region DisplayedIndexStatus DisplayedIndexStatusStandard DisplayedIndexStatus2 DisplayedIndexStatus2Standard
        /// <summary>
        /// Returns the status icon index when DecideStatusIcon finds one, and falls back to the
        /// link icon when it returns -1.
        /// </summary>
        public int DisplayedIndexStatus
        {
            get
            {
                //When error,return error.
                int ret = ucVirtualIndex.DecideStatusIcon(this);
                if (ret == -1)
                    ret = ucVirtualIndex.DecideLinkIcon(this);
                return ret;
            }
        }

        /// <summary>
        /// Status icon alone; when there is no status icon, -1 is passed through unchanged.
        /// </summary>
        public int DisplayedIndexStatusStandard
        {
            get
            {
                //When error,return error.
                int ret = ucVirtualIndex.DecideStatusIcon(this);
                return ret;
            }
        }

        public int DisplayedIndexStatus2
        {
            get
            {
                int ret = ucVirtualIndex.DecideStatusIcon(this);
                return ret == -1 ? ret : ucVirtualIndex.DecideLinkIcon(this);
            }
        }

        public int DisplayedIndexStatus2Standard
        {
            get
            {
                // Link icon alone, without checking the status icon.
                return ucVirtualIndex.DecideLinkIcon(this);
            }
        }
        #endregion

        #region DisplayedIndexName
        public string DisplayedIndexName
        {
            get
            {
                return Name;
            }
            set
            {

            }
        }
        #endregion

        #region DisplayedTableName
        public string DisplayedTableName => TableObject.DisplayedTableName;
        #endregion

        #region DisplayedColumns
        public string DisplayedColumns => TableObject.DisplayedColumns;
        #endregion

        #region DisplayedColumnsStandard
        public string DisplayedColumnsStandard => TableObject.DisplayedColumnsStandard;
        #endregion

        #region DisplayedType
        /// <summary>
        /// Any type other than Unique or Bitmap, None included, is shown as non-unique. If at least
        /// one column's IsFunctional flag is set, the label is wrapped once through the
        /// _0FunctionalBased format. The loop stops at the first such column so the label is not
        /// wrapped twice. The Functional property is not used here.
        /// </summary>
        public string DisplayedType
        {
            get
            {
                string displayedType = null;
                switch (Type)
                {
                    case TIndexType.Unique:
                        displayedType = rcIndex.Unique;
                        break;
                    case TIndexType.Bitmap:
                        displayedType = rcIndex.Bitmap;
                        break;
                    default:
                        displayedType = rcIndex.NonUnique;
                        break;
                }
                foreach (TIndexColumn col in FTableObject.Columns)
                {
                    if (col.IsFunctional)
                    {
                        displayedType = string.Format(rcIndex._0FunctionalBased, displayedType);
                        break;
                    }
                }
                return displayedType;
            }
        }
        #endregion

        #region DisplayedOptions
        public string DisplayedOptions => Options.DisplayedOptions;
        #endregion

        #region DisplayedOptionsStandard
        public string DisplayedOptionsStandard => Options.DisplayOptionsStandard;
        #endregion

        #region DisplayedReferenceCount
        public string DisplayedReferenceCount => DisplayFormat.ToDisplay(IndexReferenceCount);
        #endregion

        #endregion

        #region Popup(Tooltip) Content
        #region PopupStatusMessage
        /// <summary>
        /// Builds the RTF for the status popup. The status messages are joined by an RTF
        /// paragraph-and-line break, ErrorMessage is passed through RTFEscape and placed between
        /// line breaks, and the result goes into the template that matches the status type. For any
        /// status type other than Error, Warning or Incomplete the result is an empty string.
        /// </summary>
        public string PopupStatusMessage
        {
            get
            {
                //No status message if no error.
                StringBuilder sbIndexMsg = new StringBuilder();
                bool haveMsgAlready = false;
                foreach (string msg in TVirtualIndexCommon.TIndexStatusToMessage(IndexStatus))
                {
                    // The separator goes only between messages, so two messages give "first
                    // \par\line second", with nothing before the first.
                    if (haveMsgAlready == true)
                        sbIndexMsg.Append(" \\par\\line ");
                    sbIndexMsg.Append(msg);
                    haveMsgAlready = true;
                }
                if (!String.IsNullOrEmpty(ErrorMessage))
                {
                    sbIndexMsg.Append(" \\line ");
                    sbIndexMsg.Append(RTF.RTFEscape(ErrorMessage));
                    sbIndexMsg.Append(" \\line ");
                }

                string content = "";
                TIndexStatusType aMsg = TVirtualIndexCommon.IndexStatusType(IndexStatus);
                switch (aMsg)
                {
                    case TIndexStatusType.Error:
                        content =
                           //RTF must ended by "}" and new line.
                           //Other wise changing color will not take effect.
                           DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error
                               , TOracleCommonString.ToDisplayText(aMsg)
                               , sbIndexMsg.ToString());
                        break;
                    case TIndexStatusType.Warning:
                        content =
                           //RTF must ended by "}" and new line.
                           //Other wise changing color will not take effect.
                           DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Warning
                               , TOracleCommonString.ToDisplayText(aMsg)
                               , sbIndexMsg.ToString());
                        break;
                    case TIndexStatusType.Incomplete:
                        content =
                           //RTF must ended by "}" and new line.
                           //Other wise changing color will not take effect.
                           DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Incomplete
                               , TOracleCommonString.ToDisplayText(aMsg)
                               , sbIndexMsg.ToString());
                        break;
                }
                return content;
            }
        }
        #endregion

        #region PopupUnlinkMessage
        /// <summary>
        /// Static because the unlink popup text does not depend on the state of any index.
        /// </summary>
        public static string PopupUnlinkMessage => DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Unlink
                   , rcIndex.Linked
                   , rcIndex.TheIndexIsReferencedByOtherScenarios);
        #endregion

        #region TooltipStatusTitle
        /// <summary>
        /// The title is the display text of the status type, the same text PopupStatusMessage puts
        /// into its template.
        /// </summary>
        public string TooltipStatusTitle => TOracleCommonString.ToDisplayText(
                    TVirtualIndexCommon.IndexStatusType(IndexStatus)
                    );
        #endregion

        #region TooltipStatusContent
        /// <summary>
        /// Plain-text form of the popup: one status message per line, each ending with a line
        /// break, and no ErrorMessage.
        /// </summary>
        public string TooltipStatusContent
        {
            get
            {
                StringBuilder sbStatusContent = new StringBuilder();
                foreach (string msg in TVirtualIndexCommon.TIndexStatusToMessage(IndexStatus))
                {
                    sbStatusContent.AppendLine(msg);
                }
                return sbStatusContent.ToString();
            }
        }
        #endregion

        #region TooltipUnlinkTitle
        public static string TooltipUnlinkTitle => rcIndex.Linked;
        #endregion

        #region TooltipUnlinkContent
        /// <summary>
        /// canUnlink chooses between the text that offers the click-to-unlink action and the text
        /// that only states the references.
        /// </summary>
        public static string TooltipUnlinkContent(bool canUnlink) => canUnlink ? rcIndex.ReferencedByOtherScenariosClickToUnlink
                    : rcIndex.ReferencedByOtherScenarios;
        #endregion
        #endregion

        /// <summary>
        /// Only ID and Tablespace carry over. Used and Unused start at 0, so DecidePlanUsage on the
        /// result gives None until they are set.
        /// </summary>
        public TIndexReference ToIndexReference()
        {
            return new TIndexReference(this.ID, this.Tablespace);
        }

        /// <summary>
        /// Null input gives an empty string. Each index gets its statement from the StringBuilder
        /// overload plus one extra line end, so statements stay on separate lines even when
        /// aFormatted adds no line breaks.
        /// </summary>
        public static string ConstructIndexCreationScript(IEnumerable<TIndexObject> aIdxObjs, bool aNoNewLine, bool aFormatted, List<TIndexReference> aPlanUsage)
        {
            StringBuilder sbTemp = new StringBuilder();
            if (aIdxObjs != null)
            {
                foreach (TIndexObject idObj in aIdxObjs)
                {
                    ConstructIndexCreationScript(sbTemp, idObj, aNoNewLine, aFormatted, aPlanUsage);
                    sbTemp.AppendLine();
                }
            }
            return sbTemp.ToString();
        }

        /// <summary>
        /// Single-index form; it has no extra trailing line end, unlike the list overload.
        /// </summary>
        public static string ConstructIndexCreationScript(TIndexObject aIdxObj, bool aNoNewLine, bool aFormatted, List<TIndexReference> aPlanUsage)
        {
            StringBuilder sbTemp = new StringBuilder();
            ConstructIndexCreationScript(sbTemp, aIdxObj, aNoNewLine, aFormatted, aPlanUsage);
            return sbTemp.ToString();
        }

        /// <summary>
        /// Generate the create index script, based on the index information.
        /// </summary>
        public static void ConstructIndexCreationScript(StringBuilder sbTemp, TIndexObject aIdxObj, bool aNoNewLine, bool aFormatted, List<TIndexReference> aPlanUsage)
        {
            #region #Constants
            // Worked example with aNoNewLine true and aFormatted false, if DBObjReverse left the
            // names unchanged: schema S, name IX, table S.T, columns A and B (descending),
            // Parallel with degree 4 and instances 0, and Compress with prefix 2 give "CREATE
            // INDEX S.IX ON S.T (A, B DESC) PARALLEL (DEGREE 4) COMPRESS 2".
            string CREATE = "CREATE";
            string INDEX = "INDEX";
            string ON = "ON";
            string TABLESPACE = "TABLESPACE ";
            string COMMA = ",";
            string SPACE = " ";
            string LEFT_BRACKET = "(";
            string RIGHT_BRACKET = ")";
            string UNIQUE = "UNIQUE";
            string BITMAP = "BITMAP";
            string FULLSTOP = ".";
            string DESC = "DESC";
            string PARALLEL = "PARALLEL";
            string DEGREE = "DEGREE";
            string INSTANCES = "INSTANCES";
            string COMPRESS = "COMPRESS";
            string REVERSE = "REVERSE";
            string SEMI_COLON = ";";
            string TAB = "\t";

            //Used to specify format if desired.
            string newLine = aNoNewLine ? string.Empty : Environment.NewLine;
            // With aFormatted false, tab, space, semiColon and lineBreak are all empty, so the
            // statement has no indentation and no closing semicolon. With aNoNewLine true, all
            // clauses stay on one line.
            string tab = aFormatted ? TAB : string.Empty;
            string space = aFormatted ? SPACE : string.Empty;
            string lineBreak = aFormatted ? Environment.NewLine : string.Empty;
            string semiColon = aFormatted ? SEMI_COLON : string.Empty;
            #endregion

            #region #Append Create Index Statement
            //sbTemp may exist already with previous statements!
            sbTemp = sbTemp == null ? new StringBuilder() : sbTemp;

            #region If index used in plan, add this information as a comment first
            // Before CREATE, the first plan reference that has this index's ID and a non-empty
            // usage text is written on its own line through the IndexRefTooltip format. A matching
            // reference with empty text does not stop the search.
            if (TCommon.HasElement(aPlanUsage))
            {
                foreach (TIndexReference aIdxRef in aPlanUsage)
                {
                    if (aIdxRef.ID == aIdxObj.ID)
                    {
                        if (!string.IsNullOrEmpty(aIdxRef.TooltipUsageContent))
                        {
                            sbTemp.AppendLine(String.Format(rcIndex.IndexRefTooltip, aIdxRef.TooltipUsageContent));
                            break;
                        }
                    }
                }
            }
            #endregion

            //Start Create
            sbTemp.Append(CREATE + SPACE);
            //Index Type
            switch (aIdxObj.Type)
            {
                // Only Bitmap and Unique add a keyword; None and any other type produce a plain
                // CREATE INDEX.
                case TIndexType.Bitmap:
                    sbTemp.Append(BITMAP + SPACE);
                    break;
                case TIndexType.Unique:
                    sbTemp.Append(UNIQUE + SPACE);
                    break;
                default:
                    break;
            }

            //Name
            sbTemp.Append(INDEX + SPACE);
            // ConstructIdxName supplies the optional schema prefix and the 30-character cut; the
            // newLine after it puts ON on the next line when line breaks are wanted.
            sbTemp.Append(ConstructIdxName(aIdxObj) + SPACE + newLine);

            //Table Owner
            sbTemp.Append(ON + SPACE);
            // The owner prefix is written only for a non-empty table schema; otherwise the table
            // name stands alone.
            if (aIdxObj.TableObject != null && aIdxObj.TableObject.Schema != null && aIdxObj.TableObject.Schema != string.Empty)
            {
                sbTemp.Append(TDBAccessHelper.DBObjReverse(aIdxObj.TableObject.Schema) + FULLSTOP);
            }
            //Table Name
            sbTemp.Append(TDBAccessHelper.DBObjReverse(aIdxObj.TableObject.Name) + SPACE + newLine + tab + LEFT_BRACKET);

            //Columns
            if (aIdxObj.TableObject != null && aIdxObj.TableObject.Columns != null && aIdxObj.TableObject.Columns.Count > 0)
            {
                int colIndex = 0;
                foreach (TIndexColumn aTableCol in aIdxObj.TableObject.Columns)
                {
                    colIndex++;
                    // Indentation goes before every column after the first, because the first
                    // column follows the opening bracket directly; appending null adds nothing.
                    sbTemp.Append(colIndex > 1 ? tab + space : null);
                    // For a Functional index the column text is written as given; otherwise it
                    // passes through DBObjReverse.
                    sbTemp.Append(aIdxObj.Functional ? aTableCol.Name : TDBAccessHelper.DBObjReverse(aTableCol.Name));


                    // Only descending order adds a keyword; any other order writes nothing after
                    // the column.
                    switch (aTableCol.Order)
                    {
                        case TColumnOrder.Dsc:
                            sbTemp.Append(SPACE + DESC);
                            break;
                    }
                    // For each column exactly one of the next two tests holds: columns before the
                    // last get a comma, and the last closes the bracket. With three columns,
                    // columns 1 and 2 get ", " and column 3 gets ")".
                    if (colIndex < aIdxObj.TableObject.Columns.Count)
                    {
                        //Add comma for columns if not the last column.
                        sbTemp.Append(COMMA + SPACE + newLine);
                    }
                    if (colIndex == aIdxObj.TableObject.Columns.Count)
                    {
                        sbTemp.Append(RIGHT_BRACKET);
                    }
                }
            }

            //Options
            //CREATE [UNIQUE | BITMAP] INDEX Name ON Owner.TableName(columnName/s) [[NO]PARALLEL] [COMPRESS PrefixLength] [REVERSE] {NO}LOGGING]

            //[NO] PARALLEL[ ( [ DEGREE integer |
            //                   DEGREE DEFAULT |
            //                   INSTANCES integer |
            //                   INSTANCES DEFAULT ] ) ]
            switch (aIdxObj.Options.Parallelism)
            {
                // A degree or instance count of 0 or less is left out. When both are positive they
                // share one bracket, so degree 4 and instances 2 give " PARALLEL (DEGREE 4
                // INSTANCES 2)". Parallelism values other than Parallel write nothing.
                case TIndexOptionParallelism.Parallel:
                    sbTemp.Append(SPACE + newLine + PARALLEL);
                    if (aIdxObj.Options.ParallelismDegree > 0 || aIdxObj.Options.ParallelismInstances > 0)
                    {
                        sbTemp.Append(SPACE + LEFT_BRACKET);
                        if (aIdxObj.Options.ParallelismDegree > 0)
                        {
                            sbTemp.Append(DEGREE + SPACE);
                            sbTemp.Append(aIdxObj.Options.ParallelismDegree.ToString());
                        }
                        if (aIdxObj.Options.ParallelismDegree > 0
                            && aIdxObj.Options.ParallelismInstances > 0)
                            sbTemp.Append(SPACE);
                        if (aIdxObj.Options.ParallelismInstances > 0)
                        {
                            sbTemp.Append(INSTANCES + SPACE);
                            sbTemp.Append(aIdxObj.Options.ParallelismInstances.ToString());
                        }
                        sbTemp.Append(RIGHT_BRACKET);
                    }
                    break;
            }

            //[COMPRESS [n] | NOCOMPRESS]
            switch (aIdxObj.Options.Compression)
            {
                // COMPRESS is written without a number when the prefix length is 0 or less;
                // compression values other than Compress write nothing.
                case TIndexOptionCompression.Compress:
                    sbTemp.Append(SPACE + newLine + COMPRESS);
                    if (aIdxObj.Options.CompressionPrefixLength > 0)
                        sbTemp.Append(SPACE + aIdxObj.Options.CompressionPrefixLength.ToString());
                    break;
            }

            //[REVERSE | NOREVERSE]
            if (aIdxObj.Options.Reverse)
            {
                sbTemp.Append(SPACE + newLine + REVERSE);
            }

            //Tablespace
            if (!string.IsNullOrEmpty(aIdxObj.Tablespace))
            {
                // TABLESPACE already ends in a space, so this gives two spaces before the name.
                // A SPACE comes before the newline, so the keyword stays apart from the previous
                // token when newLine is empty.
                sbTemp.Append(SPACE + newLine + TABLESPACE + SPACE + aIdxObj.Tablespace);
            }

            // Formatted output ends with ";" and two line ends, which leaves a blank line before
            // the next statement; unformatted output ends right after the last clause.
            sbTemp.Append(semiColon);
            sbTemp.Append(lineBreak);
            sbTemp.Append(lineBreak);
            #endregion
        }

        /// <summary>
        /// The schema prefix is added only when Schema is non-empty. The name is cut to its first
        /// 30 characters before DBObjReverse, so a 35-character name keeps characters 1 to 30. A
        /// user-renamed name skips DBObjReverse.
        /// </summary>
        public static string ConstructIdxName(TIndexObject aIdxObj)
        {
            string FULLSTOP = ".";
            string sbTemp = String.Empty;
            if (aIdxObj.Schema != null && aIdxObj.Schema != string.Empty)
                sbTemp += TDBAccessHelper.DBObjReverse(aIdxObj.Schema) + FULLSTOP;

            // Oracle has a max length for an Object name so we need to check it
            string name = aIdxObj.Name;
            if (name.Length > 30)
                name = name.Remove(30);
            sbTemp += aIdxObj.RenamedByUser ? name : TDBAccessHelper.DBObjReverse(name);

            return sbTemp;
        }

        /// <summary>
        /// Compares two indexes by what their display shows: table name, column order, type, and
        /// the compression, parallelism and reverse options. ID, name, schema and tablespace are
        /// ignored, so distinct indexes with the same definition count as equal. The class also
        /// holds the RTF templates and their split caches used by the displayed-content properties.
        /// </summary>
        public class TIndexObjectRichTextDisplayer : IEqualityComparer<TIndexObject>
        {
            public bool Equals(TIndexObject a, TIndexObject b)
            {
                return a.TableObject.DisplayedTableName == b.TableObject.DisplayedTableName
                        && TTableObject.HasSameColumnOrder(a.TableObject, b.TableObject)
                        && a.Type == b.Type
                        && a.Options.Compression == b.Options.Compression
                        && a.Options.CompressionPrefixLength == b.Options.CompressionPrefixLength
                        && a.Options.Parallelism == b.Options.Parallelism
                        && a.Options.ParallelismDegree == b.Options.ParallelismDegree
                        && a.Options.ParallelismInstances == b.Options.ParallelismInstances
                        && a.Options.Reverse == b.Options.Reverse;
            }

            /// <summary>
            /// Sums the lengths of the column names, so columns named "A" and "BC" give 3.
            /// Different column lists can give the same sum.
            /// </summary>
            public int GetHashCode(TIndexObject io)
            {
                int hCode = 0;
                foreach (TIndexColumn tc in io.TableObject.Columns)
                {
                    hCode += tc.Name.Length;
                }
                return hCode;
            }

            //DevExpressRichEditHelper.ConvertRtfTextToUnicode only convert 128-255 ANSI section,
            //So Template should only contain ANSI text.
            public const string HighlightedTemplate = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\deflangfe2052{\\fonttbl{\\f0\\fswiss\\fprq2\\fcharset0 Tahoma;}}{\\colortbl ;\\red255\\green255\\blue255;}{\\*\\generator Msftedit 5.41.21.2510;}\\viewkind4\\uc1\\pard\\li180\\cf1\\f0\\fs18 @TABLENAME\\par\\pard\\li360\\fs16 @COLUMNLIST\\par\\pard\\li180 @INDEXTYPE @INDEXOPTION\\par}";
            public const string Template = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1033\\deflangfe2052{\\fonttbl{\\f0\\fswiss\\fprq2\\fcharset0 Tahoma;}}{\\colortbl ;\\red128\\green128\\blue128;}{\\*\\generator Msftedit 5.41.21.2510;}\\viewkind4\\uc1\\pard\\li180\\cf1\\f0\\fs18 @TABLENAME\\par\\pard\\li360\\fs16 @COLUMNLIST\\par\\pard\\li180 @INDEXTYPE @INDEXOPTION\\par}";

            /// <summary>
            /// Cached split forms of the two templates. Each is null until the first
            /// FillIndexContentToTemplate call that receives it, and that call fills it.
            /// </summary>
            public static string[] splittedTemplateHighlight;
            public static string[] splittedTemplateNormal;
            static string[] SplitIndexContentTemplate(string template)
            {
                string[] tablenameSplit = template.Split(new string[] { "@TABLENAME" }, StringSplitOptions.RemoveEmptyEntries);
                string[] columnlistSplit = tablenameSplit[1].Split(new string[] { "@COLUMNLIST" }, StringSplitOptions.RemoveEmptyEntries);
                string[] indextypeSplit = columnlistSplit[1].Split(new string[] { "@INDEXTYPE" }, StringSplitOptions.RemoveEmptyEntries);
                string[] indexoptionSplit = indextypeSplit[1].Split(new string[] { "@INDEXOPTION" }, StringSplitOptions.RemoveEmptyEntries);
                return new string[] { tablenameSplit[0],
                    columnlistSplit[0],
                    indextypeSplit[0],
                    indexoptionSplit[0],
                    indexoptionSplit[1], };
            }

            public static string FillIndexContentToTemplate(ref string[] splittedTemplate, string template
                , string table, string column, string type, string option)
            {
                // The split runs once per cache field; later calls reuse the cached pieces and
                // ignore the template argument. Each of the four values goes through
                // EscapeUnicodeText and is placed between the five pieces.
                splittedTemplate = splittedTemplate ?? SplitIndexContentTemplate(template);
                StringBuilder complete = new StringBuilder();
                complete.Append(splittedTemplate[0]);
                complete.Append(DevExpressRichTextEdit.EscapeUnicodeText(table));
                complete.Append(splittedTemplate[1]);
                complete.Append(DevExpressRichTextEdit.EscapeUnicodeText(column));
                complete.Append(splittedTemplate[2]);
                complete.Append(DevExpressRichTextEdit.EscapeUnicodeText(type));
                complete.Append(splittedTemplate[3]);
                complete.Append(DevExpressRichTextEdit.EscapeUnicodeText(option));
                complete.Append(splittedTemplate[4]);
                return complete.ToString();
            }
        }
    }
}
