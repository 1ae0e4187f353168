using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// One SQL classification rule: a condition on a statement's execution plan which, when met,
    /// classifies the statement as Complex or Problematic. The base holds what every kind of rule
    /// has (ID, name, classification, enabled flag, whether DUAL is excluded) and its XML form;
    /// each TSCRnnn class adds its own values (a count, an operation, a size).
    ///
    /// A rule's XML is one element:
    /// <code>
    /// &lt;Rule RuleID="R002_1" Type="R002" Classification="Problematic" Enabled="True"&gt;
    ///   &lt;Name&gt;&lt;![CDATA[...]]&gt;&lt;/Name&gt;
    ///   ... the rule's own nodes: Count, Operation, &lt;Size Unit="MB"&gt; ...
    ///   &lt;Excluding&gt;&lt;![CDATA[True]]&gt;&lt;/Excluding&gt;
    /// &lt;/Rule&gt;
    /// </code>
    /// TSCRulesManager reads Type to pick the class, and the registry keeps each rule under its
    /// RuleID. A rule class needs a public constructor taking that XML (an empty string for a new
    /// rule); this base constructor loads it.
    /// </summary>
    public abstract class TSCRule
    {
        #region XML names

        /// <summary>
        /// The node names. They are const because the rule classes switch on them.
        /// </summary>
        protected const string cRule = ConstOraCommon.XML_Rule;
        protected const string cRuleID = ConstOraCommon.XML_RuleID;
        protected const string cType = ConstOraCommon.XML_Type;
        protected const string cClassification = ConstOraCommon.XML_Classification;
        protected const string cEnabled = ConstOraCommon.XML_Enabled;
        protected const string cName = ConstOraCommon.XML_Name;
        protected const string cCount = ConstOraCommon.XML_Count;
        protected const string cOperation = ConstOraCommon.XML_Operation;
        protected const string cSize = ConstOraCommon.XML_Size;
        protected const string cExcluding = ConstOraCommon.XML_Excluding;
        protected const string cUnit = ConstOraCommon.Unit;

        /// <summary>
        /// The units a Size node is written with: megabytes for the BYTES rules, rows for the
        /// CARDINALITY rules.
        /// </summary>
        protected const string cMB = ConstOraCommon.MB;
        protected const string cRow = ConstOraCommon.Row;

        #endregion

        #region HTML

        /// <summary>
        /// The link texts shown in place of a value that has not been chosen yet.
        /// </summary>
        protected const string cSelectCount = "(select count)";
        protected const string cSelectOperation = "(select operation)";
        protected const string cSelectSize = "(select size)";

        /// <summary>
        /// Every link's href is this prefix followed by the HtmlLinkActions name. The description
        /// browser takes the action as the text after the first underscore of the href, so the
        /// prefix holds exactly one underscore, at its end, and none may come before it.
        /// </summary>
        private const string cLinkPrefix = "SCRule_";

        #endregion

        /// <summary>
        /// Templates for rules not (yet) given a manager; every manager builds the same ones.
        /// </summary>
        private static TSCRulesManager FSharedTemplates;

        private readonly TSCRuleTypes FType;
        private string FID = string.Empty;
        private string FName = string.Empty;
        private TClassificationType FClassificationType = TClassificationType.Complex;
        private bool FEnabled = true;
        private bool FExcludingDUAL = true;
        private TSCRulesManager FRulesManager;

        /// <summary>
        /// The default name as it was when the name and the values were last in step: after the
        /// load, after each change of a value (once DescChanged has been handled) and at each
        /// change of the name. NameModified compares the name with it, so a value change that
        /// alters the default name does not by itself make the old name count as the user's own.
        /// </summary>
        private string FNameDefault;

        /// <summary>
        /// Loads aXml, when given, through the rule class's LoadFromXml. The rule classes'
        /// field initialisers have already run here, so their defaults (e.g. an unset size of -1)
        /// hold for whatever the XML leaves out.
        /// </summary>
        protected TSCRule(TSCRuleTypes aType, string aXml)
        {
            FType = aType;
            if (!string.IsNullOrEmpty(aXml))
            {
                LoadFromXml(aXml);
            }
            FNameDefault = DefaultName;
        }

        /// <summary>
        /// Raised after a value of the rule changed (through ChangeValue or ExcludingDUAL), so
        /// that its description, default name and validity can be shown again. The sender is the
        /// rule.
        /// </summary>
        public event EventHandler DescChanged;

        #region Properties

        public TSCRuleTypes Type
        {
            get { return FType; }
        }

        /// <summary>
        /// Unique within a rule set, "&lt;type&gt;_&lt;n&gt;" (e.g. "R003_2"); TSCRulesManager.Add
        /// assigns it. Empty for a rule that has not been added to a set.
        /// </summary>
        public string ID
        {
            get { return FID; }
            set { FID = value ?? string.Empty; }
        }

        /// <summary>
        /// The name shown in the rule list; empty until one is given. Setting it also records it
        /// as in step with the current values (see NameModified).
        /// </summary>
        public string Name
        {
            get { return FName; }
            set
            {
                FName = value ?? string.Empty;
                FNameDefault = DefaultName;
            }
        }

        /// <summary>
        /// True when the rule has a name of the user's own: one that is not the default name the
        /// rule had before its latest value change. An empty name is never modified, so it keeps
        /// following the default name.
        /// </summary>
        public bool NameModified
        {
            get
            {
                if (FName.Length == 0)
                {
                    return false;
                }
                return FName != (FNameDefault ?? DefaultName);
            }
        }

        /// <summary>
        /// What a statement that meets the rule is classified as: Complex (the default) or
        /// Problematic.
        /// </summary>
        public TClassificationType ClassificationType
        {
            get { return FClassificationType; }
            set { FClassificationType = value; }
        }

        /// <summary>
        /// Whether the rule takes part in classification; true for a new rule.
        /// </summary>
        public bool Enabled
        {
            get { return FEnabled; }
            set { FEnabled = value; }
        }

        /// <summary>
        /// Whether plan steps on SYS.DUAL are left out of the rule's check; true for a new rule.
        /// Changing it marks the rule modified and raises DescChanged.
        /// </summary>
        public bool ExcludingDUAL
        {
            get { return FExcludingDUAL; }
            set
            {
                if (FExcludingDUAL != value)
                {
                    FExcludingDUAL = value;
                    // Including DUAL is a departure from a new rule's state; going back to
                    // excluding does not undo other changes, so the flag is only ever raised here.
                    Modified = Modified || !value;
                    FireDescChangedEvent(this);
                }
            }
        }

        /// <summary>
        /// Whether any value differs from a new rule's, so that discarding the rule would lose
        /// something the user chose. Each rule class sets it when a value changes.
        /// </summary>
        public bool Modified { get; protected set; }

        /// <summary>
        /// The rule set the rule belongs to; TSCRulesManager.BuildRule sets it. The rule takes its
        /// template from it.
        /// </summary>
        public TSCRulesManager RulesManager
        {
            get { return FRulesManager; }
            set { FRulesManager = value; }
        }

        /// <summary>
        /// The texts of the rule's kind, from its manager, or from a shared manager while it has
        /// none.
        /// </summary>
        protected TSCRuleTemplate Template
        {
            get
            {
                TSCRulesManager manager = FRulesManager;
                if (manager == null)
                {
                    if (FSharedTemplates == null)
                    {
                        FSharedTemplates = new TSCRulesManager();
                    }
                    manager = FSharedTemplates;
                }
                return manager.GetTemplate(FType);
            }
        }

        /// <summary>
        /// The DUAL link text of the HTML: "Excluding" or "Including".
        /// </summary>
        protected string ExcIncDUALStr
        {
            get { return FExcludingDUAL ? rsOracleCommon.Excluding : rsOracleCommon.Including; }
        }

        /// <summary>
        /// The same word inside a name, where it stands mid-sentence: "excluding" or "including".
        /// </summary>
        protected string ExcludingIncludingStr
        {
            get { return ExcIncDUALStr.ToLower(CultureInfo.CurrentCulture); }
        }

        #endregion

        #region Abstract members

        /// <summary>
        /// True when every value the rule needs has been chosen, so that it can be added.
        /// </summary>
        public abstract bool IsValid { get; }

        /// <summary>
        /// The name made from the template and the rule's current values; a placeholder stands
        /// for a value not chosen yet.
        /// </summary>
        public abstract string DefaultName { get; }

        /// <summary>
        /// What the rule found, in a sentence, for reports on a classified statement: the
        /// TSCRnnn_DESC_FORMAT resource filled with the rule's values.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// The template's HTML with the rule's values as links; built with ConstructHTML.
        /// </summary>
        public abstract string ToHtml();

        /// <summary>
        /// The rule element (see the class summary); WriteRuleNameNode starts it.
        /// </summary>
        public abstract string ToXml();

        /// <summary>
        /// Reads the rule element: ReadCommonInfo takes the common parts, the class its own nodes.
        /// </summary>
        public abstract void LoadFromXml(string aXml);

        #endregion

        #region Values

        /// <summary>
        /// Sets the value that the link aAction stands for, from the choice the user made for it.
        /// The base handles ExcludingDUAL (a bool); each rule class handles its own values and
        /// ignores actions that it does not have.
        /// </summary>
        public virtual void ChangeValue(HtmlLinkActions aAction, object aValue)
        {
            if (aAction == HtmlLinkActions.ExcludingDUAL && aValue is bool)
            {
                ExcludingDUAL = (bool)aValue;
            }
        }

        /// <summary>
        /// The current value behind the link aAction: ExcludingDUAL (a bool) here, the rule's own
        /// values in the rule classes; null for an action the rule does not have.
        /// </summary>
        public virtual object GetValue(HtmlLinkActions aAction)
        {
            if (aAction == HtmlLinkActions.ExcludingDUAL)
            {
                return FExcludingDUAL;
            }
            return null;
        }

        /// <summary>
        /// Raises DescChanged with aSender, then records the name as in step with the new values:
        /// by then the handlers have either renamed the rule to its new default name or kept a
        /// name of the user's own.
        /// </summary>
        protected void FireDescChangedEvent(object aSender)
        {
            EventHandler handler = DescChanged;
            if (handler != null)
            {
                handler(aSender, EventArgs.Empty);
            }
            FNameDefault = DefaultName;
        }

        #endregion

        #region HTML and XML helpers

        /// <summary>
        /// Fills the template HTML aHtml: aLinks holds pairs of an HtmlLinkActions value and the
        /// text to show, and the n-th pair becomes the link that replaces {n}. The link text is
        /// HTML-encoded; the result is a whole page for the description browser.
        /// </summary>
        protected string ConstructHTML(string aHtml, object[] aLinks)
        {
            object[] links = new object[aLinks.Length / 2];
            for (int i = 0; i < links.Length; i++)
            {
                object action = aLinks[2 * i];
                string text = Convert.ToString(aLinks[2 * i + 1], CultureInfo.CurrentCulture);
                links[i] = string.Format("<a href=\"{0}{1}\">{2}</a>", cLinkPrefix, action, WebUtility.HtmlEncode(text));
            }

            StringBuilder html = new StringBuilder();
            html.Append("<html><body style=\"font-family: Tahoma, Arial, sans-serif; font-size: 8pt; margin: 4px;\">");
            html.Append(string.Format(aHtml ?? string.Empty, links));
            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Starts the rule element with its attributes and writes its Name node. The element is
        /// left open for the rule's own nodes; the rule's WriteEndDocument closes it.
        /// </summary>
        protected void WriteRuleNameNode(XmlWriter aWriter)
        {
            aWriter.WriteStartElement(cRule);
            aWriter.WriteAttributeString(cRuleID, FID);
            aWriter.WriteAttributeString(cType, FType.ToString());
            aWriter.WriteAttributeString(cClassification, FClassificationType.ToString());
            aWriter.WriteAttributeString(cEnabled, FEnabled.ToString());
            TXMLOperator.WriteNode(aWriter, cName, FName);
        }

        /// <summary>
        /// Writes &lt;Size Unit="aUnit"&gt;aValue&lt;/Size&gt;; the unit (cMB or cRow) tells what
        /// the number counts. Readers take the number only.
        /// </summary>
        protected void WriteSizeNode(XmlWriter aWriter, string aValue, string aUnit)
        {
            aWriter.WriteStartElement(cSize);
            aWriter.WriteAttributeString(cUnit, aUnit);
            aWriter.WriteString(aValue);
            aWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads the common part of the rule the reader is on, if it is one: the rule element
        /// itself (the element at depth 0, whatever its name: its ID, classification and enabled
        /// attributes; its Type is fixed by the class), the Name node or the Excluding node. True
        /// when the node was one of these. A node read with TXMLOperator.readNodeValue leaves the
        /// reader on its end tag, so the caller's next Read reaches the following node. Values
        /// that do not parse keep the rule's current ones.
        /// </summary>
        protected bool ReadCommonInfo(XmlReader aReader)
        {
            if (aReader.NodeType != XmlNodeType.Element)
            {
                return false;
            }

            if (aReader.Depth == 0)
            {
                string id = aReader.GetAttribute(cRuleID);
                if (id != null)
                {
                    FID = id;
                }

                string classification = aReader.GetAttribute(cClassification);
                TClassificationType classificationType;
                if (classification != null && Enum.TryParse(classification, true, out classificationType)
                    && Enum.IsDefined(typeof(TClassificationType), classificationType))
                {
                    FClassificationType = classificationType;
                }

                bool enabled;
                if (bool.TryParse(aReader.GetAttribute(cEnabled), out enabled))
                {
                    FEnabled = enabled;
                }
                return true;
            }

            switch (aReader.Name)
            {
                case cName:
                    FName = TXMLOperator.readNodeValue(aReader);
                    return true;
                case cExcluding:
                    bool excluding;
                    if (bool.TryParse(TXMLOperator.readNodeValue(aReader).Trim(), out excluding))
                    {
                        FExcludingDUAL = excluding;
                    }
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }
}
