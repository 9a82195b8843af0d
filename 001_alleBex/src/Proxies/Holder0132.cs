/*
 * Returns a bounding box's Max corner, expressed in the coordinates of the box's own Transform.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0132
    {
        internal static XYZ Call(BoundingBoxXYZ box) => box.Max;
    }
}
