/*
 * Returns the ExtensionResources string ParameterBindingFailedText as stored, without formatting.
 */
namespace alleBex
{
    internal static class StaticHolder442
    {
        internal static string Call() => ExtensionResources.ParameterBindingFailedText;
    }
}
