/*
 * Returns the Max corner of a BoundingBoxUV, the point with its largest U and V values.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder07710
    {
        internal static UV Invoke(BoundingBoxUV bounds) => bounds.Max;
    }
}
