/*
 * Reads the apply-colorizer button caption from the parameter sync resources.
 */
namespace alleBex
{
    internal static class InstanceHolder09313
    {
        internal static string Invoke() => ParameterSyncResources.ApplyColorizerButtonText;
    }
}
