/*
 * Returns the HelpLinkUrl string exposed by PlaceSleevesCommand.
 */
namespace alleBex
{
    internal static class SelfHolder212
    {
        internal static string Get() => PlaceSleevesCommand.HelpLinkUrl;
    }
}
