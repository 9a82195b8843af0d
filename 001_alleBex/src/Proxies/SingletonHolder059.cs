/*
 * Returns a point record's Y value. Call and Invoke are identical.
 */
namespace alleBex
{
    internal static class SingletonHolder059
    {
        internal static double Invoke(PointRecord point) => point.Y;

        internal static double Call(PointRecord point) => point.Y;
    }
}
