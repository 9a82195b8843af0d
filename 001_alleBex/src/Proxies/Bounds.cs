/*
 * Returns the RestoreConfigurationErrorMessage text from UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Bounds
    {
        internal static string Call() => UIResources.RestoreConfigurationErrorMessage;
    }
}
