namespace alleBex
{
    internal static class OpaqueCollectionHolder
    {
        // Stands where the code means no run snapshot; it is never assigned.
        internal static readonly OpaqueCollection Collection;
    }
}
