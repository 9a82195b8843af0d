/*
 * Returns the UserDefinedNames array held by a fabrication properties cache.
 */
namespace alleBex
{
    internal static class ValueStringConverter
    {
        internal static string[] Invoke(FabricationPropertiesCache cache) => cache.UserDefinedNames;
    }
}
