/*
 * Returns the last non-default action stored on the selection filter dock pane.
 */
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class StaticHolder204
    {
        internal static SelectionFilterAction Invoke() => SelectionFilterDockPane.LastUsedNonDefaultAction;
    }
}
