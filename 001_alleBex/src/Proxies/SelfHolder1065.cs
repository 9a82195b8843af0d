/*
 * Returns the IncrementWidthValue, a double, from the given SleevePlacementDefinition.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SelfHolder1065
    {
        internal static double Invoke(SleevePlacementDefinition definition) => definition.IncrementWidthValue;
    }
}
