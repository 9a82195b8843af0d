/*
 * Returns the BranchRouteBuilder held by a placement context.
 */
namespace alleBex
{
    internal static class SingletonHolder832
    {
        internal static BranchRouteBuilder Invoke(PlacementContext placement) => placement.Builder;
    }
}
