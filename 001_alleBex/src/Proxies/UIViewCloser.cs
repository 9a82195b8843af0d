/*
 * Closes the given Revit UIView window through its Close method, without checking the outcome.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class UIViewCloser
    {
        internal static void Call(UIView view) => view.Close();
    }
}
