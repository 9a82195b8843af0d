/*
 * Reports whether a selection filter's IsEmpty flag is set.
 */
namespace alleBex
{
    internal static class ExtensionSelectionFilter
    {
        internal static bool IsEmptyFilter(Core.Revit.SelectionFilter.SelectionFilter filter) => filter.IsEmpty;
    }
}
