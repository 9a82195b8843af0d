/*
 * Returns a localized assembly detail view orientation name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder33
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName4;
    }
}
