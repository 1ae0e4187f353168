using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The start program: shows the main window, whose menu opens each screen of the library.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
