/*
 * Returns the user-defined names array held by a fabrication properties cache.
 */
namespace alleBex
{
    internal static class InstanceHolder1152
    {
        internal static string[] Invoke(FabricationPropertiesCache cache) => cache.UserDefinedNames;
    }
}
