/*
 * Returns the ExportColorModeName3 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class CedarFalcon
    {
        internal static string Get() => RevitNameResources.ExportColorModeName3;
    }
}
