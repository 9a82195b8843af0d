/*
 * Returns the static SelectionFilter.CustomName string.
 */
using alleBex.Core.Revit.SelectionFilter;

namespace alleBex
{
    internal static class Slot033
    {
        internal static string Invoke() => SelectionFilter.CustomName;
    }
}
