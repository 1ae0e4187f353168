// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The tab control of DevExpress.XtraTab: XtraTabControl (a TabControl) with its XtraTabPages.
// SelectedTabPage may be set before the page is added (as the designer does); the page is chosen
// once it is added. SelectedPageChanging (which can cancel) and SelectedPageChanged are raised for
// every change of the chosen page, by the user or in code. Appearance and look-and-feel settings
// are kept as plain values and change nothing on screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { UseVisualStyleBackColor = true; }

        public XtraTabPage(string text) : this() { Text = text; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// Only stored: no tooltip is ever shown for the tab, while DevExpress shows this text over
        /// the page's tab header.
        /// </summary>
        public string Tooltip { get; set; } = "";

        /// <summary>False makes the page's controls unusable.</summary>
        public bool PageEnabled
        {
            get => Enabled;
            // This only disables the page's controls, and the tab can still be chosen here.
            // DevExpress keeps a page with PageEnabled false from being selected.
            set => Enabled = value;
        }

        /// <summary>The tab control that holds the page, or null.</summary>
        [Browsable(false)]
        public XtraTabControl TabControl => Parent as XtraTabControl;
    }

    /// <summary>The pages of an XtraTabControl, in tab order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, ICollection
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        private TabControl.TabPageCollection Pages => ((TabControl)owner).TabPages;

        public int Count => Pages.Count;

        public XtraTabPage this[int index] => (XtraTabPage)Pages[index];

        public XtraTabControl TabControl => owner;

        public XtraTabPage Add(string text)
        {
            var page = new XtraTabPage(text);
            Add(page);
            return page;
        }

        public void Add(XtraTabPage page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            Pages.Add(page);
            owner.OnPageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            if (pages == null) return;
            foreach (XtraTabPage page in pages) Add(page);
        }

        public void Insert(int index, XtraTabPage page)
        {
            if (page == null) throw new ArgumentNullException(nameof(page));
            Pages.Insert(index, page);
            owner.OnPageAdded(page);
        }

        public void Remove(XtraTabPage page) => Pages.Remove(page);

        public void RemoveAt(int index) => Pages.RemoveAt(index);

        public void Clear() => Pages.Clear();

        public bool Contains(XtraTabPage page) => Pages.Contains(page);

        public int IndexOf(XtraTabPage page) => Pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            for (int i = 0; i < Pages.Count; i++) yield return (XtraTabPage)Pages[i];
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < Pages.Count; i++) array.SetValue(Pages[i], index + i);
        }

        bool ICollection.IsSynchronized => false;

        object ICollection.SyncRoot => this;
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>Raised before another page is chosen; Cancel keeps the current page.</summary>
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }

        public bool Cancel { get; set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage pendingPage;
        private XtraTabPage shownPage;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public event TabPageChangingEventHandler SelectedPageChanging;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new XtraTabPageCollection TabPages { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearancePage { get; } = new AppearanceObject();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// Only stored: the tab headers are always drawn, while DevExpress hides them when this is
        /// False.
        /// </summary>
        public DefaultBoolean ShowTabHeader { get; set; } = DefaultBoolean.Default;

        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>The chosen page; a page not yet added is chosen when it is added.</summary>
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value == null) return;
                if (((TabControl)this).TabPages.Contains(value))
                {
                    pendingPage = null;
                    SelectKeepingFocus(() => SelectedTab = value);
                    CheckPageChanged();
                }
                else
                {
                    pendingPage = value;
                }
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set
            {
                SelectKeepingFocus(() => SelectedIndex = value);
                CheckPageChanged();
            }
        }

        /// <summary>Chooses a page in code; the focus stays where it is (Mono's TabControl takes it).</summary>
        private void SelectKeepingFocus(Action select)
        {
            Control focused = FindForm();
            while (focused is ContainerControl container && container.ActiveControl != null) focused = container.ActiveControl;
            bool keep = focused != null && focused != this && focused.Focused;
            select();
            if (keep && !focused.Focused && focused.CanFocus) focused.Focus();
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            if (ReferenceEquals(page, pendingPage)) SelectedTabPage = page;
        }

        private int initCount;

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (pendingPage != null && ((TabControl)this).TabPages.Contains(pendingPage)) SelectedTabPage = pendingPage;
            shownPage = SelectedTabPage;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (e.Cancel || SelectedPageChanging == null) return;
            var args = new TabPageChangingEventArgs(shownPage, e.TabPage as XtraTabPage);
            SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckPageChanged();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            CheckPageChanged();
        }

        /// <summary>Raises SelectedPageChanged when the chosen page differs from the one last reported.</summary>
        private void CheckPageChanged()
        {
            if (initCount > 0) return;
            XtraTabPage page = SelectedTabPage;
            if (ReferenceEquals(page, shownPage)) return;
            XtraTabPage previous = shownPage;
            shownPage = page;
            OnSelectedPageChanged(new TabPageChangedEventArgs(previous, page));
        }

        protected virtual void OnSelectedPageChanged(TabPageChangedEventArgs e) => SelectedPageChanged?.Invoke(this, e);
    }
}
