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
            FEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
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

        /// <summary>The editor the text is typed in.</summary>
        public ActiproSoftware.SyntaxEditor.SyntaxEditor syeSQLText => (ActiproSoftware.SyntaxEditor.SyntaxEditor)FEditor;

        /// <summary>Raised after each change of the text.</summary>
        public event ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler DocumentTextChanged
        {
            add { syeSQLText.DocumentTextChanged += value; }
            remove { syeSQLText.DocumentTextChanged -= value; }
        }

        public bool Modified
        {
            get { return FEditor.Modified; }
            set { FEditor.Modified = value; }
        }

        public bool ReadOnly
        {
            get { return FEditor.ReadOnly; }
            set { FEditor.ReadOnly = value; }
        }

        // The editor's toolbar and menu entries that hand the text to other parts of the product;
        // this editor has neither, so the settings are kept only.
        public bool ShowToolBar { get; set; }
        public bool ShowOpenInSQLInspectorMenuItem { get; set; }
        public bool ShowOptimizeBatchMenuItem { get; set; }
        public bool ShowOptimizeGroupMenuItem { get; set; }
        public bool ShowOptimizeInQueueBtn { get; set; }
        public bool ShowOptimizeInSQLabBtn { get; set; }
        public bool ShowSavetoRepositoryBtn { get; set; }
    }
}
