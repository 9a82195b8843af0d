/*
 * Returns the ExportColorModeName2 string from RevitNameResources, unchanged.
 */
namespace alleBex
{
    internal static class SentinelHolder1242
    {
        internal static string Get() => RevitNameResources.ExportColorModeName2;
    }
}
