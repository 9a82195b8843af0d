/*
 * Returns the static ApplicationBase.UIApplication, the same value that UIApplicationHolder
 * returns.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class UiHolder
    {
        internal static UIApplication Invoke() => ApplicationBase.UIApplication;
    }
}
