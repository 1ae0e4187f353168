/*
 * Rule R003 pairs an operation name with a size threshold in megabytes, held as a decimal so
 * fractional sizes are kept. It converts them between an editable HTML fragment, stored XML and
 * display strings. ChangeValue and GetValue share FOperation and FSize through SelectOperation and
 * SelectObjectSize. Each accepted edit recomputes Modified and calls FireDescChangedEvent. ToXml
 * writes the size through WriteSizeNode with the cMB unit, and LoadFromXml reads it back from the
 * cSize element with Decimal.TryParse.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR003 : TSCRule
    {
        /// <summary>
        /// Starts as TABLE ACCESS FULL, so only a positive size is needed for IsValid.
        /// </summary>
        private String FOperation = "TABLE ACCESS FULL";
        /// <summary>
        /// A value of -1 marks an unset size. ToHtml and DefaultName show cSelectSize for it, and
        /// IsValid rejects it because it needs a size above 0.
        /// </summary>
        private decimal FSize = -1;

        public TSCR003()
            : base(TSCRuleTypes.R003, "")
        {
        }

        public TSCR003(string aXml)
            : base(TSCRuleTypes.R003, aXml)
        {
        }

        public override string ToHtml()
        {
            String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);
            String operation = FOperation == "" ? cSelectOperation : FOperation;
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
                TXMLOperator.WriteNode(writer, cOperation, FOperation, true);
                // FSize.ToString here and Decimal.TryParse in LoadFromXml both use the current
                // culture. So a value such as 1.5 round-trips under the same culture settings, and
                // an unset size is written as -1.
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
                                        // If the text does not parse, TryParse sets FSize to 0,
                                        // not -1. The HTML then shows a formatted 0 instead of the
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
                    // A non-string value, null included, is ignored: the field, Modified and the
                    // event are all left untouched.
                    if (aValue is string)
                    {
                        FOperation = (String)aValue;
                        // Modified is false only when the operation is empty, the size is -1 and
                        // DUAL is excluded.
                        Modified = FOperation != "" || FSize != -1 || !ExcludingDUAL;
                        FireDescChangedEvent(this);
                    }
                    break;
                case HtmlLinkActions.SelectObjectSize:
                    // Unboxing needs a boxed decimal. A boxed int or double throws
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
            // Example: TABLE ACCESS FULL with 0.5 MB is valid, but a size of 0 or -1 is not.
            get { return FOperation != "" && FSize > 0; }
        }

        public override string DefaultName
        {
            get
            {
                String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);
                return String.Format(Template.DefaultName, FOperation, size, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // There is no placeholder check here, so an unset size is formatted as -1.
                String size = DisplayFormat.ToDisplayFloatOptional(FSize);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR003_DESC_FORMAT"), FOperation, size);
            }
        }
    }
}
