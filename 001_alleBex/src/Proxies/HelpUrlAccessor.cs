/*
 * Returns the static HelpLinkUrl value defined on RenumberCommandButton.
 */
namespace alleBex
{
    internal static class HelpUrlAccessor
    {
        internal static string Invoke() => RenumberCommandButton.HelpLinkUrl;
    }
}
