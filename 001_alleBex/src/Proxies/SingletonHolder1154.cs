/*
 * Reads the rod diameter that a hanger placement holds, as a double.
 */
namespace alleBex
{
    internal static class SingletonHolder1154
    {
        internal static double Get(HangerPlacementBase placement) => placement.RodDiameter;
    }
}
