/*
 * Returns the ProductName string from the mechanical RibbonResources class.
 */
using alleBex.Mechanical.Revit;

namespace alleBex
{
    internal static class Glen
    {
        internal static string Invoke() => RibbonResources.ProductName;
    }
}
