/*
 * Rule R004 stores an operation name and a size threshold in megabytes and converts them between
 * an editable HTML fragment, stored XML and display strings. It uses the same fields, actions and
 * XML layout as rule R003. Unlike R003, it starts with no operation, so both an operation and a
 * positive size must be chosen before IsValid is true. ChangeValue updates one field, recomputes
 * Modified and calls FireDescChangedEvent. GetValue returns the same fields and passes other
 * actions to the base class.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR004 : TSCRule
    {
        /// <summary>
        /// Empty means no operation has been chosen. ToHtml and DefaultName then show
        /// cSelectOperation, and IsValid is false.
        /// </summary>
        private String FOperation = "";
        /// <summary>
        /// A value of -1 means unset. The decimal type keeps fractional megabyte values such as
        /// 0.25.
        /// </summary>
        private decimal FSize = -1;

        public TSCR004() : base(TSCRuleTypes.R004, "")
        {
        }

        public TSCR004(string aXml)
            : base(TSCRuleTypes.R004, aXml)
        {
        }

        public override string ToHtml()
        {
            String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);
            string operation = FOperation == "" ? cSelectOperation : FOperation;
            return ConstructHTML(Template.Html, new object[] {
                HtmlLinkActions.SelectOperation, operation,
                HtmlLinkActions.SelectObjectSize, size,
                HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr});
        }

        public override string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(stringBuilder, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                WriteRuleNameNode(writer);
                // Elements go out in the order rule name, operation, size, DUAL flag.
                // LoadFromXml's switch matches the operation and size by name, not by position.
                TXMLOperator.WriteNode(writer, cOperation, FOperation, true);
                WriteSizeNode(writer, FSize.ToString(), cMB);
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
                                        // If the text does not parse, FSize becomes 0 rather than
                                        // -1. It then shows as a number instead of the
                                        // placeholder, and the rule is invalid.
                                        Decimal.TryParse(TXMLOperator.readNodeValue(reader), out FSize);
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
                        // With the starting values (empty operation, size -1) and DUAL excluded,
                        // this is false. Choosing either value makes it true.
                        Modified = FOperation != "" || FSize != -1 || !ExcludingDUAL;
                        FireDescChangedEvent(this);
                    }
                    break;
                case HtmlLinkActions.SelectObjectSize:
                    // Unboxing needs a boxed decimal. Any other boxed numeric type throws
                    // InvalidCastException.
                    FSize = (Decimal)aValue;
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
                case HtmlLinkActions.SelectObjectSize:
                    return FSize;
                default:
                    return base.GetValue(aAction);
            }
        }

        public override bool IsValid
        {
            // Example: an empty operation with size 10 is invalid, while a chosen operation with
            // size 10 is valid.
            get { return FOperation != "" && FSize > 0; }
        }

        public override string DefaultName
        {
            get
            {
                String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);
                // Both slots use placeholders here, so a fresh rule's name shows the select
                // prompts instead of blanks.
                string operation = FOperation == "" ? cSelectOperation : FOperation;
                return String.Format(Template.DefaultName, operation, size, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // FSize is formatted directly, so an unset size appears as -1.
                String size = DisplayFormat.ToDisplayFloatOptional(FSize);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR004_DESC_FORMAT"), FOperation, size);
            }
        }
    }
}
