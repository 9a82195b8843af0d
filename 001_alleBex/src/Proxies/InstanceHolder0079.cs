/*
 * Returns ViewPlacementResult.None.
 */
namespace alleBex
{
    internal static class InstanceHolder0079
    {
        internal static ViewPlacementResult Call() => ViewPlacementResult.None;
    }
}
