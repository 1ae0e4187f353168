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
            // The classification rules: the stored ones, else the defaults.
            Quest.Tuning.Oracle.Common.TParaComm.Instance.DefaultClassification();
            Application.Run(new MainForm());
        }
    }
}
