/*
 * Returns the WorksetNotFound string from the ParameterSyncResources class.
 */
namespace alleBex
{
    internal static class SelfInstanceHolder322
    {
        internal static string Call() => ParameterSyncResources.WorksetNotFound;
    }
}
