/*
 * Sets the Z value of the given PointRecord to the supplied double.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder065
    {
        internal static void Call(PointRecord point, double z) => point.Z = z;
    }
}
