/*
 * Sets the Y value of a point record.
 */
namespace alleBex
{
    internal static class Slot126
    {
        internal static void Call(PointRecord point, double y) => point.Y = y;
    }
}
