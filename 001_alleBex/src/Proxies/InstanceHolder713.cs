/*
 * Returns the shared IsAlmostEqualToTolerance value through two methods with identical bodies.
 */
namespace alleBex
{
    internal static class InstanceHolder713
    {
        internal static double Get() => NumericExtensions.IsAlmostEqualToTolerance;

        internal static double Invoke() => NumericExtensions.IsAlmostEqualToTolerance;
    }
}
