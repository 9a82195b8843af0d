/*
 * Returns the BoxOutRuleName of a SleevePlacementDefinition from the sleeves module.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class LayoutEngine2
    {
        internal static string Call(SleevePlacementDefinition definition) => definition.BoxOutRuleName;
    }
}
