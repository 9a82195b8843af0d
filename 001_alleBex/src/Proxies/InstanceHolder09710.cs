/*
 * Reads the no-elements-to-check message from the project resources.
 */
namespace alleBex
{
    internal static class InstanceHolder09710
    {
        internal static string Get() => Properties.Resources.NoElementsToCheckMessage;
    }
}
