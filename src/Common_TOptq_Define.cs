/*
 * Declares small code sets for UI actions, sort order, a three-state boolean, request results and
 * scannable object kinds, plus the ordered list of releases handled by migration.
 */
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    #region Enumerations
    public enum UIAction
    {
        None = 0,
        Add,
        Delete,
        Modify,
        Clear,
        Load
    }
    public enum TColumnOrder : int
    {
        None = 0,
        Asc = 1,
        Dsc = 2
    };
    /// <summary>
    /// None is 0 and the default, so an unset value is neither True nor False.
    /// </summary>
    public enum TTrueFalseNone
    {
        None = 0,
        True = 1,
        False = 2
    }

    public enum TLabSessionAndScenarioUIAction
    {
        None = 0,
        Add,
        Delete,
        Modify,
        Clear,
        Load,
        StopProcessRequest
    }
    public enum ReturnType
    {
        None = 0,
        Content,            
        Complete,           
        Wait,              
        Error,              
        Invalid             
    }
    /// <summary>
    /// Function is 0 and so the default; None is set apart at 99.
    /// </summary>
    public enum TScannableObjectTypes
    {
        Function,
        MaterializedView,
        Package,
        Procedure,
        Trigger,
        View,
        None = 99
    }
    /// <summary>
    /// Releases count up from QSOO700 at 0 to QSOO800 at 9. QSOO8161 also holds 9, so QSOO850
    /// continues at 10 and QSOO934 ends at 28. The default is QSOO700, not None at 99999. .NET does
    /// not define which of the two names ToString returns for 9.
    /// </summary>
    public enum TMigrationSupportedVersion
    {
        None = 99999,
        QSOO700 = 0,
        QSOO720,
        QSOO730,
        QSOO740,
        QSOO741,
        QSOO750,
        QSOO751,
        QSOO752,
        QSOO753,
        QSOO800,
        // The last of the releases whose data folders are kept per version (see
        // frmMigrationVersionSelector.PerformMigration); no release of its own, so it takes
        // QSOO800's place and the rule list stays indexed by the releases.
        QSOO8161 = QSOO800,
        QSOO850,
        QSOO860,
        QSOO870,
        QSOO871,
        QSOO880,
        QSOO881,
        QSOO890,
        QSOO891,
        QSOO900,
        QSOO910,
        QSOO920,
        QSOO921,
        QSOO922,
        QSOO923,
        QSOO930,
        QSOO931,
        QSOO932,
        QSOO933,
        QSOO934
    }
    #endregion
}
