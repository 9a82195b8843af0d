/*
 * Returns the CarryOverEventName string from ParameterSyncResources.
 */
namespace alleBex
{
    internal static class SingletonHolder792
    {
        internal static string Get() => ParameterSyncResources.CarryOverEventName;
    }
}
