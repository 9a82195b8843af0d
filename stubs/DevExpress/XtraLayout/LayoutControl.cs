// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space around a layout item's control.</summary>
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }

        public int Right { get; set; }

        public int Top { get; set; }

        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom,
    }

    /// <summary>A part of a layout: where it stands and the space around its content.</summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = string.Empty;

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Utils.Padding Padding { get; set; }

        public bool TextVisible { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Puts the controls of the item at their places, within the area given.</summary>
        internal abstract void Arrange(Point origin);
    }

    /// <summary>A layout item that holds one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public Size TextSize { get; set; }

        public bool ExpandOnDoubleClick { get; set; }

        public HorzAlignment ContentHorzAlignment { get; set; }

        public VertAlignment ContentVertAlignment { get; set; }

        internal override void Arrange(Point origin)
        {
            if (Control != null)
            {
                Control.Bounds = new Rectangle(
                    origin.X + Location.X + Padding.Left,
                    origin.Y + Location.Y + Padding.Top,
                    System.Math.Max(0, Size.Width - Padding.Left - Padding.Right),
                    System.Math.Max(0, Size.Height - Padding.Top - Padding.Bottom));
            }
        }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>A group of layout items.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();

        public bool GroupBordersVisible { get; set; } = true;

        internal override void Arrange(Point origin)
        {
            var inner = new Point(origin.X + Location.X + Padding.Left, origin.Y + Location.Y + Padding.Top);
            foreach (BaseLayoutItem item in Items)
            {
                item.Arrange(inner);
            }
        }
    }

    /// <summary>A panel that places its controls as the items of its root group say.</summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;

        public LayoutControlGroup Root
        {
            get => root;
            set
            {
                root = value;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit() => PerformLayout();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            root?.Arrange(Point.Empty);
        }
    }
}
