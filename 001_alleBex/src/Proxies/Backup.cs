/*
 * Returns EstimatePointLoadsCommand.HelpLinkUrl.
 */
namespace alleBex
{
    internal static class Backup
    {
        internal static string Get() => EstimatePointLoadsCommand.HelpLinkUrl;
    }
}
