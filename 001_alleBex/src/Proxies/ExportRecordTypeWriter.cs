/*
 * Sets a point record's X coordinate to the given value.
 */
namespace alleBex
{
    internal static class ExportRecordTypeWriter
    {
        internal static void Call(PointRecord point, double x) => point.X = x;
    }
}
