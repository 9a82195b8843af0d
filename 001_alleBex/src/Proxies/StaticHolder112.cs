/*
 * Returns the help link address stored on PlacePointsCommand as a plain string.
 */
namespace alleBex
{
    internal static class StaticHolder112
    {
        internal static string Get() => PlacePointsCommand.HelpLinkUrl;
    }
}
