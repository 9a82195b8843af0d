/*
 * Returns the TextParameterTypeName text from ExtensionResources, read on each call.
 */
namespace alleBex
{
    internal static class InstanceHolder723
    {
        internal static string Invoke() => ExtensionResources.TextParameterTypeName;
    }
}
