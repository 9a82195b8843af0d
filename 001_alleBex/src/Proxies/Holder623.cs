/*
 * Makes the view active by setting ActiveView on a new UIDocument built for the view's document.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder623
    {
        internal static void Activate(View view) => new Autodesk.Revit.UI.UIDocument(view.Document).ActiveView = view;
    }
}
