/*
 * Returns the HangerPlacementInvalidRunsMessage text from the project resources, read on each
 * call.
 */
namespace alleBex
{
    internal static class InstanceHolder993
    {
        internal static string Get() => Properties.Resources.HangerPlacementInvalidRunsMessage;
    }
}
