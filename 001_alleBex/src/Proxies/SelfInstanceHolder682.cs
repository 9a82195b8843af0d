/*
 * Returns the HangerPlacementViewContextName string from the project's Properties.Resources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder682
    {
        internal static string Get() => Properties.Resources.HangerPlacementViewContextName;
    }
}
