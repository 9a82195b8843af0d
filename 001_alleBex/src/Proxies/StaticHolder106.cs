/*
 * Returns the name string RevitNameResources.ViewTypeName7 each time it is called.
 */
namespace alleBex
{
    internal static class StaticHolder106
    {
        internal static string Get() => RevitNameResources.ViewTypeName7;
    }
}
