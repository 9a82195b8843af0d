/*
 * Replaces the bounding box's Transform with the given Revit transform.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder070
    {
        internal static void Call(BoundingBoxXYZ box, Transform transform) => box.Transform = transform;
    }
}
