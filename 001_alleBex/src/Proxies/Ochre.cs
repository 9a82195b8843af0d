/*
 * Returns the NoValueParameterFormat string from ExtensionResources.
 */
namespace alleBex
{
    internal static class Ochre
    {
        internal static string Invoke() => ExtensionResources.NoValueParameterFormat;
    }
}
