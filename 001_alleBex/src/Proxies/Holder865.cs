/*
 * Both methods return the X coordinate of the point record.
 */
namespace alleBex
{
    internal static class Holder865
    {
        internal static double Invoke(PointRecord point) => point.X;

        internal static double Call(PointRecord point) => point.X;
    }
}
