/*
 * Bit flags where NoModified is bit 1, not None; SQLModified | ConnModified is 6.
 */
using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{    
    [FlagsAttribute]
    public enum TTablelistIndicator : uint
    {
        None = 0,
        NoModified = 1,
        SQLModified = 2,
        ConnModified = 4,
    }
}
