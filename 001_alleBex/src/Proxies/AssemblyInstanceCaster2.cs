/*
 * Returns the element as an AssemblyInstance, or null when it is another type or null.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyInstanceCaster2
    {
        internal static AssemblyInstance AsAssemblyInstance(Element element) => element as AssemblyInstance;
    }
}
