/*
 * Creates a new ViewSheet that uses the given title block type. An open transaction is required.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SheetFactory
    {
        internal static ViewSheet Call(Document document, ElementId titleBlockTypeId) => ViewSheet.Create(document, titleBlockTypeId);
    }
}
