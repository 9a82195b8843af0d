/*
 * Returns the ViewTypeName11 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder716
    {
        internal static string Get() => RevitNameResources.ViewTypeName11;
    }
}
