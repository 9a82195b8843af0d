/*
 * Returns the normal vector of a Revit Plane; Get and Apply are identical.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder110
    {
        internal static XYZ Get(Plane plane) => plane.Normal;

        internal static XYZ Apply(Plane plane) => plane.Normal;
    }
}
