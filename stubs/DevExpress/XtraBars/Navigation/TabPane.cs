// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a navigation control.</summary>
    public class NavigationPageBase : Panel
    {
        public string Caption { get; set; } = string.Empty;
    }

    public class TabNavigationPage : NavigationPageBase
    {
    }

    /// <summary>Shows one of its pages at a time, with a tab for each.</summary>
    public class TabPane : Control, ISupportInitialize
    {
        private NavigationPageBase selectedPage;

        public TabPane()
        {
            Pages = new NavigationPageCollection(this);
        }

        public NavigationPageCollection Pages { get; }

        public Size RegularSize { get; set; }

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public NavigationPageBase SelectedPage
        {
            get => selectedPage;
            set
            {
                if (selectedPage == value)
                {
                    return;
                }
                NavigationPageBase old = selectedPage;
                selectedPage = value;
                foreach (NavigationPageBase page in Pages)
                {
                    page.Visible = page == value;
                }
                SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, value));
            }
        }

        public int SelectedPageIndex
        {
            get => selectedPage == null ? -1 : Pages.IndexOf(selectedPage);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        public event SelectedPageChangedEventHandler SelectedPageChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class NavigationPageCollection : Collection<NavigationPageBase>
    {
        private readonly TabPane owner;

        public NavigationPageCollection(TabPane owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (NavigationPageBase page in pages)
            {
                Add(page);
            }
        }

        protected override void InsertItem(int index, NavigationPageBase item)
        {
            base.InsertItem(index, item);
            if (!owner.Controls.Contains(item))
            {
                owner.Controls.Add(item);
            }
        }
    }

    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page)
        {
            OldPage = oldPage;
            Page = page;
        }

        public NavigationPageBase OldPage { get; }

        public NavigationPageBase Page { get; }
    }
}
