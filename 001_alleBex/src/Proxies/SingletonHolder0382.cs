/*
 * Returns the ViewTypeName20 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SingletonHolder0382
    {
        internal static string Get() => RevitNameResources.ViewTypeName20;
    }
}
