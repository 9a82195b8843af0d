/*
 * Returns a localized view type name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder12719
    {
        internal static string Get() => RevitNameResources.ViewTypeName10;
    }
}
