/*
 * Reads the macro-not-found format string from the parameter sync resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1125
    {
        internal static string Call() => ParameterSyncResources.MacroNotFoundFormat;
    }
}
