/*
 * Returns the Layer string of a point record, unchanged from the record.
 */
namespace alleBex
{
    internal static class InstanceHolder484
    {
        internal static string Call(PointRecord point) => point.Layer;
    }
}
