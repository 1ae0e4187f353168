/*
 * Rule R001 holds one threshold, a count of object references, and converts it between an editable
 * HTML fragment built from its template, an XML element for storage, and display strings for its
 * name and description. ChangeValue stores edits sent with SelectObjCount, sets Modified and calls
 * FireDescChangedEvent. GetValue reads the same field back and passes any other action to the base
 * class. ToXml and LoadFromXml carry the count under the cCount element, and ToXml also writes the
 * DUAL flag.
 */
using System;
using System.Text;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    class TSCR001 : TSCRule
    {
        /// <summary>
        /// Threshold count, 0 until it is set or loaded. ToHtml and DefaultName show the
        /// cSelectCount placeholder while it is 0, and IsValid needs it to be above 0.
        /// </summary>
        private int FCount;

        public TSCR001()
            : base(TSCRuleTypes.R001, "")
        {
        }

        public TSCR001(string aXml)
            : base(TSCRuleTypes.R001, aXml)
        {
        }

        public override void ChangeValue(HtmlLinkActions aAction, object aValue)
        {
            if (aAction == HtmlLinkActions.SelectObjCount)
            {
                // The unboxing cast needs aValue to be a boxed int, or it throws
                // InvalidCastException. Modified is then true when DUAL is not excluded or the
                // count is zero or more.
                FCount = (int)aValue;
                Modified = !ExcludingDUAL || FCount >= 0;
                FireDescChangedEvent(this);
            }
        }

        public override object GetValue(HtmlLinkActions aAction)
        {
            if (aAction == HtmlLinkActions.SelectObjCount)
            {
                return FCount;
            }
            else
            {
                return base.GetValue(aAction);
            }
        }

        public override string ToHtml()
        {
            // ToHtml tests FCount > 0, but DefaultName tests FCount == 0. So a negative count such
            // as -3 shows the placeholder here but appears as a formatted number in the name.
            string count = FCount > 0 ? DisplayFormat.ToDisplay(FCount) : cSelectCount;

            return ConstructHTML(Template.Html, new object[] {
                HtmlLinkActions.SelectObjCount, count,
                HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr });
        }

        public override string ToXml()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The writer is closed before the builder is read, so all buffered output is in the
            // returned string.
            using (XmlWriter writer = XmlWriter.Create(stringBuilder, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                WriteRuleNameNode(writer);
                TXMLOperator.WriteNode(writer, cCount, FCount.ToString());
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
                        // Elements for which ReadCommonInfo returns true are skipped here. Other
                        // elements are matched by name, and unknown names are ignored.
                        if (!ReadCommonInfo(reader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                String name = reader.Name;

                                if (name == cCount)
                                {
                                    // If the text does not parse, TryParse sets FCount to 0. The
                                    // rule is then invalid, and no exception is thrown.
                                    Int32.TryParse(TXMLOperator.readNodeValue(reader), out FCount);
                                }
                            }
                        }

                    } while (reader.Read());
                }
            }
        }

        public override bool IsValid
        {
            get { return FCount > 0; }
        }

        public override string DefaultName
        {
            get
            {
                string count = FCount == 0 ? cSelectCount : DisplayFormat.ToDisplay(FCount);
                return String.Format(Template.DefaultName, count, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                string count = DisplayFormat.ToDisplay(FCount);
                return String.Format(TSCRulesManager.GetStrFromResourceFile("TSCR001_DESC_FORMAT"), count);
            }
        }
    }
}
