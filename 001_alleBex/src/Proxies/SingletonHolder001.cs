/*
 * Returns the HelpLinkUrl value defined on ManualSleeveCommand.
 */
namespace alleBex
{
    internal static class SingletonHolder001
    {
        internal static string Get() => ManualSleeveCommand.HelpLinkUrl;
    }
}
