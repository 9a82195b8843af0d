/*
 * Reads the Height value of a ViewportPlacement.
 */
namespace alleBex
{
    internal static class InstanceHolder0022
    {
        internal static double Call(ViewportPlacement placement) => placement.Height;
    }
}
