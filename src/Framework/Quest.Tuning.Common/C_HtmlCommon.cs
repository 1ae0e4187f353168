namespace Quest.Tuning.Common
{
    /// <summary>
    /// Texts the HTML pages share.
    /// </summary>
    public static class C_HtmlCommon
    {
        /// <summary>
        /// Stands where a value is not known.
        /// </summary>
        public const string C_NotAvailable = "N/A";
    }
}
