namespace Quest.Tuning.Common
{
    /// <summary>
    /// The database an execution plan view shows plans of.
    /// </summary>
    public enum TDatabaseType
    {
        Oracle
    }
}
