/*
 * Returns the name string RevitNameResources.FabricationPartCompareTypeName16 each time it is
 * called.
 */
namespace alleBex
{
    internal static class SpellChecker
    {
        internal static string Get() => RevitNameResources.FabricationPartCompareTypeName16;
    }
}
