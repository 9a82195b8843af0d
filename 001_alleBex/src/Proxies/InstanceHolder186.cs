/*
 * Returns Revit's unit vector along the Z axis, which is (0, 0, 1).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder186
    {
        internal static XYZ Call() => XYZ.BasisZ;
    }
}
