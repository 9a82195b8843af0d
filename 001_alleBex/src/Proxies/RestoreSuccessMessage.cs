/*
 * Returns the RestoreConfigurationSuccessMessage text from UIResources each time it is called.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class RestoreSuccessMessage
    {
        internal static string Call() => UIResources.RestoreConfigurationSuccessMessage;
    }
}
