/*
 * Declares an enum visible only inside its own assembly, whose only member has value zero.
 */
namespace Quest.Tuning.Oracle.Common
{
    internal enum Prop
    {
        ElementsPainter
    }
}
