/*
 * Uses "as", so a location that is not a point gives null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationPointCaster2
    {
        internal static LocationPoint ToLocationPoint(Location location) => location as LocationPoint;
    }
}
