/*
 * Three choices for filtering: by SQL handle, by SQL text, or none.
 */
namespace Quest.Tuning.Oracle.Common
{
    public enum FilterType
    {
        FilterWithSQLHandle,

        FitlerWithSQLText,

        NoFilter
    }
}
