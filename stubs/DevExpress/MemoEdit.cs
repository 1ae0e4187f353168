// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// MemoEdit of DevExpress.XtraEditors: the TextEdit of TextEditors.cs shown over several lines,
// words wrapped; Properties.ScrollBars sets the box's scroll bars. MaskBox is the box itself.
// RepositoryItemMemoEdit: the settings of a multi-line text editor, also as a cell editor of a
// grid or tree list column (ColumnEdit), where the cell shows its value as text.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            Properties.PropertiesChanged += (s, e) => ScrollBars = Properties.ScrollBars;
        }

        /// <summary>The box the text is typed in.</summary>
        [Browsable(false)]
        public TextBox MaskBox => this;

        public bool UseOptimizedRendering { get; set; }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) Properties.RaiseKeyDown(this, e);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get => scrollBars;
            set { if (scrollBars != value) { scrollBars = value; OnPropertiesChanged(); } }
        }

        public bool WordWrap { get; set; } = true;
    }
}
