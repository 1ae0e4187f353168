// Stand-in for Actipro's SyntaxEditor, built on System.Windows.Forms: a TextBox. Document holds the
// text and whether it takes several lines; DocumentTextChanged is raised after each change of
// the text.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public class DocumentModificationEventArgs : EventArgs
    {
        public DocumentModificationEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);

    /// <summary>The text an editor shows.</summary>
    public class Document
    {
        private readonly SyntaxEditor editor;

        internal Document(SyntaxEditor editor) { this.editor = editor; }

        public string Text
        {
            get => editor.Text;
            set => editor.Text = value ?? "";
        }

        /// <summary>False keeps the text on one line.</summary>
        public bool Multiline
        {
            get => editor.Multiline;
            set
            {
                editor.Multiline = value;
                editor.AcceptsReturn = value;
                if (!value) editor.Text = editor.Text.Replace("\r", " ").Replace("\n", " ");
            }
        }
    }

    public class SyntaxEditor : TextBox
    {
        public SyntaxEditor()
        {
            Document = new Document(this);
        }

        [Browsable(false)]
        public Document Document { get; }

        public event DocumentModificationEventHandler DocumentTextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            DocumentTextChanged?.Invoke(this, new DocumentModificationEventArgs(Document));
        }
    }
}
