/*
 * Delegate type that takes no arguments and returns nothing.
 */
namespace Quest.Tuning.Oracle.Common
{
    public delegate void InspGroupCtrlEventHandler();
}
