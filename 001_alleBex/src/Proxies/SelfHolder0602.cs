/*
 * Returns the RouteTrace stored in the Trace property of the given PlacementContext.
 */
namespace alleBex
{
    internal static class SelfHolder0602
    {
        internal static RouteTrace Invoke(PlacementContext placement) => placement.Trace;
    }
}
