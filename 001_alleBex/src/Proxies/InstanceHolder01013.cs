/*
 * Returns the HangerPlacementButtonText string from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder01013
    {
        internal static string Get() => Properties.Resources.HangerPlacementButtonText;
    }
}
