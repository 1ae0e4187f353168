/*
 * Rule R006 stores an operation name and a cardinality threshold in rows and converts them between
 * an editable HTML fragment, stored XML and display strings. It uses the same actions and XML
 * layout as rule R005. It starts with no operation and a size of -1, so both must be chosen before
 * IsValid is true. Until then, ToHtml and DefaultName show the cSelectOperation and cSelectSize
 * placeholders. ChangeValue updates one field, recomputes Modified and calls FireDescChangedEvent,
 * and GetValue passes other actions to the base class.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR006 : TSCRule
    {
        /// <summary>
        /// Empty marks an operation that has not been chosen, and IsValid is false while it stays
        /// empty.
        /// </summary>
        private String FOperation = "";
        /// <summary>
        /// Row threshold. A value of -1 means unset, and only values above 0 pass IsValid.
        /// </summary>
        private int FSize = -1;

        public TSCR006()
            : base(TSCRuleTypes.R006, "")
        {
        }

        public TSCR006(string aXml)
            : base(TSCRuleTypes.R006, aXml)
        {
        }

        public override string ToHtml()
        {
            String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplay(FSize);
            string operation = FOperation == "" ? cSelectOperation : FOperation;
            return ConstructHTML(Template.Html, new object[] {
                HtmlLinkActions.SelectOperation, operation,
                HtmlLinkActions.SelectCardinalitySize, size,
                HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr});
        }

        public override string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(stringBuilder, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                WriteRuleNameNode(writer);
                TXMLOperator.WriteNode(writer, cOperation, FOperation, true);
                // The size is written as text with the cRow unit, so an unset rule stores -1.
                WriteSizeNode(writer, FSize.ToString(), cRow);
                TXMLOperator.WriteNode(writer, cExcluding, ExcludingDUAL.ToString());
                writer.WriteEndDocument();
                writer.Close();
            }
            return stringBuilder.ToString();
        }

        public override void LoadFromXml(string aXml)
        {
            using (System.IO.StringReader s1 = new System.IO.StringReader(aXml))
            {
                using (XmlReader reader = XmlReader.Create(s1))
                {
                    reader.MoveToContent();

                    do
                    {
                        if (!ReadCommonInfo(reader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                String name = reader.Name;

                                switch (name)
                                {
                                    case cOperation:
                                        FOperation = TXMLOperator.readNodeValue(reader);
                                        break;
                                    case cSize:
                                        // If the text does not parse, TryParse sets FSize to 0,
                                        // not back to -1, so the HTML shows 0 instead of the
                                        // placeholder.
                                        Int32.TryParse(TXMLOperator.readNodeValue(reader), out FSize);
                                        break;
                                }
                            }
                        }

                    } while (reader.Read());
                }
            }
        }

        public override void ChangeValue(HtmlLinkActions aAction, object aValue)
        {
            switch (aAction)
            {
                case HtmlLinkActions.SelectOperation:
                    // A non-string value, null included, is ignored, and Modified and the event
                    // are left untouched.
                    if (aValue is string)
                    {
                        FOperation = (String)aValue;
                        // This is false only in the starting state with DUAL excluded: an empty
                        // operation and a size of -1.
                        Modified = FOperation != "" || FSize != -1 || !ExcludingDUAL;
                        FireDescChangedEvent(this);
                    }
                    break;
                case HtmlLinkActions.SelectCardinalitySize:
                    // Unboxing needs a boxed int. Any other type throws InvalidCastException.
                    FSize = (int)aValue;
                    Modified = FOperation != "" || FSize != -1 || !ExcludingDUAL;
                    FireDescChangedEvent(this);
                    break;
            }
        }

        public override object GetValue(HtmlLinkActions aAction)
        {
            switch (aAction)
            {
                case HtmlLinkActions.SelectOperation:
                    return FOperation;
                case HtmlLinkActions.SelectCardinalitySize:
                    return FSize;
                default:
                    return base.GetValue(aAction);
            }
        }

        public override bool IsValid
        {
            // Example: a chosen operation with 1 row is valid, but an empty operation or 0 rows is
            // not.
            get { return FOperation != "" && FSize > 0; }
        }

        public override string DefaultName
        {
            get
            {
                String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplay(FSize);
                // Both slots fall back to placeholders, so a new rule's name never has a blank
                // operation.
                string operation = FOperation == "" ? cSelectOperation : FOperation;
                return String.Format(Template.DefaultName, operation, size, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // This formats FSize directly, so an unset size appears as -1.
                String size = DisplayFormat.ToDisplay(FSize);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR006_DESC_FORMAT"), FOperation, size);
            }
        }
    }
}
