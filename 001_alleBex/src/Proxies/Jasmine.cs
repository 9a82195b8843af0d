/*
 * Returns the HelpLinkUrl value held by HangerPlacementCommand3.
 */
namespace alleBex
{
    internal static class Jasmine
    {
        internal static string Get() => HangerPlacementCommand3.HelpLinkUrl;
    }
}
