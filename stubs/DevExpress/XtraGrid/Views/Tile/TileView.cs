// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.TableLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Tile.ViewInfo;

namespace DevExpress.XtraGrid.Views.Tile
{
    public enum TileViewLayoutMode
    {
        Default,
        List,
        Kanban
    }

    /// <summary>Shows each row as a tile made from a template of elements.</summary>
    public class TileView : ColumnView
    {
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();

        public TileViewColumns ColumnSet { get; } = new TileViewColumns();

        public TileViewItemElementCollection TileTemplate { get; } = new TileViewItemElementCollection();

        public Collection<TableColumnDefinition> TileColumns { get; } = new Collection<TableColumnDefinition>();

        public Collection<TableRowDefinition> TileRows { get; } = new Collection<TableRowDefinition>();

        public Collection<TableSpan> TileSpans { get; } = new Collection<TableSpan>();

        public override GridColumn CreateColumn() => new TileViewColumn();

        /// <summary>The bounds of a row's tile, from the plain layout: tiles of ItemSize in rows (vertical orientation) or columns, IndentBetweenItems apart, inside Padding.</summary>
        internal Rectangle GetItemBounds(int rowHandle)
        {
            Size item = OptionsTiles.ItemSize;
            int step = OptionsTiles.IndentBetweenItems;
            Padding padding = OptionsTiles.Padding;
            Size area = GridControl?.ClientSize ?? Size.Empty;
            bool rowsFirst = OptionsTiles.Orientation == Orientation.Vertical;
            int across = rowsFirst
                ? Math.Max(1, (area.Width - padding.Horizontal + step) / Math.Max(1, item.Width + step))
                : Math.Max(1, OptionsTiles.RowCount > 0 ? OptionsTiles.RowCount : (area.Height - padding.Vertical + step) / Math.Max(1, item.Height + step));
            int a = rowHandle % across;
            int b = rowHandle / across;
            int col = rowsFirst ? a : b;
            int row = rowsFirst ? b : a;
            return new Rectangle(padding.Left + col * (item.Width + step), padding.Top + row * (item.Height + step), item.Width, item.Height);
        }

        /// <summary>Finds the tile and element under a point of the grid control.</summary>
        public TileViewHitInfo CalcHitInfo(Point point)
        {
            TileViewHitInfo info = new TileViewHitInfo();
            for (int handle = 0; handle < RowCount; handle++)
            {
                Rectangle bounds = GetItemBounds(handle);
                if (bounds.Contains(point))
                {
                    info.HitTest = TileControlHitTest.Item;
                    info.RowHandle = handle;
                    info.Item = new TileViewItem(handle, TileTemplate);
                    info.ItemInfo = new TileViewItemInfo(TileTemplate.Select(e => e.GetViewInfo(bounds)).ToList());
                    break;
                }
            }
            return info;
        }
    }

    public class TileViewOptionsTiles
    {
        public bool AllowItemHover { get; set; }

        public int IndentBetweenGroups { get; set; }

        public int IndentBetweenItems { get; set; }

        public Size ItemSize { get; set; } = new Size(248, 120);

        public Padding Padding { get; set; }

        public int RowCount { get; set; }

        public TileViewLayoutMode LayoutMode { get; set; }

        public Orientation Orientation { get; set; } = Orientation.Horizontal;
    }

    /// <summary>The columns that play a part in a tile view: the one its tiles are grouped by.</summary>
    public class TileViewColumns
    {
        public GridColumn GroupColumn { get; set; }
    }

    /// <summary>An element of a tile template, showing one column's value.</summary>
    public class TileViewItemElement : TileItemElement
    {
        public string Name { get; set; } = string.Empty;

        public GridColumn Column { get; set; }

        /// <summary>Where the element is drawn in a tile: a box of ImageSize (the whole tile when empty), placed by the image alignment and moved by TextLocation.</summary>
        internal TileItemElementViewInfo GetViewInfo(Rectangle tile)
        {
            Size size = ImageSize.IsEmpty ? tile.Size : ImageSize;
            int x;
            int y;
            switch (ImageOptions.ImageAlignment)
            {
                case TileItemContentAlignment.TopLeft:
                    x = tile.Left;
                    y = tile.Top;
                    break;
                case TileItemContentAlignment.MiddleLeft:
                    x = tile.Left;
                    y = tile.Top + (tile.Height - size.Height) / 2;
                    break;
                case TileItemContentAlignment.BottomLeft:
                    x = tile.Left;
                    y = tile.Bottom - size.Height;
                    break;
                default:
                    x = tile.Left + (tile.Width - size.Width) / 2;
                    y = tile.Top + (tile.Height - size.Height) / 2;
                    break;
            }
            Rectangle bounds = new Rectangle(new Point(x + TextLocation.X, y + TextLocation.Y), size);
            return new TileItemElementViewInfo(this, bounds, bounds);
        }
    }

    public class TileViewItemElementCollection : Collection<TileViewItemElement>
    {
        public TileViewItemElement this[string name] => this.FirstOrDefault(e => e.Name == name);
    }

    /// <summary>The tile of one row.</summary>
    public class TileViewItem
    {
        public TileViewItem(int rowHandle, TileViewItemElementCollection elements)
        {
            RowHandle = rowHandle;
            Elements = elements;
        }

        public int RowHandle { get; }

        public TileViewItemElementCollection Elements { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>What lies under a point of a tile view.</summary>
    public class TileViewHitInfo
    {
        public TileControlHitTest HitTest { get; set; }

        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public TileViewItem Item { get; set; }

        public TileViewItemInfo ItemInfo { get; set; }
    }

    /// <summary>Where the elements of one tile are drawn.</summary>
    public class TileViewItemInfo
    {
        public TileViewItemInfo(IList<TileItemElementViewInfo> elements)
        {
            Elements = elements;
        }

        public IList<TileItemElementViewInfo> Elements { get; }
    }
}
