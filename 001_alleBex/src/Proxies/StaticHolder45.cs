/*
 * Reads the AxisAlignedBoundingBoxVolume value of an AssignLocationCommand element node.
 */
namespace alleBex
{
    internal static class StaticHolder45
    {
        internal static double Invoke(AssignLocationCommand.ElementNode node) => node.AxisAlignedBoundingBoxVolume;
    }
}
