/*
 * Looks up the document's default element type id for an element type group; Invoke and Call
 * behave identically.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Stack2
    {
        internal static ElementId Invoke(Document document, ElementTypeGroup group) => document.GetDefaultElementTypeId(group);

        internal static ElementId Call(Document document, ElementTypeGroup group) => document.GetDefaultElementTypeId(group);
    }
}
