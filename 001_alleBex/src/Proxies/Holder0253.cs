/*
 * Exposes ProductInfo.API.ProductVersion as a property that reads the value again on each access.
 */
namespace alleBex
{
    internal static class Holder0253
    {
        internal static string Value => Core.Revit.ProductInfo.API.ProductVersion;
    }
}
