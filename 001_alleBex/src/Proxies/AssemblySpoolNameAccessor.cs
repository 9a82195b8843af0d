/*
 * Returns an assembly instance's AssemblyTypeName.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AssemblySpoolNameAccessor
    {
        internal static string Invoke(AssemblyInstance assembly) => assembly.AssemblyTypeName;
    }
}
