// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// Menus of DevExpress.XtraBars: BarManager, BarItem/BarButtonItem, BarSubItem (a submenu) and PopupMenu. A PopupMenu is
// shown as a ContextMenuStrip built from its ItemLinks each time it opens; clicking a menu entry
// (or BarItem.PerformClick) raises the item's ItemClick and then the manager's ItemClick.
// BarManager.SetPopupContextMenu opens a popup menu on a right click of the control. Bars docked
// on a form are not shown: BarDockControl is an empty placeholder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Image settings of a bar item; Image is shown in the menu.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A command that menus show through links; ItemClick is raised when it is clicked.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class BarItem : Component
    {
        public BarItem() { }

        public BarItem(BarManager manager, string caption) : this()
        {
            Caption = caption;
            manager?.Items.Add(this);
        }

        public event ItemClickEventHandler ItemClick;

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Id { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;
        public BarItemPaintStyle PaintStyle { get; set; }
        public string Hint { get; set; } = "";
        public object Tag { get; set; }
        public string Description { get; set; } = "";

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

        /// <summary>The menu image; the same as ImageOptions.Image.</summary>
        public Image Glyph
        {
            get => ImageOptions.Image;
            set => ImageOptions.Image = value;
        }

        public int ImageIndex
        {
            get => ImageOptions.ImageIndex;
            set => ImageOptions.ImageIndex = value;
        }

        /// <summary>The shortcut shown beside the caption in menus.</summary>
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;

        /// <summary>The manager whose Items hold the item, or null.</summary>
        [Browsable(false)]
        public BarManager Manager { get; internal set; }

        /// <summary>Raises ItemClick as a click in a menu would.</summary>
        public void PerformClick() => PerformClick(null);

        public void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            var args = new ItemClickEventArgs(this, link);
            OnItemClick(args);
            Manager?.RaiseItemClick(args);
        }

        protected virtual void OnItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        public override string ToString() => Caption;
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }

        public bool Down { get; set; }
        public int GroupIndex { get; set; }
        public bool AllowAllUp { get; set; }
    }

    /// <summary>An item that holds links of its own (a submenu).</summary>
    public class BarCustomContainerItem : BarItem
    {
        public BarCustomContainerItem() { }

        public BarCustomContainerItem(BarManager manager, string caption) : base(manager, caption) { }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo => linksInfo ?? (linksInfo = new LinksInfo(ItemLinks));

        private LinksInfo linksInfo;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem item in items) ItemLinks.Add(item);
        }

        public void ClearLinks() => ItemLinks.Clear();
    }

    /// <summary>A submenu: its ItemLinks open from its entry.</summary>
    public class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }

        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { }
    }

    /// <summary>A key combination shown in menus beside an item's caption.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key) { Key = key; }

        public BarShortcut(Shortcut shortcut) : this((Keys)shortcut) { }

        public Keys Key { get; }

        public bool IsExist => Key != Keys.None;
    }

    /// <summary>An item as a menu shows it; BeginGroup puts a separator before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption => Item?.Caption ?? "";
    }

    /// <summary>The links of a menu, in menu order.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        public int Count => links.Count;

        public BarItemLink this[int index] => links[index];

        public BarItemLink Add(BarItem item) => Add(item, false);

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            var link = new BarItemLink(item, beginGroup);
            links.Add(link);
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(item, false);
            links.Insert(index, link);
            return link;
        }

        public void Remove(BarItemLink link) => links.Remove(link);

        public void RemoveAt(int index) => links.RemoveAt(index);

        public void Clear() => links.Clear();

        public bool Contains(BarItem item) => links.Exists(l => ReferenceEquals(l.Item, item));

        public IEnumerator<BarItemLink> GetEnumerator() => links.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A link as the designer writes it: the item and whether a separator comes first.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>The designer's list of links; what it adds goes straight into the menu's ItemLinks.</summary>
    public class LinksInfo : IEnumerable<LinkPersistInfo>
    {
        private readonly List<LinkPersistInfo> infos = new List<LinkPersistInfo>();
        private readonly BarItemLinkCollection links;

        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }

        public int Count => infos.Count;

        public void Add(LinkPersistInfo info)
        {
            if (info?.Item == null) return;
            infos.Add(info);
            links.Add(info.Item, info.BeginGroup);
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            if (infos == null) return;
            foreach (LinkPersistInfo info in infos) Add(info);
        }

        public IEnumerator<LinkPersistInfo> GetEnumerator() => infos.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The items a bar manager owns.</summary>
    public class BarItems : IEnumerable<BarItem>
    {
        private readonly BarManager manager;
        private readonly List<BarItem> items = new List<BarItem>();

        internal BarItems(BarManager manager) { this.manager = manager; }

        public int Count => items.Count;

        public BarItem this[int index] => items[index];

        public BarItem this[string name] => items.Find(i => i.Name == name);

        public void Add(BarItem item)
        {
            if (item == null || items.Contains(item)) return;
            items.Add(item);
            item.Manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem item in items) Add(item);
        }

        public void Remove(BarItem item)
        {
            if (items.Remove(item)) item.Manager = null;
        }

        public bool Contains(BarItem item) => items.Contains(item);

        public int IndexOf(BarItem item) => items.IndexOf(item);

        public IEnumerator<BarItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>An empty placeholder where the real manager docks its bars.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            TabStop = false;
            SetStyle(ControlStyles.Selectable, false);
            Size = Size.Empty;
            Visible = false;
        }

        public BarManager Manager { get; set; }

        protected override void SetVisibleCore(bool value)
        {
            // Nothing is docked here, so the placeholder is never shown and takes no room.
            base.SetVisibleCore(false);
        }
    }

    public class BarDockControls : IEnumerable<BarDockControl>
    {
        private readonly List<BarDockControl> controls = new List<BarDockControl>();
        private readonly BarManager manager;

        internal BarDockControls(BarManager manager) { this.manager = manager; }

        public int Count => controls.Count;

        public BarDockControl this[int index] => controls[index];

        public void Add(BarDockControl control)
        {
            if (control == null || controls.Contains(control)) return;
            controls.Add(control);
            if (control.Manager == null) control.Manager = manager;
        }

        public void Remove(BarDockControl control) => controls.Remove(control);

        public IEnumerator<BarDockControl> GetEnumerator() => controls.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Owns the bar items and opens popup menus on controls (SetPopupContextMenu).</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();

        public BarManager()
        {
            Items = new BarItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Raised after ItemClick of any of the manager's items.</summary>
        public event ItemClickEventHandler ItemClick;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItems Items { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarDockControls DockControls { get; }

        /// <summary>The control the manager belongs to.</summary>
        public Control Form { get; set; }

        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();

        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        /// <summary>A right click on the control opens the menu there; null removes it.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            if (contextMenus.ContainsKey(control))
            {
                contextMenus.Remove(control);
                control.MouseUp -= Control_MouseUp;
            }
            if (menu == null) return;
            contextMenus[control] = menu;
            if (menu.Manager == null) menu.Manager = this;
            control.MouseUp += Control_MouseUp;
        }

        public PopupMenu GetPopupContextMenu(Control control) =>
            control != null && contextMenus.TryGetValue(control, out PopupMenu menu) ? menu : null;

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || !(sender is Control control)) return;
            GetPopupContextMenu(control)?.ShowPopup(control.PointToScreen(e.Location));
        }

        /// <summary>
        /// Empty in this stub, so nothing is held back between BeginUpdate and EndUpdate, unlike
        /// DevExpress, where the manager is locked against visual updates until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }

        public void EndUpdate() { }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike the DevExpress manager, which
        /// defers its initialization work between the two calls.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in contextMenus.Keys) control.MouseUp -= Control_MouseUp;
                contextMenus.Clear();
            }
            base.Dispose(disposing);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
    }

    /// <summary>
    /// A context menu of bar item links, shown with ShowPopup at a screen point. BeforePopup (which
    /// can cancel) and Popup are raised before it shows, CloseUp after it closed.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu()
        {
            ItemLinks = new BarItemLinkCollection();
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public string Name { get; set; } = "";

        public BarManager Manager { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItemLinkCollection ItemLinks { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LinksInfo LinksPersistInfo { get; }

        public bool MenuCaption { get; set; }
        public string MenuCaptionText { get; set; } = "";

        /// <summary>True while the menu is open.</summary>
        public bool Visible => strip != null && strip.Visible;

        /// <summary>The menu strip of the last ShowPopup (null before), e.g. to click entries in tests.</summary>
        [Browsable(false)]
        public ContextMenuStrip MenuStrip => strip;

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item);

        public void AddItems(BarItem[] items)
        {
            if (items == null) return;
            foreach (BarItem item in items) ItemLinks.Add(item);
        }

        public void ClearLinks() => ItemLinks.Clear();

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (manager != null) Manager = manager;
            ShowPopup(screenPoint);
        }

        /// <summary>Opens the menu with its top left corner at the screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel) return;
            BuildStrip();
            Popup?.Invoke(this, EventArgs.Empty);
            if (strip.Items.Count > 0) strip.Show(screenPoint);
        }

        public void HidePopup() => strip?.Close();

        private void BuildStrip()
        {
            if (strip == null)
            {
                strip = new ContextMenuStrip();
                strip.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            }
            foreach (ToolStripItem old in strip.Items.Cast<ToolStripItem>().ToList()) old.Dispose();
            strip.Items.Clear();
            AddEntries(strip.Items, ItemLinks);
        }

        private static void AddEntries(ToolStripItemCollection entries, BarItemLinkCollection links)
        {
            foreach (BarItemLink link in links)
            {
                BarItem item = link.Item;
                if (item == null || !link.Visible || item.Visibility == BarItemVisibility.Never || item.Visibility == BarItemVisibility.OnlyInCustomizing)
                    continue;
                if (link.BeginGroup && entries.Count > 0) entries.Add(new ToolStripSeparator());
                var entry = new ToolStripMenuItem(item.Caption, item.Glyph) { Enabled = item.Enabled, Tag = link, ToolTipText = item.Hint, Name = item.Name };
                if (item.ItemShortcut.IsExist) entry.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(item.ItemShortcut.Key);
                if (item is BarCustomContainerItem container)
                {
                    AddEntries(entry.DropDownItems, container.ItemLinks);
                }
                else
                {
                    BarItemLink clicked = link;
                    entry.Click += (s, e) => clicked.Item.PerformClick(clicked);
                }
                entries.Add(entry);
            }
        }

        /// <summary>
        /// Empty here as well, unlike the DevExpress popup menu, which defers initialization
        /// between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
