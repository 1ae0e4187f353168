/*
 * Declares classification rules, classification outcomes and condition item kinds as plain
 * sequential codes starting at 0.
 */
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    #region Enumerations
    /// <summary>
    /// NotAssigned is 0, and ProblematicTableNumber through NestedLoopWithUnavailbleSize take 1 to
    /// 9.
    /// </summary>
    public enum TClassificationRule
    {
        NotAssigned = 0,
        ProblematicTableNumber,
        FullTableScanWithRowExceed,
        FullTableScanWithSizeExceed,
        FullTableScanWithInitialExtentExceed,
        FullTableScanWithUnavailableSize,
        NestedLoopWithRowExceed,
        NestedLoopWithSizeExcceed,
        NestedLoopWithInitialExtentExceed,
        NestedLoopWithUnavailbleSize,
        ComplexTableNumber,
        FullTableScan,
        SimpleTableNumber,
        NoPlan
    }
    public enum TClassificationType
    {
        Problematic = 0,
        Complex,
        Simple,
        Invalid,
        Unavailable
    }

    /// <summary>
    /// Members 1 to 9 carry the same names and numbers as in TClassificationRule, so an integer
    /// cast between the two keeps them. Value 0, however, is Classification here and NotAssigned
    /// there.
    /// </summary>
    public enum TConditionItemType
    {
        Classification = 0,
        ProblematicTableNumber,
        FullTableScanWithRowExceed,
        FullTableScanWithSizeExceed,
        FullTableScanWithInitialExtentExceed,
        FullTableScanWithUnavailableSize,
        NestedLoopWithRowExceed,
        NestedLoopWithSizeExcceed,
        NestedLoopWithInitialExtentExceed,
        NestedLoopWithUnavailbleSize
    }
    #endregion
}
