/*
 * Returns the HangerPlacementViewFilterName resource string from Properties.Resources.
 */
namespace alleBex
{
    internal static class Holder0955
    {
        internal static string Get() => Properties.Resources.HangerPlacementViewFilterName;
    }
}
