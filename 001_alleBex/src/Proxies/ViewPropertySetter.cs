/*
 * Shows or hides a view's crop box: Call and Invoke both set CropBoxVisible to the given value.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ViewPropertySetter
    {
        internal static void Call(View view, bool visible) => view.CropBoxVisible = visible;

        internal static void Invoke(View view, bool visible) => view.CropBoxVisible = visible;
    }
}
