/*
 * Converts a decimal to a double, which can round off digits.
 */
namespace alleBex
{
    internal static class Quartz3
    {
        internal static double Call(decimal value) => (double)value;
    }
}
