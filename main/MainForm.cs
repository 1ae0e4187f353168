using System;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Main
{
    /// <summary>
    /// The main window: a menu whose items open each job's screen.
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            Text = "Oracle SQL Tuning";
            Width = 900;
            Height = 600;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            file.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));
            menu.Items.Add(file);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }
    }
}
