/*
 * Returns the XVec direction vector of the given Revit Plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder87
    {
        internal static XYZ Invoke(Plane plane) => plane.XVec;
    }
}
