/*
 * Returns the UIApplication held by DocumentProvider.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ApplicationHolder
    {
        internal static UIApplication Get() => DocumentProvider.UIApplication;
    }
}
