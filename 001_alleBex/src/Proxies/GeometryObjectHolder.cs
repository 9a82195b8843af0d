using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class GeometryObjectHolder
    {
        // Stands where the code means no geometry object at all; it is never assigned.
        internal static readonly GeometryObject Instance;
    }
}
