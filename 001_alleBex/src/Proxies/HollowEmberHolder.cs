/*
 * Reads the Placement line segment from a SleeveGeometry passed by reference.
 */
namespace alleBex
{
    internal static class HollowEmberHolder
    {
        internal static LineSegment Invoke(ref SleeveGeometry geometry) => geometry.Placement;
    }
}
