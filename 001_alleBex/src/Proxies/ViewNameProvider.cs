/*
 * Returns the SleevesPlacementViewFilterName string from the project resources.
 */
namespace alleBex
{
    internal static class ViewNameProvider
    {
        internal static string Get() => Properties.Resources.SleevesPlacementViewFilterName;
    }
}
