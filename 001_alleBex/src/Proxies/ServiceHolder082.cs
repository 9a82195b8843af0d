/*
 * Returns the spool sheet user prompt text from the project resource strings.
 */
namespace alleBex
{
    internal static class ServiceHolder082
    {
        internal static string Get() => Properties.Resources.SpoolSheetUserPrompt;
    }
}
