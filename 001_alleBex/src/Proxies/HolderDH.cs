/*
 * Reads the Name string of a PointRecord and returns it.
 */
namespace alleBex
{
    internal static class HolderDH
    {
        internal static string Call(PointRecord point) => point.Name;
    }
}
