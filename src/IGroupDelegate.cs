/*
 * Delegates for group controls: parameterless bool and void handlers, and group handlers, one of
 * which takes a ref result.
 */
namespace Quest.Tuning.Oracle.Common
{
    public delegate bool IGroupCtrlIsAllowEventHandler();
    public delegate void IGroupCtrlEnterEventHandler();
    public delegate bool IGroupIUDEventHandler(IGroup aGroup, ref object aReturnObject);
    public delegate void IGroupCtrlEventHandler(IGroup aGroup);
}
