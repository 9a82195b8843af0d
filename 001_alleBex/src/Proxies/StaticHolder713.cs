/*
 * Returns the UIResources string SummaryType_Average as stored, without formatting.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class StaticHolder713
    {
        internal static string Get() => UIResources.SummaryType_Average;
    }
}
