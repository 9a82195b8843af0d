/*
 * Creates a new HangerPlacementCommand3.PredicateCache instance on each call.
 */
namespace alleBex
{
    internal static class SingletonHolder0268
    {
        internal static HangerPlacementCommand3.PredicateCache Get() => new HangerPlacementCommand3.PredicateCache();
    }
}
