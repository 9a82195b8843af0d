/*
 * Returns the SummaryType_Count text from UIResources, read on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class IvoryJuniper
    {
        internal static string Get() => UIResources.SummaryType_Count;
    }
}
