/*
 * Returns the RestoreConfigurationConfirmFormat string from the UI resources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Slot0302
    {
        internal static string Call() => UIResources.RestoreConfigurationConfirmFormat;
    }
}
