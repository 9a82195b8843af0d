/*
 * Reads the origin point of a Revit plane.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PlaneHolder
    {
        internal static XYZ Apply(Plane plane) => plane.Origin;
    }
}
