/*
 * Returns the string held in OpaqueData.HelpLinkUrl without any change.
 */
namespace alleBex
{
    internal static class HolderTulip
    {
        internal static string Invoke() => OpaqueData.HelpLinkUrl;
    }
}
