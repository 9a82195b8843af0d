/*
 * Sets the Max corner of a Revit BoundingBoxXYZ to the given point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder1010
    {
        internal static void Call(BoundingBoxXYZ box, XYZ max) => box.Max = max;
    }
}
