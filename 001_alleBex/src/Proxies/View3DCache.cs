using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class View3DCache
    {
        // Stands where the code means no 3D view yet; it is never assigned.
        internal static readonly View3D Cache;
    }
}
