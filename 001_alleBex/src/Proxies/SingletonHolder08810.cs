/*
 * Subscribes a handler to a column view's CustomColumnDisplayText event. Each call adds one more
 * subscription.
 */
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
    internal static class SingletonHolder08810
    {
        internal static void Invoke(ColumnView view, CustomColumnDisplayTextEventHandler handler) => view.CustomColumnDisplayText += handler;
    }
}
