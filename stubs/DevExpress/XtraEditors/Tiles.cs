// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Drawing;

namespace DevExpress.XtraEditors
{
    public enum TileItemContentAlignment
    {
        Default,
        TopLeft,
        MiddleLeft,
        MiddleCenter,
        BottomLeft,
    }

    public enum TileItemImageScaleMode
    {
        Default,
        Squeeze,
    }

    public enum TileControlHitTest
    {
        None,
        Item,
    }

    /// <summary>How a tile element shows its image.</summary>
    public class TileItemElementImageOptions
    {
        public Image Image { get; set; }

        public TileItemContentAlignment ImageAlignment { get; set; }

        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }

    /// <summary>The appearances of a tile element by state.</summary>
    public class TileItemAppearances
    {
        public Utils.AppearanceObject Normal { get; } = new Utils.AppearanceObject();
    }

    /// <summary>A text or image shown in a tile.</summary>
    public class TileItemElement
    {
        public string Text { get; set; } = string.Empty;

        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();

        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();

        public Size ImageSize { get; set; }

        public TileItemContentAlignment TextAlignment { get; set; }

        public Point TextLocation { get; set; }
    }

    /// <summary>Where a tile element is drawn.</summary>
    public class TileItemElementViewInfo
    {
        public TileItemElementViewInfo(TileItemElement element, Rectangle bounds, Rectangle entireElementBounds)
        {
            Element = element;
            Bounds = bounds;
            EntireElementBounds = entireElementBounds;
        }

        public TileItemElement Element { get; }

        /// <summary>The bounds of the element's text or image.</summary>
        public Rectangle Bounds { get; }

        /// <summary>The bounds of the whole element.</summary>
        public Rectangle EntireElementBounds { get; }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    /// <summary>A column of a tile's table layout.</summary>
    public class TableColumnDefinition
    {
    }

    /// <summary>A row of a tile's table layout.</summary>
    public class TableRowDefinition
    {
    }

    /// <summary>Cells of a tile's table layout joined into one.</summary>
    public class TableSpan
    {
    }
}
