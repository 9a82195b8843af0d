/*
 * Returns the FamilyLoadEventName text from the project resources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder893
    {
        internal static string Get() => Properties.Resources.FamilyLoadEventName;
    }
}
