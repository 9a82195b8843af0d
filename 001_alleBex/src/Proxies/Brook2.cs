/*
 * Reads the value of a nullable double; a null value throws InvalidOperationException.
 */
namespace alleBex
{
    internal static class Brook2
    {
        internal static double Call(ref double? value) => value.Value;
    }
}
