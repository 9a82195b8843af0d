/*
 * Returns the RevitNameResources string AssemblyDetailViewOrientationName8 unchanged.
 */
namespace alleBex
{
    internal static class Holder382
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName8;
    }
}
