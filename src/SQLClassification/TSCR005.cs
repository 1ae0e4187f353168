/*
 * Rule R005 pairs an operation name with a cardinality threshold counted in rows, held as an int.
 * It converts them between an editable HTML fragment, stored XML and display strings. ChangeValue
 * and GetValue share FOperation and FSize through the SelectOperation and SelectCardinalitySize
 * actions. Each accepted edit recomputes Modified and calls FireDescChangedEvent. ToXml writes the
 * size through WriteSizeNode with the cRow unit, and LoadFromXml reads the cSize element back with
 * Int32.TryParse. The operation starts as TABLE ACCESS FULL, so a positive row count alone makes
 * the rule valid.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR005 : TSCRule
    {
        private String FOperation = "TABLE ACCESS FULL";
        /// <summary>
        /// A value of -1 means no row count has been chosen. ToHtml and DefaultName show
        /// cSelectSize for it.
        /// </summary>
        private int FSize = -1;

        public TSCR005()
            : base(TSCRuleTypes.R005, "")
        {
        }

        public TSCR005(string aXml)
            : base(TSCRuleTypes.R005, aXml)
        {
        }

        public override string ToHtml()
        {
            // Whole row counts use ToDisplay, not the optional-float formatter used for the
            // megabyte rules.
            String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplay(FSize);
            String operation = FOperation == "" ? cSelectOperation : FOperation;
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
                // The size is written as text with the cRow unit, so an unset threshold is stored
                // as -1.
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
                                        // Text that is not a whole number, such as 2.5, makes
                                        // TryParse set FSize to 0. That value is invalid and shows
                                        // as a number rather than the placeholder.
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
                    // A non-string value, null included, is ignored, and nothing else changes.
                    if (aValue is string)
                    {
                        FOperation = (String)aValue;
                        Modified = FOperation != "" || FSize != -1 || !ExcludingDUAL;
                        FireDescChangedEvent(this);
                    }
                    break;
                case HtmlLinkActions.SelectCardinalitySize:
                    // Unboxing needs a boxed int, so a boxed long or decimal throws
                    // InvalidCastException. Modified is false only with an empty operation, a size
                    // of -1 and DUAL excluded.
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
            // Example: TABLE ACCESS FULL with 1000 rows is valid, but 0 or -1 rows is not.
            get { return FOperation != "" && FSize > 0; }
        }

        public override string DefaultName
        {
            get
            {
                String size = FSize == -1 ? cSelectSize : DisplayFormat.ToDisplay(FSize);
                // The operation is passed as is, so an empty one leaves its slot in the name
                // blank.
                return String.Format(Template.DefaultName, FOperation, size, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // There is no placeholder here, so an unset size reads as -1.
                String size = DisplayFormat.ToDisplay(FSize);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR005_DESC_FORMAT"), FOperation, size);
            }
        }
    }
}
