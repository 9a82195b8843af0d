/*
 * Both methods return the sleeve definition's BoxOutDefinition and differ only in name; a null
 * definition throws NullReferenceException.
 */
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;
using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class Slot0082
    {
        internal static BoxOutPlacementDefinition Call(SleevePlacementDefinition definition) => definition.BoxOutDefinition;

        internal static BoxOutPlacementDefinition Invoke(SleevePlacementDefinition definition) => definition.BoxOutDefinition;
    }
}
