/*
 * Returns the ExportColorModeName1 text from RevitNameResources, read on each call.
 */
namespace alleBex
{
    internal static class IronHarborHolder
    {
        internal static string Get() => RevitNameResources.ExportColorModeName1;
    }
}
