/*
 * Returns NumericExtensions.IsAlmostEqualToTolerance; Get, Call and Invoke all return this same
 * value.
 */
namespace alleBex
{
    internal static class InstanceHolder0927
    {
        internal static double Get() => NumericExtensions.IsAlmostEqualToTolerance;

        internal static double Call() => NumericExtensions.IsAlmostEqualToTolerance;

        internal static double Invoke() => NumericExtensions.IsAlmostEqualToTolerance;
    }
}
