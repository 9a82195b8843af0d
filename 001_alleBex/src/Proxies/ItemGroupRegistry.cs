namespace alleBex
{
    internal static class ItemGroupRegistry
    {
        // Stands where the code means no host list; it is never assigned.
        internal static readonly ElementWrapper[] ItemGroups;
    }
}
