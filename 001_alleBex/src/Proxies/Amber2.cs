/*
 * Unwraps a nullable (allowedLength, isSingleRod) tuple, yielding (0, false) when it holds no
 * value.
 */
namespace alleBex
{
    internal static class Amber2
    {
        internal static (double allowedLength, bool isSingleRod) Get(ref (double allowedLength, bool isSingleRod)? value) => value.GetValueOrDefault();
    }
}
