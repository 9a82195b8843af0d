/*
 * Casts an element to AssemblyInstance, throwing InvalidCastException when it is another type.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblyInstanceCaster
    {
        internal static AssemblyInstance ToAssemblyInstance(Element element) => (AssemblyInstance)element;
    }
}
