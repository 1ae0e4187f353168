/*
 * Equality for name keys that defers to each object's own Equals and GetHashCode, with null
 * hashing to 0.
 */
using System;
using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
    internal class SetNameEquality : IEqualityComparer<Object>
    {
        public static SetNameEquality Instance = new SetNameEquality();

        bool IEqualityComparer<object>.Equals(object x, object y)
        {
            return object.Equals(x, y);
        }

        int IEqualityComparer<object>.GetHashCode(object obj)
        {
            if (obj == null)
            { return 0; }
            return obj.GetHashCode();
        }
    }
}
