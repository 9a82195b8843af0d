/*
 * Returns the CarryOverUpdaterName text from ParameterSyncResources, unchanged.
 */
namespace alleBex
{
    internal static class ServiceHolder092
    {
        internal static string Get() => ParameterSyncResources.CarryOverUpdaterName;
    }
}
