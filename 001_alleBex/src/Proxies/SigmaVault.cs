/*
 * Returns the HelpLinkUrl value defined on AutoRenumberCommand.
 */
namespace alleBex
{
    internal static class SigmaVault
    {
        internal static string Invoke() => AutoRenumberCommand.HelpLinkUrl;
    }
}
