/*
 * Parses an XML description of one analysed SQL statement into a TSQL object and turns its
 * classification, conversions and repository details into three XML page documents.
 * TSQL.FillDataFromXML walks every element once. Attributes of the SQL element fill scalar fields,
 * and child elements are passed on as subtree strings to TSQLText, TPARepositoryInfo, TConversion,
 * TClassification and TSQLPos, each of which runs its own reader loop over that string.
 * TClassification derives its title and description from its classification type, so that type
 * must be set before its rules are parsed. SQLInfoToXMLs then writes the classification,
 * conversion and repository pages in that order, with localized label text embedded in each.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common.SQLClassification;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Holds one statement's parsed data. The constructor's defaults (-1, empty strings, Invalid,
    /// UNKNOWN, null) stay in place for every attribute or element the input XML does not contain.
    /// </summary>
    public class TSQL
    {
        /// <summary>
        /// Attribute names read from, and partly written back to, the root SQL element.
        /// </summary>
        private const string C_SQL = "SQL";
        private const string C_SQLID = "ID";
        private const string C_SQLName = "SQLName";
        private const string C_SQLClass = "Class";
        private const string C_SQLStatT = "StatT";
        private const string C_SQLLine = "Line";
        private const string C_SQLCol = "Col";
        private const string C_SQLSQLLength = "SQLLength";

        /// <summary>
        /// Name of the child element whose subtree becomes a TPARepositoryInfo.
        /// </summary>
        private const string C_PARep = "PARep";

        /// <summary>
        /// ExplainPlan text is stored whole; inside DBMSXPlan, reading starts from the Plan
        /// element.
        /// </summary>
        private const string C_ExplainPlan = "ExplainPlan";
        private const string C_DBMSXPlan = "DBMSXPlan";
        private const string C_Plan = "Plan";

        /// <summary>
        /// Child element names; HasConversion and SQLRunCost are attributes of the SQL element, not
        /// elements.
        /// </summary>
        private const string C_OriginalSQL = "OriginalSQL";
        private const string C_ConvertedSQL = "ConvertedSQL";
        private const string C_HasConversion = "HasConversion";
        private const string C_SQLRunCost = "SQLRunCost";

        private const string C_UserComments = "UserComments";

        /// <summary>
        /// Last non-empty string given to FillDataFromXML; an empty call leaves the earlier value
        /// in place.
        /// </summary>
        private string FOrgXML;
        private int FSQLID;
        private string FSQLName;
        private TClassificationType FClassificationType;
        private TSQLStatementType FStatementType;
        private int FLine;
        private int FCol;
        /// <summary>
        /// Keeps the spelling used by the public SQLLenght property; -1 means no SQLLength
        /// attribute was read.
        /// </summary>
        private int FSQLLenght;
        /// <summary>
        /// TSQLText is a struct, so these two fields hold values rather than references and are
        /// filled in place by FillDataFromXML.
        /// </summary>
        private TSQLText FOriginalSQL;
        private TSQLText FConvertedSQL;
        private TPARepositoryInfo FPAReposInfo;
        /// <summary>
        /// Each Conversion element appends one entry, so a second FillDataFromXML call adds to the
        /// list instead of replacing it.
        /// </summary>
        private List<TConversion> FConversions;
        /// <summary>
        /// Stays null until a Rule or SQLClassification element is met; both element kinds then
        /// share this one instance.
        /// </summary>
        private TClassification FClassification;
        private string FPlanXML;
        private string FDBMSXPlan;
        private TSQLPos FSQLPos;
        /// <summary>
        /// Parsing only ever sets this to true and never back to false.
        /// </summary>
        private bool FHasConversion;
        private double FSQLRunCost;
        private string FUserComments;

        /// <summary>
        /// Chains to the parameterless constructor first, so fields whose attributes are absent
        /// keep their defaults after parsing.
        /// </summary>
        public TSQL(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }


        /// <summary>
        /// -1 marks numeric values that were never read. The TSQLText fields start with null text
        /// because the default struct value has null strings.
        /// </summary>
        public TSQL()
        {
            FPlanXML = "";
            FDBMSXPlan = "";
            FClassificationType = TClassificationType.Invalid;
            FOrgXML = "";
            FSQLID = -1;
            FSQLName = "";
            FStatementType = TSQLStatementType.UNKNOWN;
            FLine = -1;
            FCol = -1;
            FSQLLenght = -1;
            FSQLRunCost = -1;
            FHasConversion = false;
            FOriginalSQL = new TSQLText();
            FConvertedSQL = new TSQLText();
            FPAReposInfo = null;
            FConversions = new List<TConversion>();
            FClassification = null;
            FSQLPos = new TSQLPos();
            FUserComments = "";
        }

        /// <summary>
        /// Maps the one-letter StatT code without regard to case, so "s" gives SELECT. "K" and any
        /// unrecognised code give UNKNOWN. The caller passes only non-null attribute values.
        /// </summary>
        private TSQLStatementType toStatementType(string aType)
        {
            TSQLStatementType result = TSQLStatementType.UNKNOWN;
            if (aType.ToUpper() == "S")
            {
                result = TSQLStatementType.SELECT;
            }
            else if (aType.ToUpper() == "U")
            {
                result = TSQLStatementType.UPDATE;
            }
            else if (aType.ToUpper() == "D")
            {
                result = TSQLStatementType.DELETE;
            }
            else if (aType.ToUpper() == "I")
            {
                result = TSQLStatementType.INSERT;
            }
            else if (aType.ToUpper() == "K")
            {
                result = TSQLStatementType.UNKNOWN;
            }
            else if (aType.ToUpper() == "M")
            {
                result = TSQLStatementType.MERGE;
            }

            return result;
        }

        /// <summary>
        /// -1 until an ID attribute is read; a non-numeric ID becomes 0 because int.TryParse writes
        /// 0 on failure.
        /// </summary>
        public int SQLID
        {
            get { return FSQLID; }
            set { FSQLID = value; }
        }

        public string SQLName
        {
            get { return FSQLName; }
            set { FSQLName = value; }
        }

        /// <summary>
        /// True only when the HasConversion attribute is exactly "True", which matches
        /// bool.ToString output; "true" leaves it false.
        /// </summary>
        public bool HasConversion
        {
            get { return FHasConversion; }
        }

        /// <summary>
        /// -1 when no SQLRunCost attribute was read; otherwise this is the result of
        /// TCommon.TryParseDoubleWithConversion.
        /// </summary>
        public double SQLRunCost
        {
            get { return FSQLRunCost; }
        }

        /// <summary>
        /// Returns the raw input kept for callers; toXML does not rebuild it.
        /// </summary>
        public string OrgXML
        {
            get
            {
                return FOrgXML;
            }
        }

        /// <summary>
        /// Text content of the ExplainPlan element, or empty when there is none.
        /// </summary>
        public string PlanXML
        {
            get { return FPlanXML; }
            set { FPlanXML = value; }
        }

        /// <summary>
        /// Subtree string read from the Plan position inside DBMSXPlan, or empty when there is
        /// none.
        /// </summary>
        public string DBMSXPlan
        {
            get { return FDBMSXPlan; }
            set { FDBMSXPlan = value; }
        }

        /// <summary>
        /// Comes from the SQL element's Class attribute. This is separate from
        /// Classification.ClassificationType, which comes from child elements, and nothing keeps
        /// the two in step.
        /// </summary>
        public TClassificationType ClassificationType
        {
            get { return FClassificationType; }
        }

        /// <summary>
        /// Null when the XML had neither a Rule nor an SQLClassification element; callers and
        /// SQLInfoToXMLs must handle that case.
        /// </summary>
        public TClassification Classification
        {
            get { return FClassification; }
        }

        /// <summary>
        /// TSQLText is a struct, so this getter returns a copy. Calling FillDataFromXML or setting
        /// SQLText on that copy leaves the stored value unchanged; assign a whole new value through
        /// the setter instead.
        /// </summary>
        public TSQLText OriginalSQL
        {
            get { return FOriginalSQL; }
            set { FOriginalSQL = value; }
        }

        /// <summary>
        /// Also returns a struct copy; there is no setter, so it is filled only by parsing.
        /// </summary>
        public TSQLText ConvertedSQL
        {
            get { return FConvertedSQL; }
        }

        /// <summary>
        /// Null unless a PARep element was read; SQLInfoToXMLs then writes the NO_DATA page for the
        /// repository.
        /// </summary>
        public TPARepositoryInfo PARepInfo
        {
            get { return FPAReposInfo; }
            set { FPAReposInfo = value; }
        }

        /// <summary>
        /// The setter replaces the list reference, so later parsing appends to the list that was
        /// assigned.
        /// </summary>
        public List<TConversion> Conversions
        {
            get { return FConversions; }
            set { FConversions = value; }
        }

        /// <summary>
        /// Line and Col come from attributes and stay -1 when absent or 0 when not numeric.
        /// </summary>
        public int Line
        {
            get { return FLine; }
        }

        public int Col
        {
            get { return FCol; }
        }

        public int SQLLenght
        {
            get { return FSQLLenght; }
        }

        /// <summary>
        /// Always non-null; it is filled from the element named by its own TagSQLPos member.
        /// </summary>
        public TSQLPos SQLPos
        {
            get { return FSQLPos; }
        }

        /// <summary>
        /// Round-trips through toXML as the UserComments attribute.
        /// </summary>
        public string UserComments
        {
            get { return FUserComments; }
            set { FUserComments = value; }
        }

        /// <summary>
        /// Writes only the ID, SQLName and UserComments attributes of an SQL element;
        /// WriteEndDocument closes the open element. Feeding the result back into FillDataFromXML
        /// therefore restores just these three values.
        /// </summary>
        public string toXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                w.WriteStartDocument();
                w.WriteStartElement(C_SQL);
                w.WriteAttributeString(C_SQLID, FSQLID.ToString());
                w.WriteAttributeString(C_SQLName, FSQLName.ToString());
                w.WriteAttributeString(C_UserComments, FUserComments.ToString());
                w.WriteEndDocument();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Visits every element in document order: MoveToContent places the reader on the root, and
        /// the do-while handles that root before the first Read. Elements are matched by name at
        /// any depth, so a repeated element overwrites scalars, or appends in the case of
        /// conversions.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            // An empty string returns before anything is touched, so OrgXML and every field keep
            // their previous values.
            if (aXML == string.Empty)
                return;

            FOrgXML = aXML;
            string aAttributeString;
            string org_sql = "";
            string conv_sql = "";
            string pa_rep = string.Empty;
            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    reader.MoveToContent();
                    // Each branch that reads a subtree hands the reader to a TXMLOperator helper,
                    // which leaves the reader wherever that helper stops before the next Read.
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == C_SQL)
                            {
                                aAttributeString = reader.GetAttribute(C_SQLID);
                                if (aAttributeString != null)
                                {
                                    // Example: ID="abc" makes TryParse write 0 into FSQLID,
                                    // replacing the -1 default; ID="42" gives 42.
                                    int.TryParse(aAttributeString, out FSQLID);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLName);
                                if (aAttributeString != null)
                                {
                                    FSQLName = aAttributeString;
                                }
                                aAttributeString = reader.GetAttribute(C_SQLClass);
                                if (aAttributeString != null)
                                {
                                    // Accepts a letter or a word, such as "C" or "Complex"; an
                                    // unrecognised value gives Invalid.
                                    FClassificationType = TClassification.ToClassificationType(aAttributeString);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLStatT);
                                if (aAttributeString != null)
                                {
                                    FStatementType = toStatementType(aAttributeString);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLLine);
                                if (aAttributeString != null)
                                {
                                    int.TryParse(aAttributeString, out FLine);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLCol);
                                if (aAttributeString != null)
                                {
                                    int.TryParse(aAttributeString, out FCol);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLSQLLength);
                                if (aAttributeString != null)
                                {
                                    int.TryParse(aAttributeString, out FSQLLenght);
                                }
                                aAttributeString = reader.GetAttribute(C_SQLRunCost);
                                if (aAttributeString != null)
                                {
                                    // Only attempted when the attribute exists, so a missing
                                    // SQLRunCost keeps -1.
                                    FSQLRunCost = TCommon.TryParseDoubleWithConversion(aAttributeString);
                                }
                                aAttributeString = reader.GetAttribute(C_HasConversion);
                                // The check is case-sensitive, and an absent attribute leaves the
                                // flag at its earlier value.
                                if ((aAttributeString != null) && (aAttributeString == "True"))
                                {
                                    FHasConversion = true;
                                }
                                aAttributeString = reader.GetAttribute(C_UserComments);
                                if (aAttributeString != null)
                                {
                                    FUserComments = aAttributeString;
                                }

                            }
                            else if (reader.Name == C_OriginalSQL)
                            {
                                // The OriginalSQL subtree string is parsed by the struct field
                                // itself. It reads SQLText and HighlightList only after seeing an
                                // OriginalSQL or ConvertedSQL element.
                                org_sql = TXMLOperator.readNodeTreeString(reader);
                                FOriginalSQL.FillDataFromXML(org_sql);
                            }
                            else if (reader.Name == C_ConvertedSQL)
                            {
                                conv_sql = TXMLOperator.readNodeTreeString(reader);
                                FConvertedSQL.FillDataFromXML(conv_sql);
                            }
                            else if (reader.Name == C_PARep)
                            {
                                pa_rep = TXMLOperator.readNodeTreeString(reader);
                                // A new object is built for each PARep element, so the last one
                                // read wins.
                                FPAReposInfo = new TPARepositoryInfo(pa_rep);
                            }
                            else if (reader.Name == C_ExplainPlan)
                            {
                                // Stores the node's value, as returned by readNodeValue, rather
                                // than its markup.
                                FPlanXML = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_DBMSXPlan)
                            {
                                // gotoNode is called with the Plan name before the subtree is
                                // read, so the stored string is taken from that point rather than
                                // from the DBMSXPlan element itself.
                                TXMLOperator.gotoNode(reader, C_Plan);
                                FDBMSXPlan = TXMLOperator.readNodeTreeString(reader);
                            }
                            else if (reader.Name == C_Conversion.Conversion)
                            {
                                // Each Conversion element is parsed independently from its own
                                // subtree string.
                                FConversions.Add(new TConversion(TXMLOperator.readNodeTreeString(reader)));
                            }
                            else if (reader.Name == C_Classification.Rule || reader.Name == C_Classification.SQLClassification)
                            {

                                string xmlTree = string.Empty;
                                // Created lazily so that both classification formats update one
                                // shared instance.
                                if (FClassification == null)
                                {
                                    FClassification = new TClassification();
                                }

                                if (reader.Name == C_Classification.Rule)
                                {
                                    // old implementation for backward compatibility
                                    xmlTree = TXMLOperator.readNodeTreeString(reader);
                                    // Older format: a temporary classification is parsed from the
                                    // Rule subtree only to get its RuleTitle. That title is the
                                    // stored RuleTitle element text when there is one; otherwise
                                    // it is derived from the temporary object's Invalid type.
                                    TClassification tClass = new TClassification(xmlTree);
                                    // The first space-separated word is taken as the type code;
                                    // for example, a title of "Complex SQL" gives "Complex", which
                                    // maps to Complex.
                                    string[] ch = tClass.RuleTitle.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                    if (ch.Length > 0)
                                    {
                                        FClassification.ClassificationType = TClassification.ToClassificationType(ch[0]);
                                    }
                                }
                                else if (reader.Name == C_Classification.SQLClassification)
                                {
                                    // The type is read from the element's attribute while the
                                    // reader is still on that element, before its subtree is
                                    // taken. It must also be set before FillDataFromXML, which
                                    // loads rules only for Problematic or Complex.
                                    FClassification.ClassificationType = TClassification.ToClassificationType(reader.GetAttribute(C_Classification.type));

                                    xmlTree = TXMLOperator.readNodeTreeString(reader);
                                }

                                // For the older format, xmlTree is the Rule subtree. It is parsed
                                // a second time, now with the type already set on the shared
                                // instance.
                                FClassification.FillDataFromXML(xmlTree);
                            }
                            else if (reader.Name == FSQLPos.TagSQLPos)
                            {
                                // The tag name comes from the TSQLPos instance, so this branch
                                // matches whatever TagSQLPos returns.
                                FSQLPos.FillDataFromXML(TXMLOperator.readNodeTreeString(reader));
                            }
                        }
                    } while (reader.Read());
                }
            }

        }

        /// <summary>
        /// Passes this object's own data to the static overload. OriginalSQL.SQLText is null when
        /// no OriginalSQL element was parsed.
        /// </summary>
        public List<THtmlPage> SQLInfoToXMLs(string pageFilenamePrefix)
        {
            return SQLInfoToXMLs(pageFilenamePrefix, FSQLID, Classification, Conversions, OriginalSQL.SQLText, PARepInfo);
        }

        /// <summary>
        /// Always returns three pages in a fixed order: Classification, Conversion and
        /// PARepository. Each is named by the prefix followed by the HtmlPageID enum name.
        /// embedLocalize lets a caller write its own label block; when it is null,
        /// EmbedLocalizableText is used.
        /// </summary>
        public static List<THtmlPage> SQLInfoToXMLs(string pageFilenamePrefix, int aSQLID, TClassification aClassification, List<TConversion> aConversion, string aSQLText, TPARepositoryInfo aPARepositoryInfo, Action<XmlWriter> embedLocalize = null)
        {
            embedLocalize = embedLocalize ?? EmbedLocalizableText;
            List<THtmlPage> htmlPages = new List<THtmlPage>();
            THtmlPage htmlPage = null;
            StringBuilder sb = null;

            sb = new StringBuilder();
            using (XmlWriter xw = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
            {
                xw.WriteStartDocument();

                // Writes SQL > SQLClassification (type attribute, TypeString, rule list, and the
                // description only when there are no rules), followed by the label block as the
                // last child of SQL.
                if (aClassification != null)
                {
                    xw.WriteStartElement(C_SQL);
                    xw.WriteAttributeString(C_SQLID, aSQLID.ToString());

                    xw.WriteStartElement(C_Classification.SQLClassification);
                    xw.WriteAttributeString(C_Classification.type, aClassification.ClassificationType.ToString());

                    xw.WriteStartElement("TypeString");
                    xw.WriteCData(TClassificationType_ToString.Text(aClassification.ClassificationType));
                    xw.WriteEndElement();

                    xw.WriteStartElement(C_Classification.SQLClassificationRules);
                    // Each rule becomes a Rule element holding its Name and description in CDATA,
                    // so markup in the text is not escaped.
                    foreach (TSCRule o in aClassification.Rules)
                    {
                        xw.WriteStartElement(C_Classification.Rule);
                        xw.WriteStartElement(C_Classification.Name);
                        xw.WriteCData(o.Name);
                        xw.WriteEndElement();

                        xw.WriteStartElement(C_Classification.RuleDesc);
                        xw.WriteCData(o.Description);
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                    }

                    xw.WriteEndElement();

                    // With no rules, RuleDesc is written instead. That property recomputes the
                    // text from the classification type each time it is read.
                    if (aClassification.Rules.Count < 1)
                    {
                        xw.WriteStartElement(C_Classification.ClassificationDesc);
                        xw.WriteCData(aClassification.RuleDesc);
                        xw.WriteEndElement();
                    }


                    // Closes SQLClassification so that the label block sits beside it under SQL
                    // rather than inside it.
                    xw.WriteEndElement();

                    embedLocalize(xw);

                    xw.WriteEndElement();
                }
                else
                {
                    // create a default tag as no classification data is available
                    xw.WriteStartElement(C_SQL);
                    // Without classification data, the ID attribute holds the not-available text
                    // instead of the numeric ID, and the type attribute is empty.
                    xw.WriteAttributeString(C_SQLID, Quest.Tuning.Common.C_HtmlCommon.C_NotAvailable);
                    xw.WriteStartElement(C_Classification.SQLClassification);
                    xw.WriteAttributeString(C_Classification.type, string.Empty);
                    xw.WriteStartElement(C_Classification.TypeString);
                    // The TypeString carries an rcSQL message in place of a classification name.
                    xw.WriteCData(rcSQL.ClickExplainPlanToGetTheSQLClassification);
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                    embedLocalize(xw);
                    xw.WriteEndElement();
                }

                xw.WriteEndDocument();
            }
            htmlPage = new THtmlPage(pageFilenamePrefix + ucHtmlSQLInfo.HtmlPageID.Classification.ToString());
            htmlPage.XmlDoc = sb.ToString();
            htmlPages.Add(htmlPage);

            // A fresh builder per page keeps each page a separate document.
            sb = new StringBuilder();
            // A null or empty list produces the bare "<NO_DATA />" string, which has no XML
            // declaration and no SQL element.
            if ((aConversion != null) && (aConversion.Count > 0))
            {
                using (XmlWriter xw = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
                {
                    xw.WriteStartDocument();

                    xw.WriteStartElement(C_SQL);
                    xw.WriteAttributeString(C_SQLID, aSQLID.ToString());

                    xw.WriteStartElement(C_Conversion.ConversionList);
                    foreach (TConversion caConv in aConversion)
                    {
                        string caTitle = "";
                        string caDesc = "";
                        caTitle = caConv.Title;
                        caDesc = caConv.Desc;

                        xw.WriteStartElement(C_Conversion.Conversion);
                        // The conversion type is written as its ToString text in an attribute,
                        // while the title and description go into CDATA children.
                        xw.WriteAttributeString(C_Conversion.ConversionType, caConv.Type.ToString());

                        xw.WriteStartElement(C_Conversion.Title);
                        xw.WriteCData(caTitle);
                        xw.WriteEndElement();

                        xw.WriteStartElement(C_Conversion.Desc);
                        xw.WriteCData(caDesc);
                        xw.WriteEndElement();

                        xw.WriteStartElement(C_Conversion.Data);
                        xw.WriteCData("sometimes SomeData");
                        xw.WriteEndElement();

                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();

                    xw.WriteStartElement(C_Conversion.OriginalSQL);
                    // The original SQL is converted to highlighted HTML and wrapped in CDATA, so
                    // its markup passes through unescaped.
                    xw.WriteCData(Quest.Tuning.Common.SQLHighlightUtils.HighlightSQLInHtml(aSQLText));
                    xw.WriteEndElement();

                    embedLocalize(xw);

                    xw.WriteEndElement();

                    xw.WriteEndDocument();
                }
            }
            else
            {
                // create a default tag as no data is available
                sb = new StringBuilder("<NO_DATA />");
            }
            htmlPage = new THtmlPage(pageFilenamePrefix + ucHtmlSQLInfo.HtmlPageID.Conversion.ToString());
            htmlPage.XmlDoc = sb.ToString();
            htmlPages.Add(htmlPage);

            sb = new StringBuilder();
            // Without repository info, the page is the same bare "<NO_DATA />" string used for
            // conversions.
            if (aPARepositoryInfo != null)
            {
                using (XmlWriter xw = XmlWriter.Create(sb, TXMLOperator.InterWriteSettings))
                {
                    xw.WriteStartDocument();

                    xw.WriteStartElement(C_SQL);
                    xw.WriteAttributeString(C_SQLID, aSQLID.ToString());

                    if (aPARepositoryInfo != null)
                    {
                        // The repository's original XML has its HTML encoding removed and is
                        // written raw, without escaping or checking, so it must already be
                        // well-formed or the page document will not be.
                        string xmlWithoutHtmlEncoding = TXMLOperator.RemoveHtmlEncode(aPARepositoryInfo.XML);
                        xw.WriteRaw(xmlWithoutHtmlEncoding);
                    }
                    else
                    {
                        xw.WriteStartElement(C_PARep);
                        xw.WriteEndElement();
                    }

                    embedLocalize(xw);

                    xw.WriteEndElement();

                    xw.WriteEndDocument();
                }
            }
            else
            {
                // create a default tag as no data is available
                sb = new StringBuilder("<NO_DATA />");
            }
            // The repository page is always added, even when it holds only NO_DATA, which keeps
            // the list at three entries.
            htmlPage = new THtmlPage(pageFilenamePrefix + ucHtmlSQLInfo.HtmlPageID.PARepository.ToString());
            htmlPage.XmlDoc = sb.ToString();
            htmlPages.Add(htmlPage);

            return htmlPages;
        }

        /// <summary>
        /// Writes an XSL_Text element whose children each carry one rcHTML resource string in
        /// CDATA. Callers write it inside the open SQL element so the labels travel with each
        /// page's data.
        /// </summary>
        public static void EmbedLocalizableText(XmlWriter xw)
        {
            xw.WriteStartElement("XSL_Text");

            WriteCDATA(xw, "XSL_SQLName", rcHTML.SQLName);
            WriteCDATA(xw, "XSL_NoSQL", rcHTML.NoSQL);
            WriteCDATA(xw, "XSL_SQL", rcHTML.SQL);
            WriteCDATA(xw, "XSL_ErrorMessage", rcHTML.ErrorMessage);
            WriteCDATA(xw, "XSL_ClassificationRules", rcHTML.ClassificationBrRules);
            WriteCDATA(xw, "XSL_ErrorDetails", rcHTML.ErrorDetails);
            WriteCDATA(xw, "XSL_ClassificationRulesDetails", rcHTML.ClassificationRulesDetails);
            WriteCDATA(xw, "XSL_Norulematched", rcHTML.NoRuleMatched);
            WriteCDATA(xw, "XSL_Conversion", rcHTML.Conversion);
            WriteCDATA(xw, "XSL_ConversionDetails", rcHTML.ConversionDetails);
            WriteCDATA(xw, "XSL_Noconversionapplied", rcHTML.NoConversionApplied);
            WriteCDATA(xw, "XSL_Doesnotsatisfyanyoftheconversionrules", rcHTML.DoesNotSatisfyAnyOfTheConversionRules);
            WriteCDATA(xw, "XSL_OriginalSQL", rcHTML.OriginalSQL);
            WriteCDATA(xw, "XSL_SQLScript", rcHTML.SQLScript);
            WriteCDATA(xw, "XSL_PAInformation", rcHTML.PAInformation);
            WriteCDATA(xw, "XSL_SQLDetails", rcHTML.SQLDetails);
            WriteCDATA(xw, "XSL_InstanceName", rcHTML.InstanceName);
            WriteCDATA(xw, "XSL_HostName", rcHTML.HostName);
            WriteCDATA(xw, "XSL_OSUserName", rcHTML.OSUserName);
            WriteCDATA(xw, "XSL_ProgramName", rcHTML.ProgramName);
            WriteCDATA(xw, "XSL_DoesnothaveanyPAInformation", rcHTML.DoesNotHaveAnyPAInformation);
            WriteCDATA(xw, "XSL_SQLClassification", rcHTML.SQLBrClassification);
            WriteCDATA(xw, "XSL_Unavailable", rcHTML.Unavailable);
            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one element holding a CDATA value; XmlWriter.WriteCData writes an empty CDATA
        /// block when the value is null.
        /// </summary>
        private static void WriteCDATA(XmlWriter xw, string tag, string value)
        {
            xw.WriteStartElement(tag);
            xw.WriteCData(value);
            xw.WriteEndElement();
        }
    }

    /// <summary>
    /// Parses the repository details of a statement and keeps the input string, which SQLInfoToXMLs
    /// embeds raw in the repository page.
    /// </summary>
    public class TPARepositoryInfo
    {
        private const string C_PAInstance = "InstanceName";
        private const string C_PAServer = "ServerName";
        private const string C_PAOSUser = "OSUserName";
        private const string C_PAProgram = "ProgramName";
        private const string C_PARowCount = "RowCount";
        private const string C_PAStatistic = "Statistic";
        private const string C_PADescending = "Descending";


        /// <summary>
        /// Set only by the string constructor; an object built with the parameterless constructor
        /// has a null XML.
        /// </summary>
        private string FOrgXML;
        private string FInstance;
        private string FServer;
        private string FOSUser;
        private string FProgram;
        private int FRowCount;
        private string FStatistic;
        private string FDescending;


        /// <summary>
        /// The input is stored before parsing so that XML returns exactly what was passed in.
        /// </summary>
        public TPARepositoryInfo(string aXML)
            : this()
        {
            FOrgXML = aXML;
            FillDataFromXML(aXML);
        }

        /// <summary>
        /// -1 marks a RowCount that was never read; string fields start empty rather than null.
        /// </summary>
        public TPARepositoryInfo()
        {
            FInstance = string.Empty;
            FServer = string.Empty;
            FOSUser = string.Empty;
            FProgram = string.Empty;
            FRowCount = -1;
            FStatistic = string.Empty;
            FDescending = string.Empty;
        }

        public string InstanceName
        {
            get { return FInstance; }
        }

        public string ServerName
        {
            get { return FServer; }
        }

        public string OSUserName
        {
            get { return FOSUser; }
        }

        public string ProgramName
        {
            get { return FProgram; }
        }

        public string XML
        {
            get { return FOrgXML; }
        }

        public int RowCount
        {
            get { return FRowCount; }
        }

        public string Statistic
        {
            get { return FStatistic; }
        }

        public string Descending
        {
            get { return FDescending; }
        }

        /// <summary>
        /// Matches element names at any depth, and a later element with the same name overwrites an
        /// earlier one.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    reader.MoveToContent();
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == C_PAInstance)
                            {
                                FInstance = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_PAServer)
                            {
                                FServer = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_PAOSUser)
                            {
                                FOSUser = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_PAProgram)
                            {
                                FProgram = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_PARowCount)
                            {

                                // A missing RowCount element keeps -1, while a non-numeric value
                                // becomes 0 through TryParse.
                                int.TryParse(TXMLOperator.readNodeValue(reader), out FRowCount);
                            }
                            else if (reader.Name == C_PAStatistic)
                            {
                                FStatistic = TXMLOperator.readNodeValue(reader);
                            }
                            else if (reader.Name == C_PADescending)
                            {
                                FDescending = TXMLOperator.readNodeValue(reader);
                            }
                        }
                    } while (reader.Read());
                }
            }
        }
    }

    /// <summary>
    /// Holds the SQL text and highlight list from an OriginalSQL or ConvertedSQL subtree. Its
    /// default value has both strings null.
    /// </summary>
    public struct TSQLText
    {
        private const string C_SQLText = "SQLText";
        private const string C_HighlightList = "HighlightList";
        private const string C_ConvertedSQL = "ConvertedSQL";
        private const string C_OriginalSQL = "OriginalSQL";

        private string FSQLText;
        private string FHighlightListXML;

        /// <summary>
        /// this() zero-initialises the struct's fields so that an instance method can be called
        /// from the constructor.
        /// </summary>
        public TSQLText(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }

        public string SQLText
        {
            get { return FSQLText; }
            set { FSQLText = value; }
        }

        public string HighlightListXML
        {
            get { return FHighlightListXML; }
        }

        /// <summary>
        /// Values are taken only after an element named ConvertedSQL or OriginalSQL has been seen,
        /// and the flag is never reset afterwards. For example, with OriginalSQL &gt; SQLText
        /// "select 1", the flag is set on the root and the text is then read.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    reader.MoveToContent();
                    // A SQLText or HighlightList element that comes before either wrapper element
                    // is ignored.
                    bool bSQLText = false;
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if ((reader.Name == C_ConvertedSQL) || (reader.Name == C_OriginalSQL))
                            {
                                bSQLText = true;
                            }
                            if (bSQLText)
                            {
                                if (reader.Name == C_SQLText)
                                {
                                    FSQLText = TXMLOperator.readNodeValue(reader);
                                }
                                else if (reader.Name == C_HighlightList)
                                {
                                    FHighlightListXML = TXMLOperator.readNodeValue(reader);
                                }
                            }
                        }
                    } while (reader.Read());
                }
            }
        }
    }

    /// <summary>
    /// Holds a classification type together with its rules and criteria. The title and description
    /// shown to users are derived from the type rather than stored.
    /// </summary>
    public class TClassification
    {
        /// <summary>
        /// Cache rewritten by every GetRuleTitle call.
        /// </summary>
        private string FRuleTitle;
        /// <summary>
        /// Set only when a RuleTitle element is read; it is otherwise null, and RuleTitle then
        /// falls back to the computed title.
        /// </summary>
        private string FStoredRuleTitle;
        /// <summary>
        /// Computed by GetRuleDesc, except for Invalid, where it holds what parsing stored.
        /// </summary>
        private string FRuleDesc;
        private TClassificationType FClassificationType;
        /// <summary>
        /// Replaced as a whole by the rules manager's list when that list is non-empty.
        /// </summary>
        private List<TSCRule> FRules;
        private List<TClassificationCriteria> FCriteriaCollection;

        public TClassification()
        {
            FRuleTitle = string.Empty;
            FRuleDesc = string.Empty;
            FCriteriaCollection = new List<TClassificationCriteria>();
            FRules = new List<TSCRule>();
            FClassificationType = TClassificationType.Invalid;

        }

        public TClassification(string aXML)
            : this()
        {
            FillDataFromXML(aXML);
        }

        public List<TClassificationCriteria> CriteriaCollection
        {
            get { return FCriteriaCollection; }
        }

        public List<TSCRule> Rules
        {
            get { return FRules; }
        }

        /// <summary>
        /// A stored title takes precedence over the computed one, so a RuleTitle element overrides
        /// the type-based text.
        /// </summary>
        public string RuleTitle
        {
            get
            {
                if (!string.IsNullOrEmpty(FStoredRuleTitle))
                {
                    return FStoredRuleTitle;
                }
                return GetRuleTitle();

            }
        }
        /// <summary>
        /// Recomputed on every read. For Invalid, GetRuleDesc leaves FRuleDesc untouched, so the
        /// parsed invalid message is returned.
        /// </summary>
        public string RuleDesc
        {
            get
            {
                return GetRuleDesc();
            }
        }

        /// <summary>
        /// Recomputes the title from the type on every call, so the cached title is overwritten;
        /// the property returns a RuleTitle read from an older element instead when one was read.
        /// Any other type yields an empty string.
        /// </summary>
        private string GetRuleTitle()
        {
            FRuleTitle = string.Empty;
            if (FClassificationType == TClassificationType.Problematic)
            {
                FRuleTitle = rcSQL_TempForReport.ttProblematic;
            }
            else if (FClassificationType == TClassificationType.Complex)
            {
                FRuleTitle = rcSQL_TempForReport.ttComplex;
            }
            else
                if (FClassificationType == TClassificationType.Simple)
                {
                    FRuleTitle = rcSQL_TempForReport.ttSimple;
                }
                else
                    if (FClassificationType == TClassificationType.Invalid)
                    {
                        FRuleTitle = rcSQL_TempForReport.ttNoPlan;
                    }
                    else
                        if (FClassificationType == TClassificationType.Unavailable)
                        {
                            FRuleTitle = rcSQL_TempForReport.ttUnavailable;
                        }
            return FRuleTitle;
        }

        /// <summary>
        /// For Problematic or Complex, each rule is formatted with RuleDescription and the results
        /// are joined by a blank line. Rules (A, a) and (B, b) give format(A, a), two newlines,
        /// then format(B, b); no rules give an empty string. A type matched by no branch also gives
        /// an empty string.
        /// </summary>
        private string GetRuleDesc()
        {
            if (FClassificationType != TClassificationType.Invalid)
            {
                FRuleDesc = string.Empty;
                if ((FClassificationType == TClassificationType.Problematic) ||
                    (FClassificationType == TClassificationType.Complex))
                {

                    // Only the first rule starts the text without the separator, so no blank line
                    // leads the result.
                    for (int i = 0; i <= FRules.Count - 1; i++)
                    {
                        if (string.IsNullOrEmpty(FRuleDesc))
                        {
                            FRuleDesc = string.Format(rcSQL_TempForReport.RuleDescription, FRules[i].Name, FRules[i].Description);
                        }
                        else
                        {
                            FRuleDesc = FRuleDesc + Environment.NewLine + Environment.NewLine + string.Format(rcSQL_TempForReport.RuleDescription, FRules[i].Name, FRules[i].Description);
                        }
                    }

                }
                else
                    if (FClassificationType == TClassificationType.Simple)
                    {
                        FRuleDesc = rcSQL_TempForReport.SIMPLE;
                    }
                    else
                        if (FClassificationType == TClassificationType.Unavailable)
                        {
                            FRuleDesc = rcSQL_TempForReport.Unavailable;
                        }
            }
            return FRuleDesc;
        }

        /// <summary>
        /// Remembers the root element's name and, when that element's end tag arrives, derives the
        /// title and description and returns. Rules are loaded only if ClassificationType is
        /// already Problematic or Complex. The string constructor leaves the type Invalid, so it
        /// takes the invalid-message path instead.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            string aElementName;
            string invalidMessage = string.Empty;
            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    reader.MoveToContent();
                    // If the root is an empty element, the reader reports no EndElement, so the
                    // final derivation step is skipped; the properties still compute on demand.
                    aElementName = reader.Name;
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == C_Classification.Criteria)
                            {
                                // Every Criteria element adds an entry, and the list is never
                                // cleared.
                                FCriteriaCollection.Add(new TClassificationCriteria(TXMLOperator.readNodeTreeString(reader)));
                            }
                            else
                                if (reader.Name == C_Classification.SQLClassificationRules)
                                {
                                    // only supported on complex or problematic
                                    if ((FClassificationType == TClassificationType.Problematic) ||
                                        (FClassificationType == TClassificationType.Complex))
                                    {
                                        TSCRulesManager LRulesMgr = new TSCRulesManager();
                                        LRulesMgr.LoadFromXml(TXMLOperator.readNodeTreeString(reader));
                                        // An empty result from the manager keeps the rules already
                                        // held.
                                        if (LRulesMgr.Rules.Count > 0)
                                        {
                                            FRules = LRulesMgr.Rules;
                                        }
                                    }
                                    else if (FClassificationType == TClassificationType.Invalid)
                                    {
                                        // For Invalid, the rules subtree is scanned only for an
                                        // InvalidErrMessage element. The message is held in a
                                        // local until the root's end tag.
                                        XmlReader subReader = reader.ReadSubtree();
                                        subReader.MoveToContent();

                                        do
                                        {
                                            if (subReader.Name.Equals(C_Classification.InvalidErrMessage))
                                            {
                                                invalidMessage = TXMLOperator.readNodeValue(subReader);
                                            }

                                        } while (subReader.Read());
                                    }
                                }
                                else
                                    if (reader.Name == C_Classification.RuleDesc)
                                    {
                                        // old implementation for backward compatibility
                                        FRuleDesc = TXMLOperator.readNodeValue(reader);
                                    }
                                    else
                                        if (reader.Name == C_Classification.RuleTitle)
                                        {
                                            // old implementation for backward compatibility
                                            FRuleTitle = TXMLOperator.readNodeValue(reader);
                                            // Copied so that RuleTitle keeps returning this text
                                            // after GetRuleTitle overwrites FRuleTitle.
                                            FStoredRuleTitle = FRuleTitle;
                                        }

                        }
                        else
                            if (reader.NodeType == XmlNodeType.EndElement)
                            {
                                if (reader.Name == aElementName)
                                {
                                    // GetRuleTitle refreshes FRuleTitle from the type, and
                                    // GetRuleDesc replaces FRuleDesc for any non-Invalid type, so
                                    // a RuleDesc element's text is overwritten here.
                                    GetRuleTitle();
                                    GetRuleDesc();
                                    if (FClassificationType == TClassificationType.Invalid)
                                    {
                                        // For Invalid, the description becomes the captured
                                        // message, which is empty when no InvalidErrMessage was
                                        // found.
                                        FRuleDesc = invalidMessage;
                                    }
                                    return;
                                }
                            }
                    } while (reader.Read());
                }
            }

        }

        /// <summary>
        /// The setter must be used before FillDataFromXML if rules are to be loaded for a
        /// Problematic or Complex type.
        /// </summary>
        public TClassificationType ClassificationType
        {
            get { return FClassificationType; }
            set { FClassificationType = value; }
        }

        /// <summary>
        /// Compares only the type and the rule count. Two Complex classifications with two
        /// different rules each count as the same, and a null argument gives false.
        /// </summary>
        public bool IsSameData(TClassification aCompared)
        {
            bool result = false;

            if (aCompared != null)
            {
                if (aCompared.ClassificationType == ClassificationType)
                {
                    if ((aCompared.Rules == null && Rules == null) ||
                        (aCompared.Rules != null && Rules != null && aCompared.Rules.Count == Rules.Count))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Letters and full words match without regard to case, except "Unavailable", which must
        /// match exactly; "UNAVAILABLE" gives Invalid. Null, empty and unknown values also give
        /// Invalid.
        /// </summary>
        public static TClassificationType ToClassificationType(string aType)
        {
            TClassificationType result = TClassificationType.Invalid;
            if (!string.IsNullOrEmpty(aType))
            {
                if ((aType.ToUpper()) == "N" || (aType.ToUpper() == "INVALID"))
                {
                    result = TClassificationType.Invalid;
                }
                else
                    if ((aType.ToUpper()) == "P" || (aType.ToUpper() == "PROBLEMATIC"))
                    {
                        result = TClassificationType.Problematic;
                    }
                    else
                        if ((aType.ToUpper()) == "C" || (aType.ToUpper() == "COMPLEX"))
                        {
                            result = TClassificationType.Complex;
                        }
                        else
                            if ((aType.ToUpper()) == "S" || (aType.ToUpper() == "SIMPLE"))
                            {
                                result = TClassificationType.Simple;
                            }
                            else
                                if (aType == "Unavailable")
                                {
                                    result = TClassificationType.Unavailable;
                                }

            }
            return result;
        }
    }

}
