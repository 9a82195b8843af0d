/*
 * Returns the AncillaryValueComponents token array held by a FabricationPropertiesCache.
 */
namespace alleBex
{
    internal static class KestrelSlot
    {
        internal static ParameterToken[] Invoke(FabricationPropertiesCache cache) => cache.AncillaryValueComponents;
    }
}
