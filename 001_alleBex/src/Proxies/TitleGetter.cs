/*
 * Returns the Name of the given Revit view, read at the moment of the call.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TitleGetter
    {
        internal static string Call(View view) => view.Name;
    }
}
