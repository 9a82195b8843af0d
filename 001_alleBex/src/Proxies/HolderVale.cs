/*
 * Returns the Properties.Resources.ReleaseAssembliesConfirmFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderVale
    {
        internal static string Get() => Properties.Resources.ReleaseAssembliesConfirmFormat;
    }
}
