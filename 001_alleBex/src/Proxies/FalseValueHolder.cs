/*
 * Returns the NoText string of the extension resources.
 */
namespace alleBex
{
    internal static class FalseValueHolder
    {
        internal static string Invoke() => ExtensionResources.NoText;
    }
}
