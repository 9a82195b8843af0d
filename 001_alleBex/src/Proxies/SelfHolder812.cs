/*
 * Returns the PackageElements array of Revit elements from an assembly view package.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder812
    {
        internal static Element[] Invoke(AssemblyViewPackage package) => package.PackageElements;
    }
}
