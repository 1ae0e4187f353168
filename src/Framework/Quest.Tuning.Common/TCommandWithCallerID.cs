namespace Quest.Tuning.Common
{
    /// <summary>
    /// A command sent from one panel to another: what to do and the ID of the panel it is for.
    /// </summary>
    public class TCommandWithCallerID
    {
        public TCommandWithCallerID(object aCommand, object aCallerID)
        {
            Command = aCommand;
            CallerID = aCallerID;
        }

        public object Command { get; private set; }

        public object CallerID { get; private set; }
    }
}
