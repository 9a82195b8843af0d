/*
 * Both methods set whether the view's crop box is active, and Revit accepts the change only inside
 * an open transaction.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Slot121
    {
        internal static void Call(View view, bool active) => view.CropBoxActive = active;

        internal static void Invoke(View view, bool active) => view.CropBoxActive = active;
    }
}
