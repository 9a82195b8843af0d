/*
 * Returns the IFCVersionName4 string from RevitNameResources.
 */
namespace alleBex
{
    internal static class IfcVersionNameHolder
    {
        internal static string Get() => RevitNameResources.IFCVersionName4;
    }
}
