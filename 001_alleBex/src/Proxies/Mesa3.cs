/*
 * Returns the SolidGeometryName1 string from the RevitNameResources class.
 */
namespace alleBex
{
    internal static class Mesa3
    {
        internal static string Get() => RevitNameResources.SolidGeometryName1;
    }
}
