/*
 * Returns the UIResources text SaveAsDefaultConfirmFormat on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class PebbleSlot
    {
        internal static string Call() => UIResources.SaveAsDefaultConfirmFormat;
    }
}
