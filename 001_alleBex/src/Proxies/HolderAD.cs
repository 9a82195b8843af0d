/*
 * Reads the blue channel byte, 0 to 255, of a System.Drawing.Color passed by reference.
 */
namespace alleBex
{
    internal static class HolderAD
    {
        internal static byte Apply(ref System.Drawing.Color color) => color.B;
    }
}
