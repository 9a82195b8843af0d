using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class EagerEddy
    {
        internal static UIApplication Invoke() => DocumentProvider.UIApplication;

        internal static UIApplication eca1be15dda8420c2373091f2099d2567d0() => DocumentProvider.UIApplication;
    }
}
