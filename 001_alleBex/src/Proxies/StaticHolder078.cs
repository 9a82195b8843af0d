/*
 * Returns the id of the view shown in a UIView; Invoke and Call return the same id.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder078
    {
        internal static ElementId Invoke(UIView view) => view.ViewId;

        internal static ElementId Call(UIView view) => view.ViewId;
    }
}
