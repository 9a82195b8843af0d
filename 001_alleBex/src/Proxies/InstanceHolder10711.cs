/*
 * Returns the geometric plane of a Revit reference plane element.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder10711
    {
        internal static Plane Call(ReferencePlane plane) => plane.GetPlane();
    }
}
