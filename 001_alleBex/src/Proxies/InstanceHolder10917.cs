/*
 * Creates a new FabricationQueries.CachedDelegates instance on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder10917
    {
        internal static FabricationQueries.CachedDelegates Get() => new FabricationQueries.CachedDelegates();
    }
}
