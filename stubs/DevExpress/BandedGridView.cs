// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// The banded grid views of DevExpress.XtraGrid: BandedGridView and AdvBandedGridView are GridViews
// whose columns are gathered under GridBands. The grid shows the bands' columns flat, band after
// band, in the order of the bands' VisibleIndex; a band's Visible false hides its columns. The
// band headers themselves are not drawn. Everything else (rows, focus, cell values, events) is
// the GridView's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band's settings for the user (kept, not applied).</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class OptionsBand
    {
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowPress { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowCaption { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    /// <summary>The columns a band holds.</summary>
    public class GridBandColumnCollection : IEnumerable<BandedGridColumn>
    {
        private readonly List<BandedGridColumn> columns = new List<BandedGridColumn>();
        private readonly GridBand band;

        internal GridBandColumnCollection(GridBand band) { this.band = band; }

        public int Count => columns.Count;

        public BandedGridColumn this[int index] => columns[index];

        public void Add(BandedGridColumn column)
        {
            if (column == null || columns.Contains(column)) return;
            column.OwnerBand?.Columns.Remove(column);
            columns.Add(column);
            column.SetOwnerBand(band);
        }

        public void Remove(BandedGridColumn column)
        {
            if (column != null && columns.Remove(column)) column.SetOwnerBand(null);
        }

        public IEnumerator<BandedGridColumn> GetEnumerator() => columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A group of columns under one header.</summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class GridBand : Component
    {
        private bool visible = true;
        private int visibleIndex;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
        }

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 75;
        public object Tag { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBandColumnCollection Columns { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OptionsBand OptionsBand { get; } = new OptionsBand();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        /// <summary>The view whose Bands hold the band.</summary>
        [Browsable(false)]
        public BandedGridView View { get; internal set; }

        public bool Visible
        {
            get => visible;
            set { if (visible != value) { visible = value; View?.ApplyBands(); } }
        }

        public int VisibleIndex
        {
            get => visibleIndex;
            set { if (visibleIndex != value) { visibleIndex = value; View?.ApplyBands(); } }
        }

        /// <summary>The width the band's visible columns take (the band's Width when it shows none).</summary>
        [Browsable(false)]
        public int VisibleWidth
        {
            get
            {
                int width = Columns.Where(c => c.Visible).Sum(c => c.Width);
                return width > 0 ? width : Width;
            }
        }
    }

    /// <summary>The bands of a view.</summary>
    public class GridBandCollection : IEnumerable<GridBand>
    {
        private readonly List<GridBand> bands = new List<GridBand>();
        private readonly BandedGridView view;

        internal GridBandCollection(BandedGridView view) { this.view = view; }

        public int Count => bands.Count;

        public GridBand this[int index] => bands[index];

        public GridBand this[string name] => bands.FirstOrDefault(b => b.Name == name);

        public void Add(GridBand band)
        {
            if (band == null || bands.Contains(band)) return;
            bands.Add(band);
            band.View = view;
            view.ApplyBands();
        }

        public void AddRange(GridBand[] bands)
        {
            if (bands == null) return;
            foreach (GridBand band in bands) Add(band);
        }

        public void Remove(GridBand band)
        {
            if (band == null || !bands.Remove(band)) return;
            band.View = null;
            view.ApplyBands();
        }

        public IEnumerator<GridBand> GetEnumerator() => bands.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A column that belongs to a band.</summary>
    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;

        /// <summary>The band that holds the column.</summary>
        [Browsable(false)]
        public GridBand OwnerBand
        {
            get => ownerBand;
            set
            {
                if (ReferenceEquals(ownerBand, value)) return;
                if (value != null) value.Columns.Add(this);
                else ownerBand?.Columns.Remove(this);
            }
        }

        public int RowIndex { get; set; }
        public int ColVIndex { get; set; }
        public bool AutoFillDown { get; set; }

        internal void SetOwnerBand(GridBand band)
        {
            ownerBand = band;
            ownerBand?.View?.ApplyBands();
        }
    }

    /// <summary>A grid view whose columns stand in bands: see the notes at the top of this file.</summary>
    public class BandedGridView : GridView
    {
        private bool applying;

        public BandedGridView()
        {
            Bands = new GridBandCollection(this);
        }

        public BandedGridView(GridControl grid) : this()
        {
            GridControl = grid;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBandCollection Bands { get; }

        /// <summary>Orders the banded columns band after band; a column in a hidden band is hidden.</summary>
        internal void ApplyBands()
        {
            if (applying) return;
            applying = true;
            try
            {
                int next = 0;
                foreach (GridBand band in Bands.OrderBy(b => b.VisibleIndex))
                {
                    foreach (BandedGridColumn column in band.Columns)
                    {
                        if (!Columns.Cast<GridColumn>().Contains(column)) continue;
                        if (!band.Visible) column.Visible = false;
                        else if (column.Visible) column.VisibleIndex = next++;
                    }
                }
            }
            finally
            {
                applying = false;
            }
        }
    }

    /// <summary>The banded view whose columns may span several lines in a band; shown as BandedGridView.</summary>
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView() { }

        public AdvBandedGridView(GridControl grid) : base(grid) { }
    }
}
