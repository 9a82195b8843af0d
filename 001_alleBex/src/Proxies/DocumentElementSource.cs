/*
 * Starts an element collector limited to what is visible in one view of the document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class DocumentElementSource
    {
        internal static FilteredElementCollector Invoke(Document document, ElementId viewId) => new FilteredElementCollector(document, viewId);
    }
}
