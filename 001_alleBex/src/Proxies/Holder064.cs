/*
 * Returns the selection filter a parameter sync rule holds in ExecuteSelectionFilter.
 */
using alleBex.Core.Revit.ParameterSync;

namespace alleBex
{
    internal static class Holder064
    {
        internal static alleBex.Core.Revit.SelectionFilter.SelectionFilter Invoke(ParameterSyncDataRule rule) => rule.ExecuteSelectionFilter;
    }
}
