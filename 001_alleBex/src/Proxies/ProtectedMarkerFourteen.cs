/*
 * Reads the Product text of an assembly product attribute.
 */
using System.Reflection;

namespace alleBex
{
    internal static class ProtectedMarkerFourteen
    {
        internal static string Call(AssemblyProductAttribute attribute) => attribute.Product;
    }
}
