/*
 * Reads the IncrementLengthValue double from a sleeve placement definition; a null definition
 * throws NullReferenceException.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SlotHolder0342
    {
        internal static double Invoke(SleevePlacementDefinition definition) => definition.IncrementLengthValue;
    }
}
