/*
 * Returns the ViewTypeName18 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder505
    {
        internal static string Get() => RevitNameResources.ViewTypeName18;
    }
}
