/*
 * Holds an Oracle error-code string and a one-row query against DUAL.
 */
namespace Quest.Tuning.Oracle.Common
{
	public static class DBAccessUtilConst
	{
		public const string ORA01017 = "ORA-01017";
		public const string SELECT1FROMDUAL = "SELECT 1 FROM DUAL";
	}
}
