/*
 * Returns the XtraTabPage named by the Page of the tab-changed event arguments.
 */
using DevExpress.XtraTab;

namespace alleBex
{
    internal static class TabPageEventReader
    {
        internal static XtraTabPage Invoke(TabPageChangedEventArgs e) => e.Page;
    }
}
