/*
 * Returns the Properties.Resources.SharedParametersFileNotSetFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderCumin
    {
        internal static string Invoke() => Properties.Resources.SharedParametersFileNotSetFormat;
    }
}
