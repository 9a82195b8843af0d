/*
 * Reads the PlacementContext of a hanger placement object.
 */
namespace alleBex
{
    internal static class HangerPlacementHelper
    {
        internal static PlacementContext Get(HangerPlacementBase placement) => placement.PlacementContext;
    }
}
