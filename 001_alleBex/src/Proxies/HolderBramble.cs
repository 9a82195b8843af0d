/*
 * Reads the ElementId of the element a Revit Reference points to; Invoke and GetElementId return
 * the same property.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class HolderBramble
    {
        internal static ElementId Invoke(Reference reference) => reference.ElementId;

        internal static ElementId GetElementId(Reference reference) => reference.ElementId;
    }
}
