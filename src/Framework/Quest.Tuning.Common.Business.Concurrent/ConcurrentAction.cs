namespace Quest.Tuning.Common.Business.Concurrent
{
    /// <summary>
    /// What BaseUserControl.Concurrent does with a process of a set: add it, remove it, or test
    /// whether the set already runs one.
    /// </summary>
    public enum ConcurrentAction
    {
        Add,
        Remove,
        HitTest
    }
}
