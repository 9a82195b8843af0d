/*
 * Sets the hotkey text of the given family browser item.
 */
using alleBex.Core.Revit.FamilyBrowser;

namespace alleBex
{
    internal static class ServiceHolder382
    {
        internal static void Call(FamilyItem item, string hotKey) => item.Hotkey = hotKey;
    }
}
