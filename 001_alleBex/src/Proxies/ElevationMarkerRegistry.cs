using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ElevationMarkerRegistry
    {
        // Stands where the code means no elevation marker at all; it is never assigned.
        internal static readonly ElevationMarker ElevationMarkers;
    }
}
