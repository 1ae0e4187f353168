using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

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
            syeSQLText = new SyntaxEditor();
            FEditor = syeSQLText;
            FEditor.Dock = DockStyle.Fill;
            FEditor.ModifiedChanged += delegate { Modified = FEditor.Modified; };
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

        /// <summary>
        /// The editor the SQL text is in.
        /// </summary>
        public SyntaxEditor syeSQLText;

        /// <summary>Raised after each change of the text.</summary>
        public event DocumentModificationEventHandler DocumentTextChanged
        {
            add { syeSQLText.DocumentTextChanged += value; }
            remove { syeSQLText.DocumentTextChanged -= value; }
        }

        private bool FModified;

        /// <summary>
        /// True after the user changed the text; set false once the text is taken.
        /// </summary>
        public bool Modified
        {
            get { return FModified; }
            set
            {
                FModified = value;
                FEditor.Modified = value;
            }
        }

        public bool ReadOnly
        {
            get { return syeSQLText.Document.ReadOnly; }
            set { syeSQLText.Document.ReadOnly = value; }
        }

        // The editor here has no tool bar and no optimize or repository commands; the settings
        // are kept for the callers.
        public bool ShowToolBar { get; set; }
        public bool ShowOpenInSQLInspectorMenuItem { get; set; }
        public bool ShowOptimizeBatchMenuItem { get; set; }
        public bool ShowOptimizeGroupMenuItem { get; set; }
        public bool ShowOptimizeInQueueBtn { get; set; }
        public bool ShowOptimizeInSQLabBtn { get; set; }
        public bool ShowSavetoRepositoryBtn { get; set; }

        /// <summary>
        /// Gives the editor the common text menu: Copy and Select All, and, unless aReadOnly,
        /// Cut, Paste and Delete.
        /// </summary>
        public void AttachCommonPopup(bool aReadOnly)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            if (!aReadOnly)
                menu.Items.Add("Cut", null, delegate { FEditor.Cut(); });
            menu.Items.Add("Copy", null, delegate { FEditor.Copy(); });
            if (!aReadOnly)
            {
                menu.Items.Add("Paste", null, delegate { FEditor.Paste(); });
                menu.Items.Add("Delete", null, delegate { FEditor.SelectedText = string.Empty; });
            }
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Select All", null, delegate { FEditor.SelectAll(); });
            FEditor.ContextMenuStrip = menu;
        }
    }
}
