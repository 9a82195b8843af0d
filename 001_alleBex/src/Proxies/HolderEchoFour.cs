/*
 * Reads the IncrementWidthBy setting, an IncrementByOption, from a SleevePlacementDefinition and
 * returns it as it is.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class HolderEchoFour
    {
        internal static IncrementByOption Invoke(SleevePlacementDefinition definition) => definition.IncrementWidthBy;
    }
}
