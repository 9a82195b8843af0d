/*
 * Both methods return the SleeveFamilyType string from a sleeve placement definition. They are
 * interchangeable.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SharedHolder792
    {
        internal static string Get(SleevePlacementDefinition definition) => definition.SleeveFamilyType;

        internal static string Invoke(SleevePlacementDefinition definition) => definition.SleeveFamilyType;
    }
}
