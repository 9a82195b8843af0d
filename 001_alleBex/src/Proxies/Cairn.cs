/*
 * Returns the AssemblyDetailViewOrientationName5 text from RevitNameResources.
 */
namespace alleBex
{
    internal static class Cairn
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName5;
    }
}
