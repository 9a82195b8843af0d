/*
 * Gets the active UI document of a Revit application, and the five methods are the same forwarder.
 * The result can be null when no project is open, so callers should check it before use.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder1164
    {
        internal static UIDocument Invoke(UIApplication application) => application.ActiveUIDocument;

        internal static UIDocument Call(UIApplication application) => application.ActiveUIDocument;

        internal static UIDocument Get(UIApplication application) => application.ActiveUIDocument;

        internal static UIDocument Apply(UIApplication application) => application.ActiveUIDocument;

        internal static UIDocument GetActiveUIDocument(UIApplication application) => application.ActiveUIDocument;
    }
}
