namespace Quest.Tuning.Common
{
    /// <summary>
    /// A notification with no arguments and no result: a control calls it to let its host
    /// enable or disable the host's own controls after a change.
    /// </summary>
    public delegate void delegate_General();
}
