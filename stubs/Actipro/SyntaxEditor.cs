// Stand-in for Actipro's SyntaxEditor, built on a multi-line TextBox: the document (its text,
// read-only state and whether it takes several lines), the selected view (select all, the
// selected text, copy to the clipboard) as the callers use them; DocumentTextChanged is raised
// after each change of the text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    public class DocumentModificationEventArgs : EventArgs
    {
        public DocumentModificationEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);

    public class SyntaxEditor : TextBox
    {
        public SyntaxEditor()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            Font = new Font(FontFamily.GenericMonospace, 9f);
            Document = new Document(this);
            SelectedView = new EditorView(this);
        }

        public Document Document { get; }

        /// <summary>The view the user works in; this editor has one.</summary>
        public EditorView SelectedView { get; }

        public event DocumentModificationEventHandler DocumentTextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            DocumentTextChanged?.Invoke(this, new DocumentModificationEventArgs(Document));
        }
    }

    /// <summary>The text an editor shows.</summary>
    public class Document
    {
        private readonly SyntaxEditor FOwner;

        internal Document(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
        }

        /// <summary>True keeps the user from changing the text.</summary>
        public bool ReadOnly
        {
            get { return FOwner.ReadOnly; }
            set { FOwner.ReadOnly = value; }
        }

        public string Text
        {
            get { return FOwner.Text; }
            set { FOwner.Text = value ?? ""; }
        }

        /// <summary>False keeps the text on one line.</summary>
        public bool Multiline
        {
            get { return FOwner.Multiline; }
            set
            {
                FOwner.Multiline = value;
                FOwner.AcceptsReturn = value;
                if (!value) FOwner.Text = FOwner.Text.Replace("\r", " ").Replace("\n", " ");
            }
        }
    }

    /// <summary>A view of an editor's document: its selection.</summary>
    public class EditorView
    {
        private readonly SyntaxEditor FOwner;

        internal EditorView(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
            Selection = new Selection(aOwner);
        }

        public Selection Selection { get; }

        public string SelectedText
        {
            get { return FOwner.SelectedText; }
        }

        /// <summary>Puts the selected text on the clipboard.</summary>
        public void CopyToClipboard()
        {
            FOwner.Copy();
        }
    }

    public class Selection
    {
        private readonly SyntaxEditor FOwner;

        internal Selection(SyntaxEditor aOwner)
        {
            FOwner = aOwner;
        }

        public void SelectAll()
        {
            FOwner.SelectAll();
        }
    }
}
