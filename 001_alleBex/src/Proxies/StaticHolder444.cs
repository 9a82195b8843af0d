/*
 * Reads the AutoAddNewFabParameters flag of a fabrication properties cache and returns it
 * unchanged.
 */
namespace alleBex
{
    internal static class StaticHolder444
    {
        internal static bool Invoke(FabricationPropertiesCache cache) => cache.AutoAddNewFabParameters;
    }
}
