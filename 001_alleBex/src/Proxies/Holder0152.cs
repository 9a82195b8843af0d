/*
 * Reads the Width of a viewport placement as a double.
 */
namespace alleBex
{
    internal static class Holder0152
    {
        internal static double Call(ViewportPlacement placement) => placement.Width;
    }
}
