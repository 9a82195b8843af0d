/*
 * Returns the name for the sleeve placement view filter from the resources.
 */
namespace alleBex
{
    internal static class DriftSlot
    {
        internal static string Get() => Properties.Resources.SleevesPlacementViewFilterName;
    }
}
