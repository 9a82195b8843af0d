/*
 * Returns OpenSettingsFormCommand.HelpLinkUrl each time it is called.
 */
namespace alleBex
{
    internal static class ProjectParametersHelpUrl
    {
        internal static string Invoke() => OpenSettingsFormCommand.HelpLinkUrl;
    }
}
