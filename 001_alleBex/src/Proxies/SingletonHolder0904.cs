/*
 * Returns the run selection filter of a sleeve placement definition, typed through the alias for
 * the core SelectionFilter.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SingletonHolder0904
    {
        internal static SelectionFilter Invoke(SleevePlacementDefinition definition) => definition.RunSelectionFilter;
    }
}
