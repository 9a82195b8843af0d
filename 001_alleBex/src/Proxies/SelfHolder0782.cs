/*
 * Returns the AssemblyDetailViewOrientationName9 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class SelfHolder0782
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName9;
    }
}
