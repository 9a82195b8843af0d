/*
 * Sets the shared static HorizontalSlopeTolerance; every later read sees the new value.
 */
namespace alleBex
{
    internal static class InstanceHolder714
    {
        internal static void Invoke(double value) => RevitExtensions2.HorizontalSlopeTolerance = value;
    }
}
