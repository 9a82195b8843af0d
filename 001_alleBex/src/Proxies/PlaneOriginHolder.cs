/*
 * Reads the origin point of a Revit plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneOriginHolder
    {
        internal static XYZ Invoke(Plane plane) => plane.Origin;
    }
}
