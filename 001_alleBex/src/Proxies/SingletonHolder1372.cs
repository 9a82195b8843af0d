/*
 * Returns the ViewTypeName24 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder1372
    {
        internal static string Get() => RevitNameResources.ViewTypeName24;
    }
}
