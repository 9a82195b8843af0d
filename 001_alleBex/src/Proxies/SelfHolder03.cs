/*
 * Returns the UniqueKey string of the given HotKeyBinding unchanged.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class SelfHolder03
    {
        internal static string Call(HotKeyBinding binding) => binding.UniqueKey;
    }
}
