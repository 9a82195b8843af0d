// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Something that can give editors their context menus (a bar manager does).</summary>
    public interface IDXMenuManager
    {
    }

    /// <summary>A menu a drop-down button opens.</summary>
    public interface IDXDropDownControl
    {
        /// <summary>Shows the menu at a point of the control.</summary>
        void Show(IDXMenuManager manager, Control control, Point position);
    }

    /// <summary>An item of a context menu.</summary>
    public class DXMenuItem
    {
        public DXMenuItem()
        {
        }

        public DXMenuItem(string caption)
        {
            Caption = caption;
        }

        public event EventHandler Click;

        public string Caption { get; set; } = string.Empty;

        public object Tag { get; set; }

        /// <summary>Tells the handlers the item was clicked.</summary>
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
    }

    /// <summary>A menu item that holds other items.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }

    /// <summary>A context menu.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
    }
}
