/*
 * Sets an assembly view package's PackageElements to the given element array.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0784
    {
        internal static void Invoke(AssemblyViewPackage package, Element[] elements) => package.PackageElements = elements;
    }
}
