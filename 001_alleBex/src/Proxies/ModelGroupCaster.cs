/*
 * Returns the value as an IPowerShellRunSettings, or null when it does not implement that
 * interface.
 */
namespace alleBex
{
    internal static class ModelGroupCaster
    {
        internal static IPowerShellRunSettings TryCast(object value) => value as IPowerShellRunSettings;
    }
}
