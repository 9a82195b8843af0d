/*
 * Returns the HelpLinkUrl string exposed by ElementCollectionCommand.
 */
namespace alleBex
{
    internal static class SelfHolder058
    {
        internal static string Get() => ElementCollectionCommand.HelpLinkUrl;
    }
}
