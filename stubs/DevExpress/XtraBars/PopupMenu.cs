// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu made of links to bar items.</summary>
    public class PopupMenu : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXDropDownControl
    {
        public PopupMenu()
        {
            LinksPersistInfo = new LinksInfo();
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; } = string.Empty;

        public LinksInfo LinksPersistInfo { get; }

        /// <summary>Where the menu was last shown; null while it is closed.</summary>
        public Point? ShownAt { get; private set; }

        public bool Visible => ShownAt.HasValue;

        public void AddItems(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                LinksPersistInfo.Add(new LinkPersistInfo(item));
            }
        }

        public void ShowPopup(BarManager manager, Point position)
        {
            Manager = manager;
            ShownAt = position;
        }

        /// <summary>Shows the menu at a point of a control (as a drop-down button opens it).</summary>
        public void Show(DevExpress.Utils.Menu.IDXMenuManager manager, System.Windows.Forms.Control control, Point position)
        {
            ShowPopup(manager as BarManager ?? Manager, control == null ? position : control.PointToScreen(position));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public enum BarItemContentAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    /// <summary>A bar item that holds an editor and its value.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }

        public int EditWidth { get; set; }

        public BarItemContentAlignment ContentHorizontalAlignment { get; set; }

        public object EditValue
        {
            get => editValue;
            set
            {
                if (!Equals(editValue, value))
                {
                    editValue = value;
                    EditValueChanged?.Invoke(this, System.EventArgs.Empty);
                }
            }
        }

        public event System.EventHandler EditValueChanged;
    }
}
