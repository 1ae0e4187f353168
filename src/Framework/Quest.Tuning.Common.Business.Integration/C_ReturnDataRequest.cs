namespace Quest.Tuning.Common.Business.Integration
{
    /// <summary>
    /// Element names of the data a module hands back for a request (the load-test hand-off reads
    /// the profile string and context XML up to the end of the status element).
    /// </summary>
    public static class C_ReturnDataRequest
    {
        public const string Status = "Status";
        public const string ProfileString = "ProfileString";
        public const string ContextXML = "ContextXML";
    }
}
