/*
 * Returns the SolidGeometryName2 string from RevitNameResources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder0603
    {
        internal static string Get() => RevitNameResources.SolidGeometryName2;
    }
}
