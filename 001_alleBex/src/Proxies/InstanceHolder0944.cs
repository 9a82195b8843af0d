/*
 * Reads the unknown-command-name text from the parameter sync resources.
 */
namespace alleBex
{
    internal static class InstanceHolder0944
    {
        internal static string Call() => ParameterSyncResources.UnknownCommandName;
    }
}
