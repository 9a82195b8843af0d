/*
 * Returns the AssemblyDetailViewOrientationName3 entry from the name resources as a string.
 */
namespace alleBex
{
    internal static class SingletonHolder1068
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName3;
    }
}
