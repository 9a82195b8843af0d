/*
 * Replaces the minimum corner of a bounding box with the given point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DefaultHolder06
    {
        internal static void Call(BoundingBoxXYZ box, XYZ min) => box.Min = min;
    }
}
