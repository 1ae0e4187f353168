// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// DevExpress.Utils.Menu.DXMenuItem and DXSubMenuItem: entries of the menus a control builds for
// itself (the grid's column and row menus); a submenu holds its entries in Items.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() : this("") { }

        public DXMenuItem(string caption) : this(caption, null) { }

        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption ?? "";
            if (click != null) Click += click;
        }

        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }

        public event EventHandler Click;

        /// <summary>Does what choosing the entry does.</summary>
        public void PerformClick()
        {
            if (Enabled) Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class DXMenuItemCollection : IEnumerable<DXMenuItem>
    {
        private readonly List<DXMenuItem> items = new List<DXMenuItem>();

        public int Count => items.Count;

        public DXMenuItem this[int index] => items[index];

        public void Add(DXMenuItem item) => items.Add(item);

        public void Remove(DXMenuItem item) => items.Remove(item);

        public void Clear() => items.Clear();

        public IEnumerator<DXMenuItem> GetEnumerator() => items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem() : this("") { }

        public DXSubMenuItem(string caption) : base(caption) { }

        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}
