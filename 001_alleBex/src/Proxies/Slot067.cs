/*
 * Sets the text the grid shows for the cell handled by this display-text event.
 */
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class Slot067
    {
        internal static void Invoke(CustomColumnDisplayTextEventArgs args, string text) => args.DisplayText = text;
    }
}
