// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    /// <summary>Shows the rows of its data source through its main view.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int NewItemRowHandle = -2147483647;

        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            ViewCollection = new GridControlViewCollection(this);
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                RefreshDataSource();
                foreach (BaseView view in ViewCollection)
                {
                    view.OnDataSourceChanged();
                }
                DataSourceChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        public string DataMember { get; set; } = string.Empty;

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value))
                    {
                        ViewCollection.Add(value);
                    }
                }
            }
        }

        public GridControlViewCollection ViewCollection { get; }

        /// <summary>The views of the grid (the same list as ViewCollection).</summary>
        public GridControlViewCollection Views => ViewCollection;

        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>The navigator shown under the rows when UseEmbeddedNavigator is set.</summary>
        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();

        /// <summary>The editors the grid's columns use.</summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        /// <summary>Editors kept outside the grid that its columns may also use.</summary>
        public PersistentRepository ExternalRepository { get; set; }

        public ToolTipController ToolTipController { get; set; }

        public IDXMenuManager MenuManager { get; set; }

        public bool IsDesignMode => DesignMode;

        public event System.EventHandler DataSourceChanged;

        private bool IsInitializing { get; set; }

        /// <summary>Makes every view read the data source again.</summary>
        public void RefreshDataSource()
        {
            foreach (BaseView view in ViewCollection)
            {
                view.RefreshData();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            MainView?.Paint(e.Graphics, ClientRectangle);
        }

        /// <summary>A mouse press: focuses the row and column under it in the main view, then tells the view.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            MainView?.OnMouseDown(e);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            MainView?.OnDoubleClick(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            MainView?.OnKeyPress(e);
        }

        public void BeginInit() => IsInitializing = true;

        public void EndInit()
        {
            IsInitializing = false;
            RefreshDataSource();
        }
    }

    public class GridControlViewCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        public GridControlViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            if (Contains(item))
            {
                return;
            }
            base.InsertItem(index, item);
            item.GridControl = owner;
        }
    }

    /// <summary>The data navigator embedded in a grid.</summary>
    public class GridControlNavigator : ControlNavigator
    {
    }
}
