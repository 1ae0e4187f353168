/*
 * Lists six actions, and None is zero, so a default value means no action.
 */
namespace Quest.Tuning.Oracle.Common
{
    public enum QAITAction
    {
        None,
        SingleIndex,
        Rewrite,
        AutoOptimize,
        GeneratePlans,
        ExplainPlan
    }
}
