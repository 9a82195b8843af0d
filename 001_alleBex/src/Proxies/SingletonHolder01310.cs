/*
 * Returns the ExportUnitName4 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder01310
    {
        internal static string Get() => RevitNameResources.ExportUnitName4;
    }
}
