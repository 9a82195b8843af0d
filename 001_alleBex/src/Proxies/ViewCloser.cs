/*
 * Closes the given open Revit UI view.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ViewCloser
    {
        internal static void Call(UIView view) => view.Close();
    }
}
