/*
 * Holds one classification rule whose setting is a whole number of rows for nested loop
 * cardinality, together with the inherited DUAL excluding flag. LoadFromXml picks the size out of
 * the rule's XML after shared nodes go to ReadCommonInfo, and ToXml writes it back with the row
 * unit next to the rule name and excluding flag. The size is read and set through the nested loop
 * cardinality link action. Its text forms in ToHtml, DefaultName and Description treat -1 as no
 * value chosen.
 */
using System.Text;
using Quest.Tuning.Common;
using System.Xml;
using System.IO;

namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// SQL will be Top ***SQLs with Nested Loop Cardinality larger than xxx Rows and excluding|Including DUAL .
    /// </summary>
    class TSCR008 : TSCRule
    {
        /// <summary>
        /// Minus one means no row count has been chosen; display code swaps in the select prompt
        /// and IsValid treats it as unusable.
        /// </summary>
        private int FSize = -1;

        public TSCR008()
            : base(TSCRuleTypes.R008, string.Empty)
        {
        }

        public TSCR008(string aXml)
            : base(TSCRuleTypes.R008, aXml)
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
                    // MoveToContent leaves the reader on the root element, so the body runs once
                    // before Read advances; continue jumps to that Read rather than skipping it.
                    do
                    {
                        // The base class handles nodes shared by all rules and returns true when
                        // it has used one.
                        if (ReadCommonInfo(xmlReader))
                            continue;

                        if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            switch (xmlReader.Name)
                            {
                                case cSize:
                                    // int.TryParse leaves zero on failure, which includes text
                                    // such as 1.5 or a number beyond the int range, and zero fails
                                    // IsValid.
                                    int.TryParse(TXMLOperator.readNodeValue(xmlReader), out FSize);
                                    break;
                            }
                        }

                    } while (xmlReader.Read());
                }
            }
        }

        public override string ToHtml()
        {
            string strFSize = (FSize == -1) ? cSelectSize : DisplayFormat.ToDisplay(FSize);

            return ConstructHTML(Template.Html, new object[]{HtmlLinkActions.NestedLoopCardinalitySize,
                                    strFSize, HtmlLinkActions.ExcludingDUAL, ExcIncDUALStr});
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
                WriteSizeNode(xWriter, FSize.ToString(), cRow);
                //write excluding node
                TXMLOperator.WriteNode(xWriter, cExcluding, ExcludingDUAL.ToString(), false);
                xWriter.WriteEndDocument();
                xWriter.Close();
            }
            return reStr.ToString();
        }

        public override void ChangeValue(HtmlLinkActions aAction, object aValue)
        {
            if (aAction == HtmlLinkActions.NestedLoopCardinalitySize)
            {
                // Only a boxed int unboxes here; a boxed long or decimal throws
                // InvalidCastException.
                FSize = (int)aValue;
                // For example, setting 1000 rows marks the rule modified even if DUAL is still
                // excluded, while -1 with DUAL excluded leaves it unmodified.
                Modified = ((FSize != -1) || (ExcludingDUAL != true));
                FireDescChangedEvent(this);
            }
        }
        public override object GetValue(HtmlLinkActions aAction)
        {
            if (aAction == HtmlLinkActions.NestedLoopCardinalitySize)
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
                // Only a positive row count passes, so both the unset -1 and a zero from a failed
                // parse make the rule invalid.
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
                string strFSize = (FSize == -1) ? cSelectSize : DisplayFormat.ToDisplay(FSize);

                return string.Format(Template.DefaultName,
                                             strFSize, ExcludingIncludingStr);
            }
        }

        public override string Description
        {
            get
            {
                // The resource string for this rule receives the displayed row count as its single
                // format argument.
                return string.Format(TSCRulesManager.GetStrFromResourceFile("TSCR008_DESC_FORMAT"),
                    DisplayFormat.ToDisplay(FSize));
            }
        }
        #endregion
    }
}
