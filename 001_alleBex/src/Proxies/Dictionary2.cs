/*
 * Returns the license-check failure message from the UI resources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Dictionary2
    {
        internal static string Create() => UIResources.LicenseCheckFailedMessage;
    }
}
