/*
 * Reads the box's Min corner, in the box's own coordinates before its Transform.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Pylon2
    {
        internal static XYZ Call(BoundingBoxXYZ box) => box.Min;
    }
}
