/*
 * Returns the document's active view; Invoke and Call return the same thing.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ActiveViewAccessor
    {
        internal static View Invoke(Document document) => document.ActiveView;

        internal static View Call(Document document) => document.ActiveView;
    }
}
