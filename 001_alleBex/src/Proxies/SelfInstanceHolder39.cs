/*
 * Returns the DocumentNotWorkshared string from the ParameterSyncResources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder39
    {
        internal static string Call() => ParameterSyncResources.DocumentNotWorkshared;
    }
}
