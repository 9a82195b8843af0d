/*
 * Returns the UIResources.SummaryType_Sum string without any change.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class HolderZuluThree
    {
        internal static string Get() => UIResources.SummaryType_Sum;
    }
}
