/*
 * Both methods return DocumentProvider.UIApplication, the Revit UI application held there.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class EagerEddy
    {
        internal static UIApplication Invoke() => DocumentProvider.UIApplication;

        internal static UIApplication GetUIApplication() => DocumentProvider.UIApplication;
    }
}
