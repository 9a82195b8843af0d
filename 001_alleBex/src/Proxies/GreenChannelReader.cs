/*
 * Reads the green channel byte, from 0 to 255, of a color passed by reference.
 */
namespace alleBex
{
    internal static class GreenChannelReader
    {
        internal static byte Apply(ref System.Drawing.Color color) => color.G;
    }
}
