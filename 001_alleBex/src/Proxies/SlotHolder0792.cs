/*
 * Makes a view the active one, either through an existing UIDocument or through a new UIDocument
 * wrapped around a Document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SlotHolder0792
    {
        internal static void Call(UIDocument uiDocument, View view) => uiDocument.ActiveView = view;

        internal static void Call(Document document, View view) => new UIDocument(document).ActiveView = view;
    }
}
