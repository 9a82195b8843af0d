/*
 * Returns the ViewTypeName23 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class ViewTypeNameHolder2
    {
        internal static string Get() => RevitNameResources.ViewTypeName23;
    }
}
