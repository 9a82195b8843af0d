/*
 * Builds a URL contextual help object once, when the class is first used; it points at
 * ColorizerSettingsKey.HelpBaseUrl.
 */
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class ContextualHelpHolder
    {
        internal static readonly ContextualHelp Help = new ContextualHelp(ContextualHelpType.Url, ColorizerSettingsKey.HelpBaseUrl);
    }
}
