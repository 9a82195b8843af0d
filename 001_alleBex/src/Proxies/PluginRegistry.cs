/*
 * Returns the resource text SpoolManagerLoadingTitleFormat on each call.
 */
namespace alleBex
{
    internal static class PluginRegistry
    {
        internal static string Call() => Properties.Resources.SpoolManagerLoadingTitleFormat;
    }
}
