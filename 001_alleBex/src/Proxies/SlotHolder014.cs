/*
 * Creates an alignment between two references in the view and returns it as a Dimension; it needs
 * an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SlotHolder014
    {
        internal static Dimension Invoke(Autodesk.Revit.Creation.Document document, View view, Reference reference1, Reference reference2) => document.NewAlignment(view, reference1, reference2);
    }
}
