/*
 * Treats two value lists as equal when they match at every position whose bind variable is in use,
 * so values of unused variables never cause a duplicate.
 */
using System.Collections.Generic;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    internal class SetValuesEquality : IEqualityComparer<object>
    {
        private List<CTRBindVar> FBV;

        public SetValuesEquality(List<CTRBindVar> bv)
        {
            FBV = bv;
        }


        bool IEqualityComparer<object>.Equals(object x, object y)
        {
            List<string> A = x as List<string>;
            List<string> B = y as List<string>;

            if (A != null && B != null)
            {
                for (int i = 0; i < FBV.Count; i++)
                {
                    if (FBV[i].InUse())
                    {
                        // Null and empty count as equal: with variable A in use and B unused,
                        // ["1","x"] and ["1",null] are equal.
                        if (!Equals(A[i] ?? string.Empty, B[i] ?? string.Empty))
                        { return false; }
                    }
                }
                return true;
            }
            else
            {
                // Anything other than two lists is equal only by reference.
                return A == B;
            }
        }

        int IEqualityComparer<object>.GetHashCode(object obj)
        {
            List<string> arg = obj as List<string>;

            if (arg != null)
            {
                List<string> HashSrc = new List<string>();
                for (int i = 0; i < FBV.Count; i++)
                {
                    if (FBV[i].InUse())
                    {
                        // The hash uses the same in-use positions and the same null-to-empty rule
                        // as Equals, so lists that compare equal also hash alike.
                        HashSrc.Add(arg[i] ?? string.Empty);
                    }
                }
                return HashSrc.ConcatElement(string.Empty).GetHashCode();
            }

            return 0;
        }
    }
}
