/*
 * Returns the Min corner point of the given two-dimensional UV bounding box.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SentinelHolder94
    {
        internal static UV Invoke(BoundingBoxUV bounds) => bounds.Min;
    }
}
