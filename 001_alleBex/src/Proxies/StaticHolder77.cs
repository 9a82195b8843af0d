/*
 * Reads the red component, from 0 to 255, of a System.Drawing color passed by reference.
 */
namespace alleBex
{
    internal static class StaticHolder77
    {
        internal static byte Apply(ref System.Drawing.Color color) => color.R;
    }
}
