/*
 * Sets SkipTrace on a placement context to the given flag.
 */
namespace alleBex
{
    internal static class SingletonHolder0583
    {
        internal static void Invoke(PlacementContext placement, bool skip) => placement.SkipTrace = skip;
    }
}
