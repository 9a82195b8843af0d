/*
 * Returns the CustomProperties array held by a fabrication properties cache, as is.
 */
namespace alleBex
{
    internal static class StaticHolder294
    {
        internal static CustomDataEntry[] Invoke(FabricationPropertiesCache cache) => cache.CustomProperties;
    }
}
