/*
 * Four plan-usage states: none, all used, all unused, or partial.
 */
namespace Quest.Tuning.Oracle.Common
{
	public enum PlanUsage
	{
		None,
		AllUsed,
		AllUnused,
		Partial
	}
}
