/*
 * Returns the ViewTypeName4 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder392
    {
        internal static string Get() => RevitNameResources.ViewTypeName4;
    }
}
