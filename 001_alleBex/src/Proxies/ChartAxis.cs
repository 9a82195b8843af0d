/*
 * Reads the Z value of a PointRecord; both methods return the same value.
 */
namespace alleBex
{
    internal static class ChartAxis
    {
        internal static double Invoke(PointRecord point) => point.Z;

        internal static double Call(PointRecord point) => point.Z;
    }
}
