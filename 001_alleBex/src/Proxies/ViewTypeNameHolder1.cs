/*
 * Returns the ViewTypeName17 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class ViewTypeNameHolder1
    {
        internal static string Get() => RevitNameResources.ViewTypeName17;
    }
}
