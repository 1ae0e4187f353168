namespace Quest.Tuning.Oracle.Common.SQLClassification
{
    /// <summary>
    /// The fixed texts of one kind of classification rule (one TSCRuleTypes value): the line that
    /// describes the kind in the new-rule dialog, the format of a rule's default name, and the HTML
    /// sentence in which a rule shows its values as links. TSCRulesManager.Templates builds one per
    /// kind from SCResources; a rule reaches its own through TSCRule.Template.
    /// </summary>
    public class TSCRuleTemplate
    {
        /// <summary>
        /// An empty template of type Unknow, for serializers that need a parameterless
        /// constructor.
        /// </summary>
        public TSCRuleTemplate()
            : this(TSCRuleTypes.Unknow, string.Empty, string.Empty, string.Empty)
        {
        }

        public TSCRuleTemplate(TSCRuleTypes aType, string aDescription, string aDefaultName, string aHtml)
        {
            Type = aType;
            Description = aDescription;
            DefaultName = aDefaultName;
            Html = aHtml;
        }

        public TSCRuleTypes Type { get; set; }

        /// <summary>
        /// What the kind of rule checks, e.g. "Count the number of a specific operation".
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// A String.Format format for a rule's default name; each rule class fills the {n}
        /// placeholders with its values, the last one with "excluding"/"including" for DUAL.
        /// </summary>
        public string DefaultName { get; set; }

        /// <summary>
        /// A String.Format format of HTML text whose {n} placeholders become links: the n-th
        /// action/text pair a rule hands to TSCRule.ConstructHTML fills {n}.
        /// </summary>
        public string Html { get; set; }

        /// <summary>
        /// The description, which is what the template tree of the new-rule dialog shows for a
        /// template node.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
