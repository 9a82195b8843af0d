// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Drawing;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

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

    /// <summary>The link through which an item was reached.</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }

        public Image LargeImage { get; set; }

        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>An item of a bar manager: a button, a static text, an editor.</summary>
    public class BarItem : System.ComponentModel.Component
    {
        public BarItem()
        {
            ImageOptions = new BarItemImageOptions();
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public int Id { get; set; }

        public string Caption { get; set; }

        /// <summary>
        /// Only stored in this stub, so no tool tip shows it; in DevExpress the hint is shown as
        /// the item's tool tip.
        /// </summary>
        public string Hint { get; set; }

        public bool Enabled { get; set; } = true;

        public object Tag { get; set; }

        public BarItemVisibility Visibility { get; set; }

        public BarItemPaintStyle PaintStyle { get; set; }

        public BarItemImageOptions ImageOptions { get; }

        /// <summary>The links to this item on the bars of its manager.</summary>
        public System.Collections.Generic.IList<BarItemLink> Links => Manager == null
            ? new BarItemLink[0]
            : System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.SelectMany(Manager.Bars, b => b.LinksPersistInfo), l => l.Item == this), l => l.Link));

        public Image Glyph
        {
            get => ImageOptions.Image;
            set => ImageOptions.Image = value;
        }

        public event ItemClickEventHandler ItemClick;

        /// <summary>Clicks the item: raises its ItemClick, then the manager's.</summary>
        public void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            ItemClickEventArgs e = new ItemClickEventArgs(this, new BarItemLink(this));
            OnItemClick(e);
        }

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarStaticItem : BarItem
    {
    }
}
