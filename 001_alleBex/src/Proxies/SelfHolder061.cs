/*
 * Returns the SummaryType_Minimum string held by UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder061
    {
        internal static string Get() => UIResources.SummaryType_Minimum;
    }
}
