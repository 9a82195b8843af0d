/*
 * Returns the static help link URL held by ParameterCommandBase.
 */
namespace alleBex
{
    internal static class Corrie
    {
        internal static string Call() => ParameterCommandBase.HelpLinkUrl;
    }
}
