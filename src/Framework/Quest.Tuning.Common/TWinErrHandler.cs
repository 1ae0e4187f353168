using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.MessageBox;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Reports an error of the program to the debug log and, when asked, to the user.
    /// </summary>
    public static class TWinErrHandler
    {
        public static void SetErrorMessage(string aSource, string aMethod, string aDetail, string aMessage, bool aShow)
        {
            TLogMessage.SendError(LogCategory.Application, string.Join(" ", aSource, aMethod, aDetail, aMessage).Trim());
            if (aShow)
                ShowMessage.Error(aMessage);
        }
    }
}
