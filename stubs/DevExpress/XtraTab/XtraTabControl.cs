// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>The appearances of a tab control's pages.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();

        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    /// <summary>A tab control whose pages are XtraTabPages.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage shownPage;

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>Raised, like SelectedPageChanged, when another page is shown.</summary>
        public event TabPageChangedEventHandler TabPageChanged;

        public PageAppearance AppearancePage { get; } = new PageAppearance();

        /// <summary>The look of the control itself (hides TabControl's tab style).</summary>
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set => SelectedTab = value;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            XtraTabPage page = SelectedTabPage;
            if (page != shownPage)
            {
                XtraTabPage previous = shownPage;
                shownPage = page;
                var args = new TabPageChangedEventArgs(previous, page);
                SelectedPageChanged?.Invoke(this, args);
                TabPageChanged?.Invoke(this, args);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A page of a tab control.</summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>Whether the page's controls can be used.</summary>
        public bool PageEnabled
        {
            get => Enabled;
            set => Enabled = value;
        }
    }
}
