/*
 * Reads the host selection filter from a sleeve placement definition; Call and Invoke are the
 * same. The using alias pins SelectionFilter to the type inside
 * alleBex.Core.Revit.SelectionFilter, where the namespace and the type share one name.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder1272
    {
        internal static SelectionFilter Call(SleevePlacementDefinition definition) => definition.HostSelectionFilter;

        internal static SelectionFilter Invoke(SleevePlacementDefinition definition) => definition.HostSelectionFilter;
    }
}
