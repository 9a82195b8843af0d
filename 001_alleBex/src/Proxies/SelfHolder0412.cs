/*
 * Returns the ViewTypeName21 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder0412
    {
        internal static string Get() => RevitNameResources.ViewTypeName21;
    }
}
