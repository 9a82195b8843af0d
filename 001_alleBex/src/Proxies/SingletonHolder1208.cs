/*
 * Returns the parameter sync format string for an element id value that was not found.
 */
namespace alleBex
{
    internal static class SingletonHolder1208
    {
        internal static string Call() => ParameterSyncResources.ElementIdValueNotFoundFormat;
    }
}
