/*
 * Returns the FabricationPartCompareTypeName20 string from RevitNameResources on each call.
 */
namespace alleBex
{
    internal static class SchemaLoader
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName20;
    }
}
