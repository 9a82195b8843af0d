/*
 * Returns a localized page orientation type name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder1234
    {
        internal static string Get() => RevitNameResources.PageOrientationTypeName1;
    }
}
