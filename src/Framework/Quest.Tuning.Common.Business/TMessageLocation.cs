/*
 * Names the locations a message can be shown at; no values are set explicitly, so they are
 * numbered from zero in declared order.
 */
namespace Quest.Tuning.Common.Business
{
    /// <summary>
    /// Where a workflow message is shown.
    /// </summary>
    public enum TMessageLocation
    {
        mlMainForm,
        mlHomePage,
        AlwaysSendMessageToPopupWindow,
        AnalyzeImpact,
        Analyzer,
        IndexOptimization,
        InspectorPopupWindow,
        JobOptimize,
        OptimizationQueue,
        OptimizeSQL,
        ScannerPopUp,
        SharePlanPopupWindow
    }
}
