/*
 * Returns the extension resources' format string for file load errors.
 */
namespace alleBex
{
    internal static class SingletonHolder117
    {
        internal static string Get() => ExtensionResources.FileLoadErrorFormat;
    }
}
