/*
 * Reads the HotKey string of a hot key binding and returns it unchanged.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class StaticHolder412
    {
        internal static string Call(HotKeyBinding binding) => binding.HotKey;
    }
}
