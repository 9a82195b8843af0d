/*
 * Returns the OnText string from ExtensionResources.
 */
namespace alleBex
{
    internal static class Material2
    {
        internal static string Invoke() => ExtensionResources.OnText;
    }
}
