using System;
using System.Windows.Forms;
using Quest.Tuning.Common.Business.Integration;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The start program: shows the main window, whose menu opens each screen of the library.
    /// Started with request files on its command line, it hands each to the integration's
    /// command-line processor once the window shows.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An exception in an event handler shows its message and the program goes on.
            Application.ThreadException += (s, e) => Quest.Tuning.MessageBox.ShowMessage.Error(e.Exception.Message);
            // A data folder chosen on the Data Directories page is applied at the next start, as
            // the page's load applies it; the settings are then read anew.
            using (ucPrefCommDataDir page = new ucPrefCommDataDir(null, null))
            {
                string error;
                page.LoadSetting(out error);
            }
            TParaComm.InitializeTParam();
            // The debug log writes from here on with the stored settings.
            TParaComm.Instance.SaveDebugValuesToWorkspace();
            // The classification rules: the stored ones, else the defaults.
            Quest.Tuning.Oracle.Common.TParaComm.Instance.DefaultClassification();
            // The help topic table the screens' F1 wiring reads.
            THelpFile.init();
            // An older install's settings, offered until a migration is done or declined (taken
            // without asking from the install this version was upgraded over).
            if (Quest.Tuning.Oracle.Common.TParaComm.Instance.AskMigrate)
                MainForm.MigrateSettings(null, true);
            MainForm form = new MainForm();
            // Integration requests: the command-line processor parses with TQPIProcessor, which
            // hands each request to the program's handler.
            TQPIProcessor.HookDelegate();
            TQPIProcessor.ProcessQAITRequest = new QAITRequestHandler(form).ProcessQAITRequest;
            form.Shown += (s, e) => TCmdLineProcessor.ProcessCmdLine(args);
            Application.Run(form);
        }
    }
}
