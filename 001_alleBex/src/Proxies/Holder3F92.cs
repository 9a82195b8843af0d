/*
 * Returns the UIApplication currently held by DocumentProvider.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class Holder3F92
    {
        internal static UIApplication Invoke() => DocumentProvider.UIApplication;
    }
}
