/*
 * Returns the SummaryType_Maximum string from UIResources in the Core Revit UI namespace.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class ImageResourceLoader
    {
        internal static string Get() => UIResources.SummaryType_Maximum;
    }
}
