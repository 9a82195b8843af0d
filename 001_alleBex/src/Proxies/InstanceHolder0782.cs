/*
 * Unwraps a nullable double passed by reference, giving 0 when it has no value.
 */
namespace alleBex
{
    internal static class InstanceHolder0782
    {
        internal static double Get(ref double? value) => value.GetValueOrDefault();
    }
}
