// Stand-in for Actipro's ActiproSoftware.ComponentModel: a three-state setting whose Default
// leaves the choice to the owner.
namespace ActiproSoftware.ComponentModel
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}
