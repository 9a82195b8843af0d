/*
 * Returns a localized part cut type name from the resources.
 */
namespace alleBex
{
    internal static class InstanceHolder12810
    {
        internal static string Get() => RevitNameResources.PartCutTypeName3;
    }
}
