/*
 * Returns the ParameterSyncResources string ColorizerButtonText as stored, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder374
    {
        internal static string Invoke() => ParameterSyncResources.ColorizerButtonText;
    }
}
