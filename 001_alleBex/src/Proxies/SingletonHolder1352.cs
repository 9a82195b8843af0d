/*
 * Returns the UserConfigurationFormTitleFormat string from the UI resources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder1352
    {
        internal static string Call() => UIResources.UserConfigurationFormTitleFormat;
    }
}
