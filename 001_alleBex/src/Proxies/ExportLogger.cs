/*
 * Returns the Action value of a selection filter.
 */
namespace alleBex
{
    internal static class ExportLogger
    {
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilterAction Apply(alleBex.Core.Revit.SelectionFilter.SelectionFilter filter) => filter.Action;
    }
}
