/*
 * Activates a view through a UIDocument built from the view's document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder057
    {
        internal static void Get(View view) => new Autodesk.Revit.UI.UIDocument(view.Document).ActiveView = view;
    }
}
