/*
 * Returns the parameter-not-found format text from ParameterSyncResources.
 */
namespace alleBex
{
    internal static class AlphaBox
    {
        internal static string Call() => ParameterSyncResources.ParameterNotFoundFormat;
    }
}
