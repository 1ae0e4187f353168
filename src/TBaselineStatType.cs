/*
 * Two codes; StatisticsInformation is 0 and so the default.
 */
namespace Quest.Tuning.Oracle.Common
{
    public enum TBaselineStatType
    {
        StatisticsInformation = 0,
        BaselineInformation
    }
}
