/*
 * Finds an element in the document by its unique id string.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FrostDune
    {
        internal static Element Invoke(Document document, string uniqueId) => document.GetElement(uniqueId);
    }
}
