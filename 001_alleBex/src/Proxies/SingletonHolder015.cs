/*
 * Returns the run layout held by the given placement context.
 */
namespace alleBex
{
    internal static class SingletonHolder015
    {
        internal static RunLayout Invoke(PlacementContext context) => context.Layout;
    }
}
