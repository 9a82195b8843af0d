/*
 * Turns off the given temporary view mode on the Revit view, such as a temporary hide.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TemporaryViewModeHelper
    {
        internal static void Call(View view, TemporaryViewMode mode) => view.DisableTemporaryViewMode(mode);
    }
}
