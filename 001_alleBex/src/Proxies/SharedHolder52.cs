/*
 * Replaces the caller's SleeveGeometry with a copy whose Placement is placement; other members are
 * kept.
 */
namespace alleBex
{
    internal static class SharedHolder52
    {
        internal static void Invoke(ref SleeveGeometry geometry, LineSegment placement) => geometry = geometry with { Placement = placement };
    }
}
