using alleBex.Core.Revit.Sleeves;

namespace alleBex
{
    internal static class SleevePlacementCache
    {
        // Stands where the code means no sleeve rule; it is never assigned.
        internal static readonly SleevePlacementDefinition Cache;
    }
}
