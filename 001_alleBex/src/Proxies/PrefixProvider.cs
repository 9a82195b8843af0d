/*
 * Returns the resource text PlacementErrorSourceFormat on each call.
 */
namespace alleBex
{
    internal static class PrefixProvider
    {
        internal static string Invoke() => Properties.Resources.PlacementErrorSourceFormat;
    }
}
