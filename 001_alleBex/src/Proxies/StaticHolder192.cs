/*
 * Reads the sleeve family name of a sleeve placement definition; Get and Invoke are identical and
 * return SleeveFamilyName unchanged.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class StaticHolder192
    {
        internal static string Get(SleevePlacementDefinition definition) => definition.SleeveFamilyName;

        internal static string Invoke(SleevePlacementDefinition definition) => definition.SleeveFamilyName;
    }
}
