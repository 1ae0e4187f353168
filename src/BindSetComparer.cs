/*
 * Orders bind sets by ascending ID, so in each collision group the set with the lowest ID comes
 * first.
 */
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    public sealed class BindSetComparer : IComparer<CTRBindSet>
    {
        public static BindSetComparer Instance = new BindSetComparer();

        public int Compare(CTRBindSet a, CTRBindSet b)
        {
            return a.ID - b.ID;
        }
    }
}
