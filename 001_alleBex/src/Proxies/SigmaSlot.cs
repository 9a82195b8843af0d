/*
 * Returns the Description string of a PointRecord.
 */
namespace alleBex
{
    internal static class SigmaSlot
    {
        internal static string Call(PointRecord point) => point.Description;
    }
}
