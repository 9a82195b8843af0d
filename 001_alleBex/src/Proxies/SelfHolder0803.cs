/*
 * Returns the ExporterFilterFormat string held by ExtensionResources.
 */
namespace alleBex
{
    internal static class SelfHolder0803
    {
        internal static string Invoke() => ExtensionResources.ExporterFilterFormat;
    }
}
