/*
 * Holds five public static string fields whose values match their own field names, used as HTML
 * file prefixes.
 */
using System.Collections.Generic;
using System.Collections;

namespace Quest.Tuning.Oracle.Common
{
	public static class HTMLFilePrefix
	{
		public static string Scanner = "Scanner";
		public static string Queue = "Queue";
		public static string SingleOptimizer = "SingleOptimizer";
		public static string UIA = "UIA";
        public static string AIM = "AIM";
	}
}
