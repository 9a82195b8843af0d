/*
 * Returns the AddRemoveSpoolElementsEventName string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder080
    {
        internal static string Get() => Properties.Resources.AddRemoveSpoolElementsEventName;
    }
}
