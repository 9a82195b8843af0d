/*
 * Returns the ConfigurationFormTitleFormat string from UIResources each time it is called.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class Holder0135
    {
        internal static string Call() => UIResources.ConfigurationFormTitleFormat;
    }
}
