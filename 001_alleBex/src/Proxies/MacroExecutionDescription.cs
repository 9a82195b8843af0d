/*
 * Returns the HelpLinkUrl of MacroExecutionCommand.
 */
namespace alleBex
{
    internal static class MacroExecutionDescription
    {
        internal static string Invoke() => MacroExecutionCommand.HelpLinkUrl;
    }
}
