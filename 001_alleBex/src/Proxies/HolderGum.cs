/*
 * Returns the Properties.Resources.MissingColumnsFormat string without any formatting.
 */
namespace alleBex
{
    internal static class HolderGum
    {
        internal static string Invoke() => Properties.Resources.MissingColumnsFormat;
    }
}
