namespace Quest.Tuning.Common
{
    /// <summary>
    /// A command sent between screens together with the id of the control it comes from or goes
    /// to; TOracleCommonUtil.IsCommand and ExtractCommand look through it to the command.
    /// </summary>
    public class TCommandWithCallerID
    {
        public TCommandWithCallerID(object aActionCommand, object aCallerID)
        {
            ActionCommand = aActionCommand;
            CallerID = aCallerID;
        }

        public object ActionCommand { get; private set; }

        public object CallerID { get; private set; }
    }
}
