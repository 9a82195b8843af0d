/*
 * Returns the ColorizerDisplayName string from ParameterSyncResources on each call.
 */
namespace alleBex
{
    internal static class JadeGrove
    {
        internal static string Invoke() => ParameterSyncResources.ColorizerDisplayName;
    }
}
