using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class BoxOutPlacementDefinitionHolder
    {
        // Stands where the code means no box-out rule; it is never assigned.
        internal static readonly BoxOutPlacementDefinition Instance;
    }
}
