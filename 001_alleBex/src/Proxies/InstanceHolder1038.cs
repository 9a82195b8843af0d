/*
 * Rotates an element's location about an axis line by an angle in radians and returns whether it
 * succeeded.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder1038
    {
        internal static bool Invoke(Location location, Line axis, double angle) => location.Rotate(axis, angle);
    }
}
