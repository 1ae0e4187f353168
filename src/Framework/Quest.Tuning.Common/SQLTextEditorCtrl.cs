using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's SQL text editor: a multi-line editor of SQL text.
    /// </summary>
    public class SQLTextEditorCtrl : UserControl
    {
        public delegate void void_string(string aValue);

        private static string FOptimizeDefault = string.Empty;

        /// <summary>
        /// Raised when the user makes an optimize option the default from an editor.
        /// </summary>
        public static event void_string OnSetOptimizeDefault;

        /// <summary>
        /// Makes aOption the default of every editor and tells the subscribers.
        /// </summary>
        protected static void SetOptimizeDefault(string aOption)
        {
            FOptimizeDefault = aOption;
            void_string handler = OnSetOptimizeDefault;
            if (handler != null)
                handler(aOption);
        }

        protected readonly TextBox FEditor;

        public SQLTextEditorCtrl()
        {
            FEditor = new TextBox();
            FEditor.Multiline = true;
            FEditor.AcceptsReturn = true;
            FEditor.AcceptsTab = true;
            FEditor.ScrollBars = ScrollBars.Both;
            FEditor.WordWrap = false;
            FEditor.Dock = DockStyle.Fill;
            FEditor.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(FEditor);
        }

        /// <summary>
        /// The optimize option the editors start with.
        /// </summary>
        public static string OptimizeDefault
        {
            get { return FOptimizeDefault; }
            set { FOptimizeDefault = value; }
        }

        public string SQLText
        {
            get { return FEditor.Text; }
            set { FEditor.Text = value; }
        }

        public string SelectedText
        {
            get { return FEditor.SelectedText; }
        }
    }
}
