/*
 * Views a Location as a LocationPoint, giving null when it is not one.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationPointCaster
    {
        internal static LocationPoint TryCastToLocationPoint(Location location) => location as LocationPoint;
    }
}
