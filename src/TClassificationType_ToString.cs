namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The display text of a SQL classification, as the rule list and the SQL reports show it.
    /// </summary>
    public static class TClassificationType_ToString
    {
        /// <summary>
        /// Every TClassificationType has its text; a value outside the enum gives an empty string.
        /// </summary>
        public static string Text(TClassificationType aType)
        {
            string ret = string.Empty;

            switch (aType)
            {
                case TClassificationType.Problematic: ret = rcSQL.TClassificationType_Problematic; break;
                case TClassificationType.Complex: ret = rcSQL.TClassificationType_Complex; break;
                case TClassificationType.Simple: ret = rcSQL.TClassificationType_Simple; break;
                case TClassificationType.Invalid: ret = rcSQL.TClassificationType_Invalid; break;
                case TClassificationType.Unavailable: ret = rcSQL.TClassificationType_Unavailable; break;
            }

            return ret;
        }
    }
}
