// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Utils.Trimming: how text too long for its place is cut (kept, not drawn).
namespace DevExpress.Utils
{
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
}
