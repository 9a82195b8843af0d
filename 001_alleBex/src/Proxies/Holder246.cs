/*
 * Returns the display text currently set on the DevExpress column display-text event arguments.
 */
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class Holder246
    {
        internal static string Invoke(CustomColumnDisplayTextEventArgs args) => args.DisplayText;
    }
}
