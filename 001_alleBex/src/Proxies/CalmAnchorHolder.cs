/*
 * Makes a view active by wrapping its document in a new UIDocument.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CalmAnchorHolder
    {
        internal static void Get(View view) => new Autodesk.Revit.UI.UIDocument(view.Document).ActiveView = view;
    }
}
