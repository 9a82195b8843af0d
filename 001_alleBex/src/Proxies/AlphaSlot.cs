/*
 * Returns the grid manager navigation text format from UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class AlphaSlot
    {
        internal static string Get() => UIResources.GridManagerNavigationTextFormat;
    }
}
