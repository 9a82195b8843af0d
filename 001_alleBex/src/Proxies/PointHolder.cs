/*
 * Returns the unit vector with the same direction, e.g. (3,4,0) gives (0.6,0.8,0).
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PointHolder
    {
        internal static XYZ Invoke(XYZ vector) => vector.Normalize();
    }
}
