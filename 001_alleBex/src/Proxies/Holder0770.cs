/*
 * Asks the Revit UIDocument to redraw its active view immediately.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Holder0770
    {
        internal static void Call(UIDocument uiDocument) => uiDocument.RefreshActiveView();
    }
}
