// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A grid view whose columns stand under bands.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this, null);
            base.OptionsView = new BandedGridOptionsView();
        }

        public new BandedGridOptionsView OptionsView => (BandedGridOptionsView)base.OptionsView;

        public GridBandCollection Bands { get; }

        /// <summary>How many rows of band headers the band panel has at least.</summary>
        public int MinBandPanelRowCount { get; set; } = 1;

        public override GridColumn CreateColumn() => new BandedGridColumn();
    }

    /// <summary>How a banded grid view is shown: a grid view's settings and whether the band headers show.</summary>
    public class BandedGridOptionsView : GridOptionsView
    {
        public bool ShowBands { get; set; } = true;
    }

    public class BandedGridColumn : GridColumn
    {
        public new BandedGridView View => base.View as BandedGridView;

        /// <summary>The band the column stands under.</summary>
        public GridBand OwnerBand { get; set; }
    }

    /// <summary>A caption over a group of columns (or of child bands).</summary>
    public class GridBand
    {
        private int visibleIndex = -1;

        public GridBand()
        {
            Columns = new GridBandColumnCollection(this);
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; } = string.Empty;

        public string Caption { get; set; } = string.Empty;

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                Visible = visibleIndex >= 0;
            }
        }

        public object Tag { get; set; }

        public string ToolTip { get; set; } = string.Empty;

        public DevExpress.Utils.AppearanceObject AppearanceHeader { get; } = new DevExpress.Utils.AppearanceObject();

        public BandedGridView View { get; internal set; }

        public GridBandColumnCollection Columns { get; }

        public GridBandCollection Children { get; }

        public override string ToString() => Caption;
    }

    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;
        private readonly GridBand parent;

        public GridBandCollection(BandedGridView view, GridBand parent)
        {
            this.view = view;
            this.parent = parent;
        }

        public GridBand this[string name] => this.FirstOrDefault(b => b.Name == name);

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand band in bands)
            {
                Add(band);
            }
        }

        public GridBand AddBand(string caption)
        {
            GridBand band = new GridBand { Caption = caption };
            Add(band);
            band.VisibleIndex = Count - 1;
            return band;
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.View = view ?? parent?.View;
        }
    }

    public class GridBandColumnCollection : Collection<BandedGridColumn>
    {
        private readonly GridBand band;

        public GridBandColumnCollection(GridBand band)
        {
            this.band = band;
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (BandedGridColumn column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, BandedGridColumn item)
        {
            base.InsertItem(index, item);
            item.OwnerBand = band;
        }
    }
}
