/*
 * Returns the RevitNameResources string AssemblyDetailViewOrientationName1 as stored, with no
 * formatting.
 */
namespace alleBex
{
    internal static class StaticHolder85
    {
        internal static string Get() => RevitNameResources.AssemblyDetailViewOrientationName1;
    }
}
