using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocationPointHolder
    {
        // Stands where the code means no location point at all; it is never assigned.
        internal static readonly LocationPoint Position;
    }
}
