/*
 * Holds one classification rule whose setting is a decimal size in MB, alongside the DUAL
 * excluding flag it inherits. The size round-trips through XML: LoadFromXml reads the size element
 * and leaves shared nodes to ReadCommonInfo, while ToXml writes the rule name, the size with its
 * MB unit and the excluding flag. ChangeValue and GetValue expose the size to the HTML link action
 * for object size. ToHtml, DefaultName and Description turn it into text, with -1 standing for a
 * size not yet chosen.
 */
using System.Text;
using Quest.Tuning.Common;
using System.Xml;
using System.IO;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// SQL will be Top ***SQLs lower than xxx MB and excluding|Including DUAL.
    /// </summary>
    class TSCR007 : TSCRule
    {
        /// <summary>
        /// Minus one marks a size the user has not picked yet; ToHtml and DefaultName show the
        /// select prompt for it and IsValid rejects it.
        /// </summary>
        private decimal FSize = -1;

        public TSCR007()
            : base(TSCRuleTypes.R007, string.Empty)
        {
        }

        public TSCR007(string aXml)
            : base(TSCRuleTypes.R007, aXml)
        {
        }

        #region inherit methods

        public override void LoadFromXml(string aXml)
        {
            using (StringReader strReader = new StringReader(aXml))
            {
                using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(strReader))
                {
                    xmlReader.MoveToContent();
                    // A do-while is needed because MoveToContent already places the reader on the
                    // root, so that node is examined before the first Read; a continue inside the
                    // loop still runs the Read in the condition.
                    do
                    {
                        // Nodes common to every rule are consumed by the base class; only when it
                        // declines is the node checked for this rule's size element.
                        if (ReadCommonInfo(xmlReader))
                            continue;

                        if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            switch (xmlReader.Name)
                            {
                                case cSize:
                                    // When the text does not parse, TryParse sets FSize to zero
                                    // instead of keeping -1, so IsValid then reports false.
                                    decimal.TryParse(TXMLOperator.readNodeValue(xmlReader), out FSize);
                                    break;
                            }
                        }

                    } while (xmlReader.Read());
                }
            }
        }
        public override string ToHtml()
        {
            string strFSize = (FSize == -1) ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);

            return ConstructHTML(Template.Html,
                                 new object[] { HtmlLinkActions.SelectObjectSize, strFSize,
                                                HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr});
        }

        public override string ToXml()
        {
            StringBuilder reStr = new StringBuilder();
            using (XmlWriter xWriter = XmlWriter.Create(reStr,
                                                    TXMLOperator.InterWriteSettings))
            {
                xWriter.WriteStartDocument();
                //write rule name node
                WriteRuleNameNode(xWriter);
                //write size node
                WriteSizeNode(xWriter, FSize.ToString(), cMB);
                //write excluding node
                TXMLOperator.WriteNode(xWriter, cExcluding, ExcludingDUAL.ToString(), false);
                xWriter.WriteEndDocument();
                xWriter.Close();
            }
            return reStr.ToString();
        }

        public override void ChangeValue(HtmlLinkActions aAction, object aValue)
        {
            if (aAction == HtmlLinkActions.SelectObjectSize)
            {
                // The value must be a boxed decimal; unboxing a boxed int or double here throws
                // InvalidCastException.
                FSize = (decimal)aValue;
                // The rule counts as modified once a size is set or DUAL is no longer excluded:
                // size 50 with ExcludingDUAL true gives true, while size -1 with ExcludingDUAL
                // true gives false.
                Modified = ((FSize != -1) || (ExcludingDUAL != true));
                FireDescChangedEvent(this);
            }
        }
        public override object GetValue(HtmlLinkActions aAction)
        {
            if (aAction == HtmlLinkActions.SelectObjectSize)
            {
                return FSize;
            }
            else
                return base.GetValue(aAction);
        }

        public override bool IsValid
        {
            get
            {
                // Both the -1 sentinel and a zero left by a failed parse are rejected, so only a
                // positive size makes the rule usable.
                if (FSize <= 0)
                    return false;
                else
                    return true;
            }
        }

        public override string DefaultName
        {
            get
            {
                string strFSize = (FSize == -1) ? cSelectSize : DisplayFormat.ToDisplayFloatOptional(FSize);

                return string.Format(Template.DefaultName,
                                         strFSize, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // The description comes from a resource keyed to this rule, with the formatted
                // size filling its placeholder.
                return string.Format(TSCRulesManager.GetStrFromResourceFile("TSCR007_DESC_FORMAT"),
                    DisplayFormat.ToDisplayFloatOptional(FSize));
            }
        }
        #endregion
    }
}
