/*
 * Rule R002 pairs an operation name with a minimum count and moves both between an editable HTML
 * fragment, a stored XML element and display strings. ChangeValue and GetValue share the two
 * fields through SelectOperation and SelectOperCount. Each accepted edit recomputes Modified and
 * then calls FireDescChangedEvent. ToXml writes the rule name, count, operation and DUAL flag in
 * that order. LoadFromXml reads back the count and operation and leaves the other elements to
 * ReadCommonInfo. The operation starts as TABLE ACCESS FULL, so a new rule needs only a positive
 * count to become valid.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR002 : TSCRule
    {
        /// <summary>
        /// Minimum count, 0 until it is set. IsValid requires it to be above 0.
        /// </summary>
        private int FCount;
        /// <summary>
        /// Field initializers run before the base constructor. So a value set while the base
        /// constructor handles aXml is not reset by this default.
        /// </summary>
        private String FOperation = "TABLE ACCESS FULL";

        public TSCR002()
            : base(TSCRuleTypes.R002, "")
        {
        }

        public TSCR002(string aXml)
            : base(TSCRuleTypes.R002, aXml)
        {
        }

        public override string ToHtml()
        {
            string count = FCount > 0 ? DisplayFormat.ToDisplay(FCount) : cSelectCount;
            // An empty operation is replaced by the cSelectOperation placeholder, just as a count
            // of 0 or less is replaced by cSelectCount.
            string operation = FOperation == "" ? cSelectOperation : FOperation;
            return ConstructHTML(Template.Html, new object[] {
                HtmlLinkActions.SelectOperCount, count,
                HtmlLinkActions.SelectOperation, operation,
                HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr});
        }

        public override string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(stringBuilder, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                WriteRuleNameNode(writer);
                TXMLOperator.WriteNode(writer, cCount, FCount.ToString());
                TXMLOperator.WriteNode(writer, cOperation, FOperation, true);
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

                                // Fields are matched by element name. A missing element keeps the
                                // field's current value, while an unparsable count becomes 0
                                // through TryParse.
                                switch (name)
                                {
                                    case cOperation:
                                        FOperation = TXMLOperator.readNodeValue(reader);
                                        break;
                                    case cCount:
                                        Int32.TryParse(TXMLOperator.readNodeValue(reader), out FCount);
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
                    // The cast accepts only a string. Modified is true if DUAL is not excluded,
                    // the operation is non-empty or the count is non-zero. So while an operation
                    // is chosen it stays true.
                    FOperation = (String)aValue;
                    Modified = !ExcludingDUAL || FOperation != "" || FCount != 0;
                    FireDescChangedEvent(this);
                    break;
                case HtmlLinkActions.SelectOperCount:
                    // Unboxing needs a boxed Int32. Any other type throws InvalidCastException.
                    FCount = (Int32)aValue;
                    Modified = !ExcludingDUAL || FOperation != "" || FCount != 0;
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
                case HtmlLinkActions.SelectOperCount:
                    return FCount;
                default:
                    return base.GetValue(aAction);
            }
        }

        public override bool IsValid
        {
            // Example: a count of 5 with TABLE ACCESS FULL is valid, but a count of 5 with an
            // empty operation is not.
            get { return FCount > 0 && FOperation != ""; }
        }

        public override string DefaultName
        {
            get
            {
                string count = FCount == 0 ? cSelectCount : DisplayFormat.ToDisplay(FCount);
                // The arguments fill Template.DefaultName in the order operation, count, DUAL
                // text. The operation is passed as is, so an empty one leaves its slot blank.
                return String.Format(Template.DefaultName, FOperation, count, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // Unlike ToHtml, this uses no placeholder, so a count of 0 is shown as a formatted
                // 0.
                string count = DisplayFormat.ToDisplay(FCount);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR002_DESC_FORMAT"), count, FOperation);
            }
        }
    }
}
