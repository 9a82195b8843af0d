/*
 * Returns the GridManagerHidingAllItemsMessageText string from UIResources as a plain string.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder0618
    {
        internal static string Call() => UIResources.GridManagerHidingAllItemsMessageText;
    }
}
