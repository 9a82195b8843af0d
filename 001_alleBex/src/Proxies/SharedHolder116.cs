/*
 * Returns the ViewSelectionFilter, an alleBex SelectionFilter, attached to a parameter sync rule.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class SharedHolder116
    {
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(ParameterSyncDataRule rule) => rule.ViewSelectionFilter;
    }
}
