/*
 * Returns the ProductVersion string from the product info API class.
 */
namespace alleBex
{
    internal static class ServiceHolder242
    {
        internal static string Invoke() => Core.Revit.ProductInfo.API.ProductVersion;
    }
}
