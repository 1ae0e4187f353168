using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Common actions of the product's popup menus and buttons; here the file open dialog.
    /// </summary>
    public static partial class TCommonPopupActions
    {
        /// <summary>
        /// Asks for an existing file; the chosen path, or "" when the user cancelled.
        /// </summary>
        public static string ShowOpenFileDialog(string aTitle, string aFilter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = aTitle ?? string.Empty;
                dialog.Filter = aFilter ?? TFileActions.FilterAll;
                dialog.CheckFileExists = true;
                dialog.Multiselect = false;
                return dialog.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }
    }
}
