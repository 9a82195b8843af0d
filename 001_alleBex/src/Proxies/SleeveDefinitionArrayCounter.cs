/*
 * Returns the array's length as a long; a null array throws NullReferenceException.
 */
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SleeveDefinitionArrayCounter
    {
        internal static long CountItems(SleevePlacementDefinition[] definitions) => definitions.LongLength;
    }
}
