using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FamilyInstanceHolder
    {
        // Stands where the code means no family instance; it is never assigned.
        internal static readonly FamilyInstance Value;
    }
}
