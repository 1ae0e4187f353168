/*
 * Four states for index modification checks: default, column, name and delete.
 */
namespace Quest.Tuning.Oracle.Common
{
    public enum IndexModifyStatusCheck
    {
        Default,
        Column,
        Name,
        Delete
    }
}
