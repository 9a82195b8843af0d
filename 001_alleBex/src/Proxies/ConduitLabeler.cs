/*
 * Reads the array of hot key bindings from remembered family browser data.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ConduitLabeler
    {
        internal static HotKeyBinding[] Call(FamilyBrowserRememberedData remembered) => remembered.HotKeyBindings;
    }
}
