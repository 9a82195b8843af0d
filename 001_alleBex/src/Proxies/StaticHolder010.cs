/*
 * Returns the name string RevitNameResources.AssemblyDetailViewOrientationName7 each time it is
 * called.
 */
namespace alleBex
{
    internal static class StaticHolder010
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName7;
    }
}
