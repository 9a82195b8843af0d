using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransformHolder
    {
        // Stands where the code means no transform; it is never assigned.
        internal static readonly Transform TransformSlot;
    }
}
