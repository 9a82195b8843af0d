/*
 * Returns the static ApplicationBase.UIApplication, read on each call; UiHolder returns the same
 * value.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class UIApplicationHolder
    {
        internal static UIApplication Invoke() => ApplicationBase.UIApplication;
    }
}
