/*
 * Returns the help link address that HelpCommand holds.
 */
namespace alleBex
{
    internal static class DeltaVault
    {
        internal static string Invoke() => HelpCommand.HelpLinkUrl;
    }
}
